/*
 * Each frame, casts a ray 100 units straight down. When it hits a floor-tagged object, it sets
 * Constant.isPlayerMovingDown: true beyond 2 units, false nearer.
 */
using UnityEngine;

public class ChangeAimColor : MonoBehaviour {
	RaycastHit hit;
	float dis;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Physics.Raycast (gameObject.transform.position, -gameObject.transform.up, out hit, 100)) {
			Debug.DrawRay (gameObject.transform.position, -gameObject.transform.up * 100, Color.green);
			dis = hit.distance;
			if (hit.transform.gameObject.tag == "floor") {
				if (dis < 2) {
					Constant.isPlayerMovingDown = false;
				} else if (dis > 2) {
					Constant.isPlayerMovingDown = true;
				}
			}
		}

	}
}
