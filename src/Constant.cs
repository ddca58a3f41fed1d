/*
 * Holds shared game state as static fields, plus small helpers for showing objects and loading
 * scenes. Because the fields are static, their values outlive scene loads, so a scene that relies
 * on a flag must reset it itself, as DolphinRide does with isFireStart.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;



public class Constant : MonoBehaviour {
	/// <summary>
	/// Logs the object and the value, then sets the object's active state to val. obj must not be
	/// null, because its name is read first.
	/// </summary>
	public static void ShowHideObject(GameObject obj, bool val)
	{
		Debug.Log ("Object: " + obj.name + " Valaue: " + val);

		if (val == true) {
			obj.SetActive (true);
		} else {
			obj.SetActive (false);
		}
	}
	public static void LoadSceneName(string str)
	{
		// Loads the scene by name in single mode, which replaces the current scene.
		SceneManager.LoadScene (str);
	}
	public static void FadeIn(float t)
	{
	}
	public static void FadeOut(float t)
	{
	}
	/// <summary>
	/// These strings are static and not readonly, so any code can reassign them at run time.
	/// </summary>
	public static string _Cash="Cash";
	public static string _CurrentLevel="currentLevel";
	public static string _LevelCompleted="completed";

	public static string _Weapon0 = "Gun0";
	public static string _Weapon1 = "Gun1";
	public static string _Weapon2 = "Gun2";
	public static string _Weapon3 = "Gun3";
	public static string _Weapon4 = "Gun4";
	public static string _Weapon5 = "Gun5";
	public static string _Weapon6 = "Gun6";
	public static string _Weapon7 = "Gun7";
	public static string _Weapon8 = "Gun8";
	public static string _Weapon="Gun";

	public static string _GameMusic="Music";
	public static string _GameSound="Sound";
	/// <summary>
	/// DolphinRide writes this: 6 while the rider is below height 89, and 3 at or above it. It also
	/// copies the value into the controller's MovementSpeed.
	/// </summary>
	public static float fishSpeed = 0f;
	public static string _dName = "";
	public static int RateUsCount = 0;
	public static bool IsExitShow = false;
	public static int AdShown = 0;
	public static bool isBombDisplay = false;

	/// <summary>
	/// ChangeAimColor sets this from the downward ray distance. DolphinRide reads it and lowers the
	/// rider only while it is true.
	/// </summary>
	public static bool isPlayerMovingDown = false;
	public static bool isLevelFail =false;
	public static bool isLevelComeplete = false;
	public static bool isAmmoOut = false;
	public static bool isLevelSelectionShown = false;
	public static bool isGameComplete = false;
	public static bool isGameOver = false;
	public static bool isTimeUp=false;
	public static bool isAmmoAddPanel=false;
	public static string _totalCash = "cash";
	public static string _devString = "_GT";
	public static bool _loadLevelSelection = false;
	public static int _bottleTotal = 0;
	public static int _bottleCount = 0;
	public static bool isCarEnter=false;
	public static bool isCarExit=true;
	public static bool gamepause=false;
	public static int CurrentLevelNo = 1;
	public static bool gameover = false;
	public static int weaponIndex = 0;
	public static int RingCount=0;
	public static bool isSoliderDied=false;
	public static bool isSoliderSet=false;
	/// <summary>
	/// DolphinRide sets this true once the rider reaches height 89. It sets it false while rising
	/// below that height, while sinking, and whenever the rider is below 89. Its Start resets it to
	/// false.
	/// </summary>
	public static bool isFireStart=false;
	public static int tempLevel=1;
	public static int _CNumber=0;

	public static bool ObjectiveShownComplte=false;
	public static bool isFishWaterSurfce=false;

    public static bool isObjectiveDisplay = false;
    public static bool isMoveToLevelSelection = false;

    public static string GalvodexURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Northwind+Studio";
	public static string GalvodexURLRate_Android = "https://play.google.com/store/apps/details?id=com.example.counter.terrorist.war.shoot.strike&hl=en";
	public static string GalvodexURLMoreApp_IOS = "https://itunes.apple.com/us/developer/northwind-studio/id1191148884";
	public static string GalvodexURLRate_IOS = "https://itunes.apple.com/us/app/counter-terrorist-war-shoot-action-game/id1225142810?mt=8";

	public static string TorterenURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Contoso+Works";
	public static string TorterenURLRate_Android = "https://play.google.com/store/apps/details?id=com.example.american.shooter.commando.fps";
	public static string TorterenURLMoreApp_IOS = "";
	public static string TorterenURLRate_IOS = "";

	public static string PrivelinURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Fabrikam+Labs";
	public static string PrivelinURlRate_Android = "https://play.google.com/store/apps/details?id=&hl=en";
	public static string PrivelinURLMoreApp_IOS = "";
	public static string PrivelinURlRate_IOS = "";
	public static int TotalEnemy=0;
	public static int TotalRing=0;
	public static int killEnemy=0;
	public static bool isLevelUp=false;
	public static int TotalBomb=0;
	public static int DifcuseBomb=0;
	public static bool isTimeStart=false;

	public static bool isAdDisplayOnRestart=false;
	public static bool isAdDisplayOnMainMenu=false;

	/// <summary>
	/// timeArr holds 15 values, while each of the four int tables below holds 16. Indexes start at
	/// 0.
	/// </summary>
	public static float[] timeArr=new float[]{300f,300f,300f,360f,360f,360f,360f,360f,360f,360f,240f,300f,400f,400f,400f};
	public static int[] bulletArr=new int[]{8,9,12,12,18,15,18,19,20,22,23,23,10,10,10,10};
	public static int[] bottleArr=new int[]{4,5,7,8,12,10,13,12,13,17,15,20,10,10,10,10};
	public static int[] enemyArr=new int[]{3,5,7,20,30,8,9,11,45,16,3,3,3,3,3,3};
	public static int[] ringArr=new int[]{2,3,4,4,5,6,6,8,9,12,3,3,3,3,3,3};
	public static int randomIncrement = 0;
	public static int moveToPosition = 0;
	public static int LevelNo=0;
	public static bool _isCompanionActive=false;
	/// <summary>
	/// Ten slots, all zero until written.
	/// </summary>
	public static int[] randompos = new int[10];
	/// <summary>
	/// A single list shared by all code. Its contents persist across scenes unless cleared.
	/// </summary>
	public static List<int> sortPos=new List<int>();
}
