/*
 * When a collider tagged FishFront enters this trigger, plays clip through AudioManager, hides the
 * ring's collider, mesh and first child, increments Constant.RingCount and destroys the ring one
 * second later.
 */
using UnityEngine;

public class RingCollection : MonoBehaviour
{
    public AudioClip clip;
    void OnTriggerEnter(Collider col)
    {
        Debug.Log("Calling this...");
        if (col.gameObject.tag == "FishFront")
        {
            AudioManager._Instance.OnHuntingFishSound(clip);
            //Desable Collecter Component
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            // The BoxCollider was disabled above, so another FishFront entry during the one-second
            // delay cannot count this ring again.
            Constant.RingCount++;
            Destroy(this.gameObject,1);
        }
    }
}
