// The rules and branches that the jobs rest on.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	/// <summary>
	/// Triggers a non-rewarded ad for the given priority, then returns the trimmed output of
	/// Play(), so a run that shows nothing compares equal to "".
	/// </summary>
	private string Interstitial(string priority)
	{
		AdsNetwork.ShowNonIncentiveAd(priority);
		return Play().Trim();
	}

	[Fact]
	public void InterstitialsTryThePrioritysNetworkFirstThenTheOthersAndStopWhenAdsAreRemoved()
	{
		Assert.Equal("ad: chartboost interstitial", Interstitial("chartboost"));
		// Asking for the same priority a second time yields admob instead of chartboost.
		Assert.Equal("ad: admob interstitial", Interstitial("chartboost"));
		Assert.Equal("ad: facebook interstitial", Interstitial("facebook"));
		Assert.Equal("ad: admob interstitial", Interstitial("facebook"));
		Assert.Equal("ad: unity video", Interstitial("unity"));
		Assert.Equal("ad: admob interstitial", Interstitial("admob"));
		PlayerPrefs.SetString("RemoveAds", "Yes");
		// Once "RemoveAds" is "Yes", the interstitial call produces no output at all.
		Assert.Equal("", Interstitial("admob"));
		Constant.LoadSceneName("MainMenu");
		Assert.DoesNotContain("banner", Play("wait 0.1"));
		AdsNetwork.ShowIncentiveAd("chartboost");
		AdsNetwork.ShowIncentiveAd("chartboost");
		// Rewarded ads still play after ads are removed; only output lines starting with "ad: "
		// are compared, expecting chartboost first, then admob.
		Assert.Equal(new[] { "ad: chartboost rewarded video", "ad: admob rewarded video" }, Play().Split('\n').Where(line => line.StartsWith("ad: ")));
	}

	[Fact]
	public void ProgressAdvancesOnlyFromTheHighestUnlockedLevelAndNotPastTen()
	{
		PlayerPrefs.SetInt("huntingMode", 1);
		// Each tuple is (selected level, stored completed level, expected completed level
		// afterwards): completing level 1 while 3 is unlocked keeps 3, level 10 stays at 10, and
		// only completing level 2 with 2 stored advances to 3.
		foreach ((int selected, int completed, int after) in new[] { (1, 3, 3), (10, 10, 10), (2, 2, 3) })
		{
			PlayerPrefs.SetInt("hLevelSelection", selected);
			PlayerPrefs.SetInt("hLevelComplete", completed);
			Constant.LoadSceneName("Level1");
			Play("wait 0.1");
			GamePlayController.Instance.OnComplete();
			Assert.Equal(after, PlayerPrefs.GetInt("hLevelComplete"));
			// The Next button is expected to be hidden only on level 10.
			Assert.Equal(selected != 10, At("Canvas/CompletePanel/Next").activeSelf);
		}
		PlayerPrefs.SetInt("huntingMode", 0);
		PlayerPrefs.SetInt("funMode", 1);
		PlayerPrefs.SetInt("fLevelSelection", 1);
		Constant.LoadSceneName("Level1");
		Play("wait 0.1");
		GamePlayController.Instance.OnComplete();
		Assert.Equal(2, PlayerPrefs.GetInt("fLevelComplete"));
		// Fun mode advances its own counter from 1 to 2, leaving the hunting value of 3 from the
		// last loop case untouched.
		Assert.Equal(3, PlayerPrefs.GetInt("hLevelComplete"));
	}

	[Fact]
	public void NeverRatesAndCompletesAndARatedGameSkipsTheDialog()
	{
		ReachRateDialog();
		Play("click Never");
		Assert.Equal("yes", PlayerPrefs.GetString("RateUs"));
		Assert.True(Shown("Canvas/CompletePanel"));
		// The replay finishes the level again, and with "RateUs" already "yes" the complete panel
		// appears without the rate dialog.
		Play("click Restart", "wait 1", "touch Human", "touch Girl", "touch Fish3", "wait 3.5");
		Assert.False(Shown("Canvas/RateDialog"));
		Assert.True(Shown("Canvas/CompletePanel"));
	}

	[Fact]
	public void TargetsIgnoreOtherTagsAndBleedWhereTheyAreHit()
	{
		StartHunting();
		Collider floor = GameObject.Find("Floor").GetComponent<Collider>();
		foreach (string target in new[] { "Human", "Girl", "Fish3", "Ring1" })
		{
			// The null-conditional skips any target absent from the scene, and each present target
			// receives a trigger from the floor's collider.
			GameObject.Find(target)?.SendMessage("OnTriggerEnter", floor);
		}
		Assert.Equal(0, Constant.RingCount);
		Play("touch Human");
		// Touching Human is expected to spawn the blood clone exactly at FishFront's position.
		Assert.Equal(GameObject.Find("FishFront").transform.position, GameObject.Find("Blood(Clone)").transform.position);
	}
}
