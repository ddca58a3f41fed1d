/*
 * Loads the gameplay scene in the background when enabled: Level1 for hunting or fun mode,
 * FreeMode for free mode. The load is held back from activating while a bar gains 10% per second
 * from the start. Activation is allowed at 60%, about 5 s after enabling, because the first tick
 * fires immediately.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
	private void OnEnable()
	{
		if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			this.sceneName = "Level1";
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			this.sceneName = "Level1";
		}
		else if (PlayerPrefs.GetInt("freeMode") == 1)
		{
			this.sceneName = "FreeMode";
		}
		base.StartCoroutine(this.LoadScene());
	}

	private IEnumerator LoadScene()
	{
		// With no mode flag set, sceneName stays empty, so nothing loads and the bar does not
		// advance.
		if (this.sceneName == string.Empty)
		{
			yield break;
		}
		this.load();
		this.async = Application.LoadLevelAsync(this.sceneName);
		// Holding activation keeps the old scene showing until ProgressBarCount reaches 60.
		this.async.allowSceneActivation = false;
		yield return this.async;
		yield break;
	}

	private void SwitchScene()
	{
		Debug.Log("switching");
		if (this.async != null)
		{
			this.async.allowSceneActivation = true;
		}
	}

	public void ActivateScene()
	{
		if (this.async != null)
		{
			this.async.allowSceneActivation = true;
		}
	}

	private void load()
	{
		base.InvokeRepeating("ProgressBarCount", 0f, 1f);
	}

	private void ProgressBarCount()
	{
		this.percent += 10f;
		if (this.percent == 60f)
		{
			this.ActivateScene();
		}
		else if (this.percent == 100f)
		{
			base.CancelInvoke("ProgressBarCount");
		}
		this.bar.GetComponent<Image>().fillAmount = this.percent / 100f;
	}

	private AsyncOperation async;

	private string sceneName = string.Empty;

	private float percent;

	public Image bar;

	private string str = string.Empty;
}
