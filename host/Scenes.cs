// The game's three scenes, built in code as the editor would have saved them: the objects, names,
// tags, fields and button wiring that the scripts look for. Panels start inactive unless said.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Scenes take indexes in the order they are added here: MainMenu 0, Level1 1 and FreeMode 2.
	/// Host.Start calls this on every restart after resetting Engine's static lists to fresh empty
	/// ones, so the three are never added twice.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("Level1", Level1);
		Engine.AddScene("FreeMode", FreeMode);
	}

	private static void MainMenu()
	{
		AddAudioManager();
		Make("AdsNetwork").AddComponent<AdsNetwork>();
		Purchaser purchaser = Make("Purchaser").AddComponent<Purchaser>();
		GameObject canvas = Make("Canvas");

		// The main panel and the other panels made with false start switched off. Init at the end
		// is handed the main and level panels.
		GameObject main = Make("MainPanel", canvas, false);
		mmManager menu = main.AddComponent<mmManager>();
		foreach (string name in new[] { "Play", "More", "Rate", "Exit", "FreeCoins" })
		{
			// The menu handler gets the button's object, so the name given here ("Play", "Exit"
			// and so on) is what it receives.
			MakeButton(name, main, button => menu._OnButtonPress(button.gameObject));
		}
		MakeButton("RemoveAds", main, button => purchaser.BuyNonConsumable(Purchaser.removeAdsProductId));
		// The lambda looks up RateButton only when the button is pressed. That is why the
		// component can be added after MakeButton returns.
		MakeButton("RateGame", main, button => button.GetComponent<RateButton>().RateButtonClick()).gameObject.AddComponent<RateButton>();
		MakeButton("Promo", main, button => button.GetComponent<Promo>().OnPromo()).gameObject.AddComponent<Promo>().url = Constant.GalvodexURLMoreApp_Android;

		GameObject banner = Make("Banner", main);
		banner.AddComponent<Image>().sprite = Resources.Load<Sprite>("GFX/GamesPromotion/Banners/Ad1");
		BannerPromotion bannerPromotion = banner.AddComponent<BannerPromotion>();
		// This builds five slots, each with its own TryNow button. Only slot 1's button starts
		// active, so "click TryNow" reaches it: Host.Click skips inactive objects even when they
		// share the name.
		for (int i = 1; i <= 5; i++)
		{
			GameObject slot = Make("Slot" + i, banner);
			slot.AddComponent<Image>().sprite = Resources.Load<Sprite>("GFX/GamesPromotion/Banners/Ad" + i);
			MakeButton("TryNow", slot, bannerPromotion.OnButtonClick).gameObject.SetActive(i == 1);
		}
		Make("Frame", banner);
		// Both arrows and every TryNow go to the same banner handler, which receives the pressed
		// Button.
		MakeButton("LeftArrow", banner, bannerPromotion.OnButtonClick);
		MakeButton("RightArrow", banner, bannerPromotion.OnButtonClick);

		GameObject icons = Make("Icons", main);
		IconPromotion iconPromotion = icons.AddComponent<IconPromotion>();
		Make("Title", icons);
		for (int i = 1; i <= 5; i++)
		{
			MakeButton("Icon" + i, icons, iconPromotion.OnButtonClick);
		}

		// The exit dialog is a switched-off child of the main panel, so it shows only while the
		// main panel is active.
		menu.exitPanel = Make("ExitPanel", main, false);
		MakeButton("Yes", menu.exitPanel, button => menu._OnButtonPress(button.gameObject));
		MakeButton("No", menu.exitPanel, button => menu._OnButtonPress(button.gameObject));

		GameObject modePanel = Make("ModePanel", canvas, false);
		modeSelection mode = modePanel.AddComponent<modeSelection>();
		// The button order fixes the mode indexes: Attack 0, Coins 1, Free 2. The nextPanel array
		// below uses the same order.
		mode.modeButton = new[] { "Attack", "Coins", "Free" }.Select(name => MakeButton(name, modePanel, mode._OnModeHandler).gameObject).ToArray();
		foreach (GameObject modeButton in mode.modeButton)
		{
			Make("Highlight", modeButton);
		}
		mode.hImage = Enumerable.Range(1, 3).Select(i => Make("ModeImage" + i, modePanel).AddComponent<Image>()).ToArray();
		mode._next = MakeButton("Next", modePanel, button => mode._OnNext());
		MakeButton("Back", modePanel, button => mode._OnBack());
		mode.backPanel = main;
		// The menu's levelPanel field is given the mode panel, not the level panel built below.
		menu.levelPanel = modePanel;

		GameObject levelPanel = Make("LevelPanel", canvas, false);
		LevelManager levels = levelPanel.AddComponent<LevelManager>();
		// The three arrays are indexed by level number minus one. Level 1 uses slot 0 and level 10
		// uses slot 9.
		levels.level = new GameObject[10];
		levels.lockImg = new GameObject[10];
		levels.replaceImage = new GameObject[10];
		for (int n = 1; n <= 10; n++)
		{
			// The lambda needs its own copy of n. A for loop shares one variable across
			// iterations, so without the copy every level button would call OnClickLevel(11).
			int level = n;
			levels.level[n - 1] = MakeButton(n.ToString(), levelPanel, button => levels.OnClickLevel(level)).gameObject;
			levels.lockImg[n - 1] = Make("Lock", levels.level[n - 1]);
			levels.replaceImage[n - 1] = Make("Selected", levels.level[n - 1]);
		}
		// This Next shares its name with the mode panel's Next. If both panels were active,
		// Host.Click would press this one, because it is later in hierarchy order.
		levels._next = MakeButton("Next", levelPanel, button => levels.NextButton()).gameObject;
		MakeButton("Back", levelPanel, button => levels.BackButton());
		levels.leftArrow = MakeButton("Left", levelPanel, button => levels._OnLeft()).gameObject;
		levels.rightArrow = MakeButton("Right", levelPanel, button => levels._OnRight()).gameObject;
		levels.mainPanel = modePanel;

		GameObject loadingPanel = Make("Loading", canvas, false);
		Loading loading = loadingPanel.AddComponent<Loading>();
		// The Loading script and LevelManager are given the same bar Image.
		loading.bar = Make("Bar", loadingPanel).AddComponent<Image>();
		levels.loading = loadingPanel;
		levels.bar = loading.bar;
		// Attack and Coins lead to the level panel, while Free skips straight to the loading
		// panel.
		mode.nextPanel = new[] { levelPanel, levelPanel, loadingPanel };

		// The full-screen ad is the only canvas panel made without false, so it is active from the
		// start.
		GameObject fullScreenAd = Make("FullScreenAd", canvas);
		FullScreenPromotion fullScreen = fullScreenAd.AddComponent<FullScreenPromotion>();
		MakeButton("DownloadNow", fullScreenAd, fullScreen.OnButtonClick);
		MakeButton("TryLater", fullScreenAd, fullScreen.OnButtonClick);

		Make("Init").AddComponent<VariableIntilize>().Obj = new[] { main, levelPanel };
	}

	private static void Level1()
	{
		AddAudioManager();
		Make("As").AddComponent<AudioSource>();
		DolphinRide dolphin = AddDolphin();
		AddFloor();
		GameObject blood = Make("Blood");
		// Blood starts 1000 units down, far below the floor, whose top is at y 70. All three
		// target kinds share this one object.
		blood.transform.position = new Vector3(0f, -1000f, 0f);

		GameObject[] hunts = new GameObject[10];
		GameObject[] funs = new GameObject[10];
		Transform[] spawns = new Transform[10];
		for (int n = 1; n <= 10; n++)
		{
			// Each level's hunt group is an inactive root 100 units apart along x, so level 3's
			// sits at x 300.
			hunts[n - 1] = Make("Hunt" + n, null, false);
			hunts[n - 1].transform.position = new Vector3(100f * n, 0f, 0f);
			// Targets are numbered from 1, and each sits 10 units further along z. Target 1 is
			// Human, target 2 is Girl inside a GirlGroup, and targets 3 and up are Fish3, Fish4
			// and so on. With 4 enemies the z offsets are 10, 20, 30 and 40.
			for (int i = 1; i <= Constant.enemyArr[n - 1]; i++)
			{
				GameObject target = Make(i == 1 ? "Human" : i == 2 ? "Girl" : "Fish" + i, i == 2 ? Make("GirlGroup", hunts[n - 1]) : hunts[n - 1]);
				target.transform.localPosition = new Vector3(0f, 75f, 10f * i);
				// This collider is what lets Host.Touch reach the target, since it touches only
				// objects that have an enabled collider on themselves or a child.
				target.AddComponent<CapsuleCollider>();
				GameObject model = Make("Model", target);
				if (i == 1)
				{
					HumanKill human = target.AddComponent<HumanKill>();
					human.dieSound = Clip("HumanDie");
					human.blood = blood;
				}
				else if (i == 2)
				{
					SwimingGirlKill girl = target.AddComponent<SwimingGirlKill>();
					girl.dieSound = Clip("GirlDie");
					girl.blood = blood;
					girl.skin = model;
				}
				else
				{
					FishKill fish = target.AddComponent<FishKill>();
					fish.dieSound = Clip("FishDie");
					fish.blood = blood;
				}
			}

			funs[n - 1] = Make("Fun" + n, null, false);
			funs[n - 1].transform.position = new Vector3(100f * n, 0f, 0f);
			// There are ringArr[n - 1] rings per level, at y 80 and z 10, 20 and so on. Each has a
			// box collider that Touch can reach.
			for (int i = 1; i <= Constant.ringArr[n - 1]; i++)
			{
				GameObject ring = Make("Ring" + i, funs[n - 1]);
				ring.transform.localPosition = new Vector3(0f, 80f, 10f * i);
				ring.AddComponent<BoxCollider>();
				ring.AddComponent<MeshRenderer>();
				Make("Model", ring);
				ring.AddComponent<RingCollection>().clip = Clip("RingCollect");
			}
			// Each level's fun group gets a balloon at local (5, 80, 30), which becomes world x
			// 100n + 5.
			AddBalloon(funs[n - 1]);
		}
		for (int n = 1; n <= 10; n++)
		{
			// Spawn points are active roots at (100n, 80, 0). That is the dolphin's starting
			// height and 10 units above the floor's top.
			spawns[n - 1] = Make("Spawn" + n).transform;
			spawns[n - 1].position = new Vector3(100f * n, 80f, 0f);
		}

		LevelController levelController = Make("LevelController").AddComponent<LevelController>();
		levelController._player = dolphin.gameObject;
		levelController._levelObj1 = hunts;
		levelController._levelObj = funs;
		levelController._PlayerSP1 = spawns;
		// Both spawn fields share one array, so the hunt and fun modes start from the same points.
		levelController._PlayerSP = spawns;

		// The button lambdas capture this variable rather than its value. They reach the
		// controller assigned further down, which exists once building ends and before any action
		// can press them.
		GamePlayController game = null;
		GameObject canvas = Make("Canvas");
		MakeButtons(canvas, ("Pause", () => game.OnPause()), ("Objective", () => game.ObjecticeShown()));
		AddSwimButtons(canvas, dolphin);
		Text time = Make("Time", canvas).AddComponent<Text>();
		Text kills = Make("Kills", canvas).AddComponent<Text>();

		// The objective panel starts shown, unlike the other panels here.
		GameObject objectivePanel = Make("ObjectivePanel", canvas);
		GameObject objectiveText = Make("ObjectiveText", objectivePanel);
		objectiveText.AddComponent<Text>();
		objectiveText.AddComponent<UITextTypeWriter>();
		MakeButtons(objectivePanel, ("OK", () => game.OKButton()));
		GameObject pausePanel = Make("PausePanel", canvas, false);
		MakeButtons(pausePanel, ("Resume", () => game.OnResume()), ("Restart", () => game.OnRestart()), ("Menu", () => game.MainMenu()));
		GameObject failPanel = Make("FailPanel", canvas, false);
		MakeButtons(failPanel, ("Restart", () => game.OnRestart()), ("Menu", () => game.MainMenu()));
		GameObject completePanel = Make("CompletePanel", canvas, false);
		MakeButtons(completePanel, ("Next", () => game.NextLevel()), ("Restart", () => game.OnRestart()), ("Menu", () => game.MainMenu()));
		GameObject rateDialog = Make("RateDialog", canvas, false);
		RateUsScript rateUs = rateDialog.AddComponent<RateUsScript>();
		MakeButtons(rateDialog, ("Later", rateUs.Later), ("Rate", rateUs.Rate), ("Never", rateUs.Never));
		GameObject loading = Make("Loading", canvas, false);
		loading.AddComponent<Image>();
		GameObject fade = Make("Fade", canvas);
		fade.AddComponent<CameraFade>().img = Make("Image", fade).AddComponent<Image>();

		game = Make("GamePlayController").AddComponent<GamePlayController>();
		game.pausePanel = pausePanel;
		game.gFailPanel = failPanel;
		game.gCompletePanel = completePanel;
		game.RateDialog = rateDialog;
		game.objectivePanel = objectivePanel;
		game.loading = loading;
		// This is the complete panel's first child, its Next button, because MakeButtons adds
		// children in the order listed.
		game._next = completePanel.transform.GetChild(0).gameObject;
		// Both UI arrays are empty, so any loop over them does nothing.
		game.UIObj = new GameObject[0];
		game.UIImage = new GameObject[0];
		game.lblTime = time;
		game.lblKill = kills;
	}

	private static void FreeMode()
	{
		AddAudioManager();
		DolphinRide dolphin = AddDolphin();
		AddFloor();
		// With no parent the balloon is a root, so its local (5, 80, 30) is also its world
		// position.
		AddBalloon(null);
		GameObject canvas = Make("Canvas");
		// As with RateGame, pauseScript is fetched at press time, so it can be added after the
		// button is made.
		pauseScript pause = MakeButton("Pause", canvas, button => button.GetComponent<pauseScript>()._OnPause()).gameObject.AddComponent<pauseScript>();
		AddSwimButtons(canvas, dolphin);
		// The pause panel is assigned after the button exists, but before any frame runs.
		pause.pPanel = Make("PausePanel", canvas, false);
		MakeButtons(pause.pPanel, ("Resume", pause._OnResume), ("Restart", pause._OnRestart), ("Menu", pause._OnMain));
	}

	// AudioManager with its own source first and the music's second, every clip named as its field.
	private static void AddAudioManager()
	{
		GameObject go = Make("AudioManager");
		AudioManager audio = go.AddComponent<AudioManager>();
		// Slot 0 is the source on the AudioManager object itself, and slot 1 is on its Music
		// child.
		audio.adSource = new[] { go.AddComponent<AudioSource>(), Make("Music", go).AddComponent<AudioSource>() };
		// GetFields with no flags returns only public fields, so a private clip field is left
		// null.
		foreach (FieldInfo field in typeof(AudioManager).GetFields().Where(field => field.FieldType == typeof(AudioClip)))
		{
			field.SetValue(audio, Clip(field.Name));
		}
	}

	// The dolphin, with its front ahead of it.
	private static DolphinRide AddDolphin()
	{
		GameObject go = Make("Dolphin");
		// The dolphin starts at y 80, level with the spawn points.
		go.transform.position = new Vector3(0f, 80f, 0f);
		DolphinRide ride = go.AddComponent<DolphinRide>();
		go.AddComponent<ThidPersonExampleController>().MovementSpeed = 6f;
		go.AddComponent<CharacterController>();
		// The stub clip's default length is 1, and the game looks the clip up by the name "Swim
		// attack 2".
		go.AddComponent<Animation>().AddClip(new AnimationClip(), "Swim attack 2");
		go.AddComponent<ChangeAimColor>();
		GameObject front = Make("FishFront", go);
		// Host.Touch finds the front by this tag. It must also be active, and its box collider is
		// what gets passed to OnTriggerEnter.
		front.tag = "FishFront";
		front.transform.localPosition = new Vector3(0f, 0f, 2f);
		front.AddComponent<BoxCollider>();
		return ride;
	}

	private static void AddSwimButtons(GameObject canvas, DolphinRide dolphin)
	{
		// Up and Down pass true. Stop and Swing take no argument, so they bind directly.
		MakeButtons(canvas, ("Up", () => dolphin.MoveUp(true)), ("Down", () => dolphin.MoveDown(true)), ("Stop", dolphin.DontMove), ("Swing", dolphin.OnDolphinRide));
	}

	// The sea floor, its top at y 70 under every spawn point.
	private static void AddFloor()
	{
		GameObject floor = Make("Floor");
		floor.tag = "floor";
		// The box centre is at y 65 and its height is 10, so it spans y 60 to 70. Its 4000 width
		// covers x -1500 to 2500, which includes every spawn at x 100 to 1000.
		floor.transform.position = new Vector3(500f, 65f, 0f);
		floor.AddComponent<BoxCollider>().size = new Vector3(4000f, 10f, 4000f);
	}

	private static void AddBalloon(GameObject parent)
	{
		GameObject balloon = Make("Balloon", parent);
		balloon.transform.localPosition = new Vector3(5f, 80f, 30f);
		balloon.AddComponent<baloonScript>().clip = Clip("BalloonPop");
		// A kinematic body is skipped by Rigidbody.Move, so the balloon stays in place instead of
		// falling under gravity.
		balloon.AddComponent<Rigidbody>().isKinematic = true;
		balloon.AddComponent<BoxCollider>();
	}

	/// <summary>
	/// A null parent makes a root object. An object stays active unless active is false.
	/// </summary>
	private static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	// A button with its image; pressing it calls click with the button itself.
	private static Button MakeButton(string name, GameObject parent, Action<Button> click)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		// The lambda captures the button, so Host.Click can invoke onClick with no arguments and
		// still pass the button along.
		button.onClick = () => click(button);
		return button;
	}

	private static void MakeButtons(GameObject parent, params (string name, Action click)[] buttons)
	{
		// Each plain Action is wrapped so it ignores the Button argument that MakeButton supplies.
		foreach ((string name, Action click) in buttons)
		{
			MakeButton(name, parent, button => click());
		}
	}

	private static AudioClip Clip(string name)
	{
		// Each call makes a new clip, so two calls with the same name give two distinct objects
		// that share a name.
		return new AudioClip { name = name };
	}
}
