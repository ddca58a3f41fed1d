/*
 * Same hit handling as FishKill, with two differences: a missing CapsuleCollider is tolerated, and
 * the blood effect spawns at the striking collider's position and rotation.
 */
using System;
using UnityEngine;

public class HumanKill : MonoBehaviour
{
	private void OnTriggerEnter(Collider col)
	{
		Debug.Log("Calling this...");
		if (col.gameObject.tag == "FishFront")
		{
			if (this.dieSound)
			{
				AudioManager._Instance.OnHuntingFishSound(this.dieSound);
			}
			if (base.gameObject.GetComponent<CapsuleCollider>())
			{
				base.gameObject.GetComponent<CapsuleCollider>().enabled = false;
			}
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			Constant.RingCount++;
			UnityEngine.Object.Destroy(UnityEngine.Object.Instantiate<GameObject>(this.blood, col.gameObject.transform.position, col.gameObject.transform.rotation), 2f);
			// This object outlives the 2 s blood effect by 0.2 s.
			UnityEngine.Object.Destroy(base.gameObject, 2.2f);
		}
	}

	public AudioClip dieSound;

	public GameObject blood;
}
