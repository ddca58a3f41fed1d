/*
 * When a FishFront-tagged collider enters the trigger, this plays the clip through AudioManager,
 * enables gravity and non-kinematic physics, and pushes the body upward once.
 */
using UnityEngine;

public class baloonScript : MonoBehaviour {

	/// <summary>
	/// Strength of the single upward acceleration push.
	/// </summary>
	float val = 300f;
	Rigidbody rb;
	public AudioClip clip;
	// Use this for initialization
	void Start () {

		rb = gameObject.GetComponent<Rigidbody> ();
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "FishFront") {
            AudioManager._Instance.OnHuntingFishSound(clip);
			rb.useGravity = true;
			rb.isKinematic = false;
            rb.AddForce (Vector3.up *val,ForceMode.Acceleration);
		}
	}
}
