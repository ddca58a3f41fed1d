using UnityEngine;
/// <summary>
/// This script controls the dolphin
/// </summary>
public class DolphinRide : MonoBehaviour {
	Vector3 myDirection = Vector3.zero;
	bool isSharkUp;
	bool isMovingDown;
	public static bool eatfish;
	public static bool swinganimation;
	//**** Variables used for swing animation ***//
	public static bool isSwingRide;
	Animation swing;
	//****************//
	CharacterController character;
	void Start () {
		eatfish = false;
		isSharkUp = false;
		isMovingDown = false;
		swinganimation = false;
		swing = gameObject.GetComponent<Animation> ();
		isSwingRide = false;
		Constant.isFireStart=false;
		character = gameObject.GetComponent<CharacterController>();
		// Initial speed read from the controller; Update overrides it every frame.
		Constant.fishSpeed=gameObject.GetComponent<ThidPersonExampleController> ().MovementSpeed;
	}
	
	// Update is called once per frame
	void Update () {

		// Move Up towards the water surface
		if (isSharkUp) {
			// The surface is at world y 89. Below it the dolphin rises 10 units per second; at or
			// above it, it snaps to local y 90 and firing is allowed.
			if (gameObject.transform.position.y < 89f) {
				Constant.isFireStart=false;
				transform.localPosition = new Vector3 (transform.localPosition.x,
					transform.localPosition.y + 10 * Time.deltaTime, transform.localPosition.z);
			} else if(gameObject.transform.position.y>=89f) {
				Constant.isFireStart=true;
				transform.localPosition = new Vector3(transform.localPosition.x,
					90, transform.localPosition.z);
			}
		}
		// move Down towards the ground
		if (isMovingDown) {
			// Descends only while ChangeAimColor reports the floor farther than 2 units away.
			if (Constant.isPlayerMovingDown) {
                Debug.Log("Moving Down....");
                Constant.isFireStart = false;
				transform.localPosition = new Vector3 (transform.localPosition.x,
					transform.localPosition.y - 10 * Time.deltaTime, transform.localPosition.z);
			}
		}

		// adjusting speed when the boat is moving above the surface on water
		if (gameObject.transform.position.y < 89f) {
			// Underwater speed is 6 and firing is off; at or above the surface speed is 3.
			Constant.fishSpeed = 6;
			Constant.isFireStart=false;
			gameObject.GetComponent<ThidPersonExampleController> ().MovementSpeed = Constant.fishSpeed;
			// when the boat is in water again
		} else {
			Constant.fishSpeed = 3;
			gameObject.GetComponent<ThidPersonExampleController> ().MovementSpeed = Constant.fishSpeed;

			if(Constant.isFireStart) {
				transform.localPosition = new Vector3(transform.localPosition.x,
					90, transform.localPosition.z);
			}
		}

		// One-shot request flag, consumed on the next Update so the attack animation is started
		// once.
		if (isSwingRide) {

			swing.Play ("Swim attack 2");
			isSwingRide = false;
		}
	}




	// wave arm swing,jump
	public void OnDolphinRide()
	{
		isSwingRide = true;
	}


	// specify whether the boat should move up or not
	public void MoveUp(bool val)
	{
		isSharkUp = val;
		Debug.Log ("Hello...");
	}
	public void DontMove()
	{
        isSharkUp = false;
        isMovingDown = false;
	}
	public void MoveDown(bool val)
	{
        isMovingDown = val;
	}
}
