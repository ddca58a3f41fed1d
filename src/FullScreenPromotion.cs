/*
 * Button handler for a promotion panel, keyed on the clicked button's name. DownloadNow opens a
 * store page and then hides the panel, TryLater only hides it, and any other name is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class FullScreenPromotion : MonoBehaviour
{
	public void OnButtonClick(Button _button)
	{
		string name = _button.name;
		if (name != "DownloadNow")
		{
			if (name != "TryLater")
			{
				return;
			}
		}
		else
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.panther.superhero.rescue.mission.crime.city.battle");
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(false);
	}
}
