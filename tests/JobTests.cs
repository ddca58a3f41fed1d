// One short test for each job of the game, played through the host.
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each fact begins from the fresh game that the base constructor starts and drives it with host
/// actions such as click, touch, key, wait and look. It then checks printed lines, PlayerPrefs,
/// which objects are shown and the loaded scene index. The shared helpers carry a test to the
/// hunting level or to the rate dialog before its own checks. Values a test writes to PlayerPrefs
/// before an action are what that action reads, so several tests seed progress first.
/// </summary>
public class JobTests : GameTest
{
	/// <summary>
	/// Startup has already run in the base constructor, so the first checks see its defaults.
	/// Seeding hLevelComplete to 4 and reloading MainMenu then checks that a second start leaves a
	/// stored value alone rather than writing the default 1 back.
	/// </summary>
	[Fact]
	public void StartStoresTheDefaultsOnceAndShowsTheMainPanel()
	{
		Assert.True(PlayerPrefs.HasKey("Cash"));
		Assert.Equal("no", PlayerPrefs.GetString("RateUs"));
		// Passing -1 as the default makes a key that was never written fail the check instead of
		// reading as 0.
		Assert.Equal(new[] { 0, 0, 0, 1, 1, 1 }, new[] { "huntingMode", "funMode", "freeMode", "hLevelSelection", "hLevelComplete", "fLevelComplete" }.Select(key => PlayerPrefs.GetInt(key, -1)));
		Assert.True(Shown("Canvas/MainPanel"));
		Assert.False(Shown("Canvas/LevelPanel"));
		PlayerPrefs.SetInt("hLevelComplete", 4);
		Constant.LoadSceneName("MainMenu");
		// The wait lets frames run so that the reload happens before the stored value is read.
		Play("wait 0.1");
		Assert.Equal(4, PlayerPrefs.GetInt("hLevelComplete"));
	}

