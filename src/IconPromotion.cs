/*
 * Rotates five promotion icons. On enable, children 1 to 5 get a looping punch-scale tween, and a
 * coroutine picks five distinct numbers from 1 to 10 every 5 s and loads matching sprites from
 * Resources. Clicking an icon maps its sprite name to a store id and opens that page.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class IconPromotion : MonoBehaviour
{
	private void OnEnable()
	{
		base.StartCoroutine(this.LoadIcons());
		for (int i = 1; i <= 5; i++)
		{
			iTween.PunchScale(base.transform.GetChild(i).gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1.5f, "loopType", iTween.LoopType.loop));
		}
	}

	/// <summary>
	/// The coroutine restarts itself instead of looping. Deactivating the GameObject stops the
	/// chain, and OnEnable starts a new one.
	/// </summary>
	private IEnumerator LoadIcons()
	{
		yield return new WaitForSeconds(0f);
		this.SetIconIds();
		for (int i = 1; i <= 5; i++)
		{
			// Child 0 is skipped, and child i gets the sprite for iconIds[i-1]. For example, id 7
			// loads the resource at iconPath followed by 7.
			this.transform.GetChild(i).GetComponent<Image>().sprite = Resources.Load<Sprite>(this.iconPath + this.iconIds[i - 1]);
		}
		yield return new WaitForSeconds(5f);
		base.StartCoroutine(this.LoadIcons());
		yield break;
	}

	/// <summary>
	/// Rerolls all five values until none repeat, by recursion. One draw is distinct with
	/// probability 10·9·8·7·6/10^5 ≈ 0.30, so about three or four draws are needed on average.
	/// </summary>
	private void SetIconIds()
	{
		for (int i = 0; i < this.iconIds.Length; i++)
		{
			this.iconIds[i] = UnityEngine.Random.Range(1, 11);
		}
		if (this.IsDuplicateEntryFound())
		{
			this.SetIconIds();
		}
	}

	/// <summary>
	/// Compares each index i with every later index. For example, {3,5,3,…} returns true at i 0,
	/// j+1 2.
	/// </summary>
	private bool IsDuplicateEntryFound()
	{
		for (int i = 0; i < this.iconIds.Length; i++)
		{
			for (int j = i; j < this.iconIds.Length - 1; j++)
			{
				if (this.iconIds[i] == this.iconIds[j + 1])
				{
					return true;
				}
			}
		}
		return false;
	}

	public void OnButtonClick(Button _button)
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + this.SetIconBundleId(_button.GetComponent<Image>().sprite));
	}

	/// <summary>
	/// An unrecognised sprite name returns an empty string, so the opened page gets an empty id.
	/// </summary>
	private string SetIconBundleId(Sprite _sprite)
	{
		switch (_sprite.name)
		{
		case "Ad1":
			return "com.example.counter.terrorist.gun.strike";
		case "Ad2":
			return "com.example.monster.superhero.future.fight.city.battle.game";
		case "Ad3":
			return "com.example.spider.hero.war.robots.superhero.fighting.game";
		case "Ad4":
			return "com.example.ninja.assassin.combat.warrior.war.hero.survival";
		case "Ad5":
			return "com.example.superspider.hero.future.war.strange.hero.battle";
		case "Ad6":
			return "com.example.critical.strike.shoot.target.sniper.death.shooter";
		case "Ad7":
			return "com.example.superhero.battle.justice.city.crime.fighter";
		case "Ad8":
			return "com.example.usarmy.commando.training.courses.special.forces";
		case "Ad9":
			return "com.example.police.horse.criminal.chase.mad.city.street.crime";
		case "Ad10":
			return "com.example.panther.superhero.rescue.mission.crime.city.battle";
		default:
			return string.Empty;
		}
	}

	private string iconPath = "GFX/GamesPromotion/Icons/Ad";

	/// <summary>
	/// One slot per child 1 to 5. Values lie in 1 to 10 because Random.Range's int upper bound is
	/// exclusive.
	/// </summary>
	private int[] iconIds = new int[5];
}
