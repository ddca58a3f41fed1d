/*
 * Runs the main menu. Start resets the time scale and Escape opens the exit panel. Menu buttons
 * are routed by their GameObject name to showing the exit panel, switching to the level panel,
 * opening store pages, quitting, or closing the panel.
 */
using UnityEngine;

public class mmManager : MonoBehaviour
{
	private void Start()
	{
		Time.timeScale = 1f;
	}

	private void Update()
	{
		// The activeSelf check shows the exit panel and its ad once per opening, not on every
		// repeated Escape press.
		if (Input.GetKeyDown(KeyCode.Escape) && !this.exitPanel.activeSelf)
		{
			this.exitPanel.SetActive(true);
			AdsNetwork.ShowNonIncentiveAd("chartboost");
		}
	}

	public void _OnButtonPress(GameObject obj)
	{
		switch (obj.name)
		{
		case "Exit":
			if (!this.exitPanel.activeSelf)
			{
				this.exitPanel.SetActive(true);
				AdsNetwork.ShowNonIncentiveAd("chartboost");
			}
			break;
		case "Play":
			AudioManager._Instance.buttonSound();
			AdsNetwork.ShowNonIncentiveAd("unity");
			if (this.levelPanel)
			{
				this.levelPanel.SetActive(true);
			}
			base.gameObject.SetActive(false);
			break;
		case "More":
			AudioManager._Instance.buttonSound();
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			break;
		case "Rate":
			AudioManager._Instance.buttonSound();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angry.shark.evolution.shark.world.shark.attack");
			break;
		case "Yes":
			// Application.Quit does nothing in the Unity editor, so there the button sound still
			// plays afterwards.
			Application.Quit();
			AudioManager._Instance.buttonSound();
			break;
		case "No":
			this.exitPanel.SetActive(false);
			AudioManager._Instance.buttonSound();
			break;
		case "FreeCoins":
			AudioManager._Instance.buttonSound();
			break;
		}
	}

	public void OnAd1()
	{
	}

	public void OnAd2()
	{
	}

	public void OnAd3()
	{
	}

	public void OnAd4()
	{
	}

	public GameObject exitPanel;

	public GameObject levelPanel;

	public enum developer
	{
		Galvodex,
		Torteren,
		Privelin
	}
}