	/// <summary>
	/// Checks each main-menu button by what it prints. While the exit panel is open, Escape prints
	/// nothing. After No closes the panel, Escape shows an interstitial again before Yes quits.
	/// </summary>
	[Fact]
	public void MainMenuOpensPagesAndTheExitPanelOnce()
	{
		Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Example+Studio", Play("click More"));
		Assert.Contains("shark.attack", Play("click Rate"));
		Assert.Contains("sound: ButtonClick", Play("click FreeCoins"));
		Assert.Contains("ad: chartboost interstitial", Play("click Exit"));
		Assert.True(Shown("Canvas/MainPanel/ExitPanel"));
		Assert.Equal("", Play("key Escape"));
		Play("click No");
		Assert.False(Shown("Canvas/MainPanel/ExitPanel"));
		Assert.Contains("ad: admob interstitial", Play("key Escape"));
		// StartsWith requires quit to be the first thing the click prints.
		Assert.StartsWith("quit", Play("click Yes"));
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Next stays off until a mode is picked. Each mode click must set its own key to 1 and keep
	/// the three keys summing to 1, so going from Coins to Free to Attack clears the earlier choice
	/// each time.
	/// </summary>
	[Fact]
	public void ModeSelectionSetsExactlyOneMode()
	{
		Assert.Contains("ad: unity video", Play("click Play"));
		Assert.False(Shown("Canvas/MainPanel"));
		Assert.Contains("button Next is off", Play("click Next"));
		foreach ((string mode, string key) in new[] { ("Coins", "funMode"), ("Free", "freeMode"), ("Attack", "huntingMode") })
		{
			Play("click " + mode);
			Assert.Equal(1, PlayerPrefs.GetInt(key));
			Assert.Equal(1, PlayerPrefs.GetInt("huntingMode") + PlayerPrefs.GetInt("funMode") + PlayerPrefs.GetInt("freeMode"));
			Assert.True(Shown("Canvas/ModePanel/" + mode + "/Highlight"));
		}
		Assert.Contains("ad: unity video", Play("click Next"));
		Assert.True(Shown("Canvas/LevelPanel"));
		// The first Back goes from the level panel to the mode panel, and the second goes to the
		// main menu.
		Play("click Back", "click Back");
		Assert.True(Shown("Canvas/MainPanel"));
		Assert.False(Shown("Canvas/ModePanel"));
	}

	/// <summary>
	/// With hLevelComplete at 3, levels 1 to 3 are open and 4 to 10 locked, so the lock flags read
	/// false three times and then true seven times. The selection starts on level 3.
	/// </summary>
	[Fact]
	public void LevelSelectionUnlocksUpToTheCompletedLevel()
	{
		PlayerPrefs.SetInt("hLevelComplete", 3);
		Play("click Play", "click Attack", "click Next");
		Assert.Equal(Enumerable.Range(1, 10).Select(n => n > 3), Enumerable.Range(1, 10).Select(n => At("Canvas/LevelPanel/" + n + "/Lock").activeSelf));
		Assert.True(Shown("Canvas/LevelPanel/3/Selected"));
		Assert.Equal(3, PlayerPrefs.GetInt("hLevelSelection"));
		// Clicking locked level 4 after level 2 must leave the selection on 2.
		Play("click 2", "click 4");
		Assert.Equal(2, PlayerPrefs.GetInt("hLevelSelection"));
		Assert.Contains("button Next is off", Play("click Next"));
		// Starting from level 1, two Lefts must leave the Left arrow off. Seven Rights must reach
		// the far end, where the Right arrow is off.
		Play("click 1", "click Left", "click Left");
		Assert.Contains("Left (off)", Play("look"));
		Assert.Contains("Right (off)", Play("click Right", "click Right", "click Right", "click Right", "click Right", "click Right", "click Right", "look"));
		Assert.Contains("ad: admob interstitial", Play("click Next"));
		Assert.True(Shown("Canvas/Loading"));
		Assert.False(Shown("Canvas/LevelPanel"));
	}

	/// <summary>
	/// The bar reads 0.5 to three decimals after 4.9 seconds while scene 0 is still open, and the
	/// free-mode scene, index 2, is open 0.2 seconds later. Loading Level1 by name then gives index
	/// 1.
	/// </summary>
	[Fact]
	public void LoadingFillsTheBarAndOpensTheModesSceneAtSixtyPercent()
	{
		Play("click Play", "click Free", "click Next");
		Image bar = At("Canvas/Loading/Bar").GetComponent<Image>();
		Play("wait 4.9");
		Assert.Equal(0.5f, bar.fillAmount, 3);
		Assert.Equal(0, Application.loadedLevel);
		Play("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
		Constant.LoadSceneName("Level1");
		Play("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>
	/// With hLevelComplete at 2, the two Nexts in StartHunting accept the preselected level 2. Only
	/// the Hunt2 group may then be active among the Hunt and Fun groups, and the dolphin must sit
	/// at (200, 80, 0).
	/// </summary>
	[Fact]
	public void LevelSetUpShowsOnlyTheSelectedGroupAndPlacesTheDolphin()
	{
		PlayerPrefs.SetInt("hLevelComplete", 2);
		StartHunting();
		Assert.Equal(new[] { "Hunt2" }, Engine.Objects().Where(go => go.activeSelf && (go.name.StartsWith("Hunt") || go.name.StartsWith("Fun"))).Select(go => go.name));
		Assert.Equal(new Vector3(200f, 80f, 0f), GameObject.Find("Dolphin").transform.position);
	}

	/// <summary>
	/// Three kills end level 1. After Human and Girl the counter reads 2/3. Once Fish3 falls, the
	/// rate dialog appears between 2.8 and 3.2 seconds with the fade overlay nearly opaque. Later
	/// then closes it, prints the complete sound and an interstitial, stores level 2 as completed
	/// and leaves RateUs at no.
	/// </summary>
	[Fact]
	public void WinningALevelFadesOpensTheRateDialogAndUnlocksTheNext()
	{
		StartHunting();
		Text kills = GameObject.Find("Kills").GetComponent<Text>();
		Assert.Equal("0/3", kills.text);
		Play("touch Human", "touch Girl");
		Assert.Equal("2/3", kills.text);
		Play("touch Fish3", "wait 2.8");
		Assert.False(Shown("Canvas/RateDialog"));
		Play("wait 0.4");
		Assert.True(Shown("Canvas/RateDialog"));
		Assert.True(GameObject.Find("iTween Camera Fade").GetComponent<Image>().color.a > 0.9f);
		string completed = Play("click Later");
		Assert.Contains("sound: LevelCompleteSound", completed);
		Assert.Contains("ad: facebook interstitial", completed);
		Assert.True(Shown("Canvas/CompletePanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("hLevelComplete"));
		Assert.Equal("no", PlayerPrefs.GetString("RateUs"));
	}

	/// <summary>
	/// Waiting 300 seconds runs out the level clock. Splitting the output on newlines lets the
	/// check prove there was exactly one ad line, and the time scale must then be near zero.
	/// </summary>
	[Fact]
	public void TimeRunningOutFailsTheLevelOnceAndFreezesIt()
	{
		StartHunting();
		string failed = Play("wait 300");
		Assert.True(Shown("Canvas/FailPanel"));
		Assert.Equal(new[] { "ad: facebook interstitial" }, failed.Split('\n').Where(line => line.StartsWith("ad: ")));
		Assert.True(Time.timeScale < 0.001f);
	}

	/// <summary>
	/// Pause must mute the music and nearly stop time, and Resume must set both back to 1. Restart
	/// reloads scene 1, so the controller captured before it must read as destroyed while a new
	/// Instance exists.
	/// </summary>
	[Fact]
	public void LevelMenusPauseResumeRestartAndLeave()
	{
		StartHunting();
		Play("click OK");
		Assert.False(Shown("Canvas/ObjectivePanel"));
		Play("click Objective");
		Assert.True(Shown("Canvas/ObjectivePanel"));
		Assert.Contains("ad: chartboost interstitial", Play("click Pause"));
		AudioSource music = At("AudioManager/Music").GetComponent<AudioSource>();
		Assert.True(Shown("Canvas/PausePanel"));
		Assert.Equal(0f, music.volume);
		Assert.True(Time.timeScale < 0.001f);
		Play("click Resume");
		Assert.False(Shown("Canvas/PausePanel"));
		Assert.Equal(1f, music.volume);
		Assert.Equal(1f, Time.timeScale);
		GamePlayController first = GamePlayController.Instance;
		Play("click Pause", "click Restart");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(first);
		Assert.True(GamePlayController.Instance);
		Play("click Pause", "click Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Later and Next after winning level 1 must open the menu scene directly on the level panel
	/// with level 2 selected, not on the main panel.
	/// </summary>
	[Fact]
	public void NextOpensTheMenuOnTheLevelPanelWithTheNextLevelSelected()
	{
		ReachRateDialog();
		Play("click Later", "click Next", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Shown("Canvas/LevelPanel"));
		Assert.False(Shown("Canvas/MainPanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("hLevelSelection"));
		Assert.True(Shown("Canvas/LevelPanel/2/Selected"));
	}

	/// <summary>
	/// Rate stores yes at once, but the complete panel only appears after half a second.
	/// </summary>
	[Fact]
	public void RateOpensTheStorePageAndCompletesHalfASecondLater()
	{
		ReachRateDialog();
		Assert.Contains("oceangame2", Play("click Rate"));
		Assert.Equal("yes", PlayerPrefs.GetString("RateUs"));
		Assert.False(Shown("Canvas/CompletePanel"));
		Play("wait 0.5");
		Assert.True(Shown("Canvas/CompletePanel"));
		Assert.False(Shown("Canvas/RateDialog"));
	}

	/// <summary>
	/// In free mode, Pause sets the time scale to exactly 0. After Restart reloads scene 2, holding
	/// Up for half a second must lift the dolphin above 84.
	/// </summary>
	[Fact]
	public void FreeModePauseMenuResumesRestartsAndLeaves()
	{
		Play("click Play", "click Free", "click Next", "wait 6");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("ad: chartboost interstitial", Play("click Pause"));
		Assert.True(Shown("Canvas/PausePanel"));
		Assert.Equal(0f, Time.timeScale);
		Play("click Resume");
		Assert.False(Shown("Canvas/PausePanel"));
		Assert.Equal(1f, Time.timeScale);
		Play("click Pause", "click Restart", "click Up", "wait 0.5");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(GameObject.Find("Dolphin").transform.position.y > 84f);
		Play("click Pause", "click Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Touching Fish3 counts one ring, hides its model and spawns a blood clone. A second touch
	/// finds nothing and leaves the count at 1. The blood is gone by 2 seconds and the fish between
	/// 2 and 2.3 seconds, and a touched Girl takes her whole GirlGroup with her within 2.3 seconds.
	/// </summary>
	[Fact]
	public void HuntedTargetCountsOnceBleedsAndIsRemoved()
	{
		StartHunting();
		Assert.Contains("sound: FishDie", Play("touch Fish3"));
		Assert.Equal(1, Constant.RingCount);
		Assert.False(At("Hunt1/Fish3/Model").activeSelf);
		Assert.NotNull(GameObject.Find("Blood(Clone)"));
		Assert.Contains("nothing to touch: Fish3", Play("touch Fish3"));
		Assert.Equal(1, Constant.RingCount);
		Play("wait 2");
		Assert.Null(GameObject.Find("Blood(Clone)"));
		Assert.NotNull(GameObject.Find("Fish3"));
		Play("wait 0.3");
		Assert.Null(GameObject.Find("Fish3"));
		Play("touch Girl", "wait 2.3");
		Assert.Null(GameObject.Find("GirlGroup"));
	}

	/// <summary>
	/// Coins mode at the default level shows Fun1, not Hunt1. A collected ring turns off its
	/// renderer and is gone within a second, and a popped balloon must have moved one second later.
	/// </summary>
	[Fact]
	public void RingsCountOnceAndBalloonsAreLetGo()
	{
		Play("click Play", "click Coins", "click Next", "click Next", "wait 6");
		Assert.True(Shown("Fun1"));
		Assert.False(Shown("Hunt1"));
		Assert.Contains("sound: RingCollect", Play("touch Ring1"));
		Assert.Contains("nothing to touch", Play("touch Ring1"));
		Assert.Equal("1/2", GameObject.Find("Kills").GetComponent<Text>().text);
		Assert.False(GameObject.Find("Ring1").GetComponent<MeshRenderer>().enabled);
		Play("wait 1");
		Assert.Null(GameObject.Find("Ring1"));
		Vector3 before = GameObject.Find("Balloon").transform.position;
		Assert.Contains("sound: BalloonPop", Play("touch Balloon", "wait 1"));
		Assert.NotEqual(before, GameObject.Find("Balloon").transform.position);
	}

	/// <summary>
	/// Up lifts the dolphin to between 84 and 86 within half a second at speed 6. By 1.5 seconds it
	/// is held at exactly 90 with speed 3. Stop and then Down for 3 seconds must leave it between
	/// 71 and 72 at speed 6, and Swing must print the second attack animation exactly once.
	/// </summary>
	[Fact]
	public void DolphinRisesToTheSurfaceSinksToTheFloorAndSwings()
	{
		Play("click Play", "click Free", "click Next", "wait 6");
		Transform dolphin = GameObject.Find("Dolphin").transform;
		ThidPersonExampleController swim = dolphin.GetComponent<ThidPersonExampleController>();
		Play("click Up", "wait 0.5");
		Assert.InRange(dolphin.position.y, 84f, 86f);
		Assert.Equal(6f, swim.MovementSpeed);
		Play("wait 1");
		Assert.Equal(90f, dolphin.position.y);
		Assert.Equal(3f, swim.MovementSpeed);
		Play("click Stop", "click Down", "wait 3");
		Assert.InRange(dolphin.position.y, 71f, 72f);
		Assert.Equal(6f, swim.MovementSpeed);
		Assert.Single(Play("click Swing", "wait 1").Split('\n'), line => line == "animation: Swim attack 2");
	}

	/// <summary>
	/// Calls each effect method directly and expects one sound line per call, in call order, with
	/// clip names spelled as the audio setup has them. Stopping the music hides its object, and
	/// playing it shows the object again.
	/// </summary>
	[Fact]
	public void AudioManagerPlaysEachEffectAndSwitchesTheMusic()
	{
		AudioManager audio = AudioManager._Instance;
		audio.buttonSound();
		audio.buttonSound1();
		audio.levelFailSound();
		audio.levelCompleteSound();
		audio.txtWriteeSound();
		audio.EnemyDeath();
		audio.OnRingCollectSound();
		audio.BottleBreakSound();
		Assert.Equal(new[] { "ButtonClick", "ButtonClick1", "LevelFialSound", "LevelCompleteSound", "textSound", "enemyDiedSound", "ringCollectSound", "bottleBreak" }.Select(clip => "sound: " + clip), Play().Trim().Split('\n'));
		audio.stopBgMusic();
		Assert.False(Shown("AudioManager/Music"));
		audio.PlayBgMusic();
		Assert.True(Shown("AudioManager/Music"));
	}

	/// <summary>
	/// The overlay starts hidden. FadeInFadeOut shows it at alpha 1, it reads about 0.5 after half
	/// a second, and it is hidden again after 1.1 seconds.
	/// </summary>
	[Fact]
	public void CameraFadeClearsTheOverlayOverItsTimeThenHidesIt()
	{
		StartHunting();
		Image overlay = At("Canvas/Fade/Image").GetComponent<Image>();
		Assert.False(overlay.gameObject.activeSelf);
		CameraFade._instance.FadeInFadeOut();
		Assert.True(overlay.gameObject.activeSelf);
		Assert.Equal(1f, overlay.color.a);
		Play("wait 0.5");
		Assert.InRange(overlay.color.a, 0.4f, 0.6f);
		Play("wait 0.6");
		Assert.False(overlay.gameObject.activeSelf);
	}

	/// <summary>
	/// Seeds hunting mode and loads Level1 directly, skipping the menu. The objective text stays
	/// empty through 1.1 seconds, holds H at 1.3 and reads Hello at 1.7, which is four more letters
	/// in 0.4 seconds, one every tenth of a second.
	/// </summary>
	[Fact]
	public void ObjectiveIsTypedALetterATenthOfASecondAfterTheStart()
	{
		PlayerPrefs.SetInt("huntingMode", 1);
		Constant.LoadSceneName("Level1");
		Play("wait 1.1");
		Text text = At("Canvas/ObjectivePanel/ObjectiveText").GetComponent<Text>();
		Assert.Equal("", text.text);
		Play("wait 0.2");
		Assert.Equal("H", text.text);
		Play("wait 0.4");
		Assert.Equal("Hello", text.text);
	}

	/// <summary>
	/// The banner ad must appear in what startup printed. Each of the three rewarded-video calls
	/// must raise the reward event once, giving 3, and print its own ad line in call order.
	/// </summary>
	[Fact]
	public void AdsShowTheBannerAtStartAndRewardedVideosPayOut()
	{
		Assert.Contains("ad: admob banner", startup);
		int rewards = 0;
		AdsNetwork.IncentiveAdReward += () => rewards++;
		AdsNetwork.ShowIncentiveAd("admob");
		AdsNetwork.ShowIncentiveAd("unity");
		AdsNetwork.ShowIncentiveAd("chartboost");
		Assert.Equal(3, rewards);
		Assert.Equal(new[] { "ad: admob rewarded video", "ad: unity rewardedVideo", "ad: chartboost rewarded video" }, Play().Split('\n').Where(line => line.StartsWith("ad: ")));
	}

	/// <summary>
	/// The store declines the remove-ads purchase until ApprovePurchases is set, so RemoveAds stays
	/// No and interstitials still print. Once purchases are approved, a second click stores Yes.
	/// </summary>
	[Fact]
	public void RemoveAdsPurchaseIsDeclinedUnlessTheStoreApproves()
	{
		Assert.Contains("store: purchase of tt.removeads declined (unpaid)", Play("click RemoveAds"));
		Assert.Equal("No", PlayerPrefs.GetString("RemoveAds", "No"));
		AdsNetwork.ShowNonIncentiveAd("admob");
		Assert.Contains("ad: admob interstitial", Play());
		UnityPurchasing.ApprovePurchases = true;
		Assert.Contains("approved", Play("click RemoveAds"));
		Assert.Equal("Yes", PlayerPrefs.GetString("RemoveAds"));
	}

	/// <summary>
	/// The banner turns from Ad1 to Ad2 after 5.1 seconds and shows only slot 2's TryNow. Two Lefts
	/// from Ad2 go to Ad1 and then wrap to Ad5, and one Right from Ad5 wraps back to Ad1.
	/// </summary>
	[Fact]
	public void BannersTurnEveryFiveSecondsAndWithTheArrowsWrapping()
	{
		Image banner = At("Canvas/MainPanel/Banner").GetComponent<Image>();
		Play("wait 5.1");
		Assert.Equal("Ad2", banner.sprite.name);
		Assert.True(Shown("Canvas/MainPanel/Banner/Slot2/TryNow"));
		Assert.False(Shown("Canvas/MainPanel/Banner/Slot1/TryNow"));
		Assert.Contains("usarmy.commando", Play("click TryNow"));
		Play("click LeftArrow", "click LeftArrow");
		Assert.Equal("Ad5", banner.sprite.name);
		Play("click RightArrow");
		Assert.Equal("Ad1", banner.sprite.name);
	}

	/// <summary>
	/// After one frame the five icons must carry five different sprite names, and clicking the
	/// first must open a store page.
	/// </summary>
	[Fact]
	public void IconsShowFiveDifferentGamesAndOpenTheClickedOne()
	{
		Play("wait 0.1");
		Assert.Equal(5, Enumerable.Range(1, 5).Select(i => At("Canvas/MainPanel/Icons/Icon" + i).GetComponent<Image>().sprite.name).Distinct().Count());
		Assert.StartsWith("open url: https://play.google.com/store/apps/details?id=com.example.", Play("click Icon1"));
	}

	/// <summary>
	/// Promo, RateGame and DownloadNow each open their page and leave the full-screen ad closed.
	/// Once the ad is reopened by hand, TryLater closes it without opening any page.
	/// </summary>
	[Fact]
	public void FullScreenAdPromoAndRateButtonsOpenTheirPages()
	{
		Assert.Contains("open url: " + Constant.GalvodexURLMoreApp_Android, Play("click Promo"));
		Assert.Contains("oceangame1", Play("click RateGame"));
		Assert.Contains("panther", Play("click DownloadNow"));
		Assert.False(Shown("Canvas/FullScreenAd"));
		At("Canvas/FullScreenAd").SetActive(true);
		Assert.DoesNotContain("open url", Play("click TryLater"));
		Assert.False(Shown("Canvas/FullScreenAd"));
	}

	/// <summary>
	/// Calls the helper directly on the mode panel and checks activeSelf in both directions.
	/// </summary>
	[Fact]
	public void ShowHideObjectShowsAndHidesAnObject()
	{
		GameObject panel = At("Canvas/ModePanel");
		Constant.ShowHideObject(panel, true);
		Assert.True(panel.activeSelf);
		Constant.ShowHideObject(panel, false);
		Assert.False(panel.activeSelf);
	}
}
