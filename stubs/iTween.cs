// Stand-in for the iTween animation library: the punch-scale and camera-fade calls the game makes.
// Like the library, each tween is a component on its target that animates it frame by frame.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum LoopType
	{
		loop
	}

	private static GameObject cameraFade;

	private Vector3 punch;

	private Vector3 baseScale;

	private float from;

	private float to;

	private float time;

	private float elapsed;

	private bool loop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	// Punches the target's scale by x and y and lets it fade back over time, again and again when
	// loopType is loop.
	public static void PunchScale(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.punch = new Vector3(Convert.ToSingle(args["x"] ?? 0f), Convert.ToSingle(args["y"] ?? 0f), 0f);
		tween.baseScale = target.transform.localScale;
		tween.time = Convert.ToSingle(args["time"] ?? 1f);
		tween.loop = Equals(args["loopType"], LoopType.loop);
	}

	// Adds one full-screen black overlay at alpha 0.
	public static void CameraFadeAdd()
	{
		if (!cameraFade)
		{
			cameraFade = new GameObject("iTween Camera Fade");
			cameraFade.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
		}
	}

	// Moves the overlay's alpha to amount over time seconds.
	public static void CameraFadeTo(float amount, float time)
	{
		iTween tween = cameraFade.AddComponent<iTween>();
		tween.from = cameraFade.GetComponent<Image>().color.a;
		tween.to = amount;
		tween.time = time;
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed >= time && loop)
		{
			elapsed -= time;
		}
		float done = Math.Min(elapsed / time, 1f);
		Image image = GetComponent<Image>();
		if (transform.gameObject == cameraFade && image)
		{
			image.color = new Color(0f, 0f, 0f, from + (to - from) * done);
		}
		else
		{
			float wave = (float)Math.Sin(done * Math.PI * 4.0) * (1f - done);
			transform.localScale = new Vector3(baseScale.x + punch.x * wave, baseScale.y + punch.y * wave, baseScale.z);
		}
		if (done >= 1f)
		{
			enabled = false;
		}
	}
}
