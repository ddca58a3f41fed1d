/*
 * Fades a full-screen black Image from opaque to transparent, then hides it. _instance exposes the
 * first instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CameraFade : MonoBehaviour {

	public Image img;


	public static CameraFade _instance;
	public void Awake()
	{
		if (_instance == null) {
			_instance = this;
		}
		img.gameObject.SetActive (false);
	}

	public float val=1f;
	public void FadeInFadeOut()
	{
		StartCoroutine (FadeImage (true));
	}
	IEnumerator FadeImage(bool fadeAway)
	{
		// fade from opaque to transparent
		if (fadeAway) {
			img.gameObject.SetActive (true);

			// Alpha falls by deltaTime/val each frame, so val is the fade length in seconds. With
			// val 1 at 60 fps, the fade takes about 60 frames.
			for (float i = 1; i >= 0; i -= Time.deltaTime / val) {

				img.color = new Color (0, 0, 0, i);
			
				yield return null;
			}
		} else {
			for (float i = 0; i <= 1; i += Time.deltaTime / 2) {

				img.color = new Color (0, 0, 0, i);

				yield return null;
			}
		}
		Invoke ("hide", 0f);
	}
	void hide()
	{
		img.gameObject.SetActive (false);
	}
}
