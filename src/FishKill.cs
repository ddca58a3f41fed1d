/*
 * Handles one target being struck. When a collider tagged FishFront enters the trigger, it plays
 * an optional clip, hides child 0, counts a kill, then removes itself.
 */
using System;
using UnityEngine;

public class FishKill : MonoBehaviour
{
	private void OnTriggerEnter(Collider col)
	{
		Debug.Log("Calling this...");
		if (col.gameObject.tag == "FishFront")
		{
			if (dieSound)
			{
				AudioManager._Instance.OnHuntingFishSound(dieSound);
			}
			// The collider is disabled straight away so that further hits during the 2.2 s before
			// destruction add nothing more to RingCount.
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			Constant.RingCount++;
			UnityEngine.Object.Destroy(UnityEngine.Object.Instantiate<GameObject>(blood, gameObject.transform.position, gameObject.transform.rotation), 2f);
			UnityEngine.Object.Destroy(gameObject, 2.2f);
		}
	}

	public AudioClip dieSound;

	public GameObject blood;
}
