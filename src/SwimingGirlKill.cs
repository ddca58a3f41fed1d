/*
 * On a FishFront trigger entry, plays dieSound if it is assigned, disables the first
 * CapsuleCollider found on this object or its children, hides skin and increments
 * Constant.RingCount. It then spawns blood at the entering collider's pose and destroys this
 * object's parent.
 */
using UnityEngine;

public class SwimingGirlKill : MonoBehaviour
{
    public AudioClip dieSound;
    public GameObject blood, skin;
	void OnTriggerEnter(Collider col)
    {
        
        if (col.gameObject.tag == "FishFront")
        {
            if(dieSound)
            {
                AudioManager._Instance.OnHuntingFishSound(dieSound);
            }
            if(gameObject.GetComponentInChildren<CapsuleCollider>())
            {
                gameObject.GetComponentInChildren<CapsuleCollider>().enabled = false;
            }
            if (skin)
            {
                skin.SetActive(false);
            }
            Constant.RingCount++;
            // blood must be assigned, because Instantiate is called on it with no check; the
            // spawned copy is removed after 2 seconds.
            Destroy(Instantiate(blood, col.gameObject.transform.position, col.gameObject.transform.rotation), 2);
            // The parent is removed rather than this object, and 2.2 seconds outlasts the 2-second
            // blood effect.
            Destroy(gameObject.transform.parent.gameObject, 2.2f);
        }
    }
}
