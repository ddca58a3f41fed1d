using UnityEngine;

/// <summary>
/// Has no behaviour; every method body is empty.
/// </summary>
public class DolphinUpDownHander : MonoBehaviour {

    void Start () {
    }
	void moveDown()
	{
	}
	// Update is called once per frame
	void Update () {
	
	}


}
