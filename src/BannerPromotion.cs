using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cycles five promotion banners. Children 0 to 4 hold each banner's button, and child 5 is pulsed.
/// </summary>
public class BannerPromotion : MonoBehaviour
{
	private int adId;
	private string adPath = "GFX/GamesPromotion/Banners/Ad";
	private IEnumerator adLoop;

	private void OnEnable()
	{
		// Restarts at banner 1 on every enable; Unity stops the coroutine when the object is
		// disabled.
		adId = 1;
		LoadAd();
		adLoop = AdLoop();
		StartCoroutine(adLoop);

		iTween.PunchScale(transform.GetChild(5).gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1.5f, "loopType", iTween.LoopType.loop));
	}

	private IEnumerator AdLoop()
	{
		// The first switch happens after 5 seconds, so until then the Image shows banner 1.
		while (true)
		{
			// wait
			yield return new WaitForSeconds(5f);
			// increment ad id
			// if add id greater than total ad
			if (adId == 5) adId = 1;
			else adId++; // add id increment
			// update banner
			LoadAd();
		}
	}

	// load next ad
	private void LoadAd()
	{
		// set sprite
		gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(adPath + adId);
		// hide all buttons
		for (int i = 0; i < 5; i++)
			transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
		// show selected ad button
		transform.GetChild(adId - 1).GetChild(0).gameObject.SetActive(true);
	}

	// when player click on arrows or TryNow button
	public void OnButtonClick(Button _button)
	{
		switch (_button.name)
		{
			case "TryNow": // Try Now
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + SetAdBundleId(_button.transform.parent.GetComponent<Image>().sprite));
				break;
			case "RightArrow":

				// Wraps from 5 to 1, matching the automatic loop.
				if (adId == 5) adId = 1;
				else adId++;
				LoadAd();
				break;
			case "LeftArrow":

				// Wraps from 1 to 5.
				if (adId == 1) adId = 5;
				else adId--;
				LoadAd();
				break;
		}
	}

	// returns ad source store application bundle id
	private string SetAdBundleId(Sprite _sprite)
	{
		// Sprite names must match Ad1 to Ad5 as loaded from adPath plus adId (adId 3 gives
		// ".../Ad3"); any other name yields an empty id.
		switch (_sprite.name)
		{
			case "Ad1":
				return "com.example.panther.superhero.rescue.mission.crime.city.battle";
			case "Ad2":
				return "com.example.usarmy.commando.training.courses.special.forces";
			case "Ad3":
				return "com.example.monster.superhero.future.fight.city.battle.game";
			case "Ad4":
				return "com.example.ninja.assassin.combat.warrior.war.hero.survival";
			case "Ad5":
				return "com.example.horse.carriage.transport.simulator.horse.riding";
			default:
				return "";
		}
	}
}
