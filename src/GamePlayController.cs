/*
 * Runs one gameplay scene. Awake resets the shared Constant flags and reads the mode and level
 * from PlayerPrefs to set a countdown and a kill target. Update ticks the timer, refreshes the
 * labels, and ends the level when RingCount, which FishKill and HumanKill raise, reaches
 * TotalRing, or fails it when time runs out. Completion goes through OnRateShown to OnComplete,
 * which unlocks the next level. The end and pause paths freeze play by setting a near-zero time
 * scale, and the scene-loading buttons restore it or reload.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GamePlayController : MonoBehaviour
{
	private void Awake()
	{
		// Only the first instance becomes Instance; a later one still performs every reset below.
		if (GamePlayController.Instance == null)
		{
			GamePlayController.Instance = this;
		}
		// Constant's fields are static and so outlive scene loads, which is why every flag and
		// counter is cleared here. Otherwise a previous game-over or kill count would carry into
		// this level.
		Time.timeScale = 1f;
		Constant.killEnemy = 0;
		Constant.isLevelFail = false;
		Constant.gamepause = false;
		Constant.isGameComplete = false;
		Constant.isGameOver = false;
		Constant.isLevelUp = false;
		Constant.isTimeUp = false;
		Constant.isBombDisplay = false;
		Constant.isAdDisplayOnRestart = false;
		Constant.isAdDisplayOnMainMenu = false;
		Constant.isTimeStart = true;
		Constant.isMoveToLevelSelection = false;
		Constant.ObjectiveShownComplte = false;
		Constant.RingCount = 0;
		Constant.TotalRing = 0;
		// Levels are 1-based. For example, hLevelSelection 3 gives timeArr[2] seconds and
		// enemyArr[2] kills. With neither mode flag set, totalTime and TotalRing stay 0.
		if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			Constant.CurrentLevelNo = PlayerPrefs.GetInt("hLevelSelection", 1);
			this.tempLevelNo = Constant.CurrentLevelNo;
			this.totalTime = Constant.timeArr[this.tempLevelNo - 1];
			Constant.TotalRing = Constant.enemyArr[this.tempLevelNo - 1];
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			Constant.CurrentLevelNo = PlayerPrefs.GetInt("fLevelSelection", 1);
			this.tempLevelNo = Constant.CurrentLevelNo;
			this.totalTime = Constant.timeArr[this.tempLevelNo - 1];
			Constant.TotalRing = Constant.ringArr[this.tempLevelNo - 1];
		}
		else
		{
		}
		Debug.Log("Total Enemy===" + Constant.TotalRing);
		Debug.Log("Killed Enemy===" + Constant.RingCount);
		// OnComplete never unlocks beyond level 10, so on level 10 the next-level button is
		// hidden.
		if (this.tempLevelNo == 10)
		{
			this._next.SetActive(false);
		}
	}

	private void hideLoading()
	{
		this.loading.SetActive(false);
	}

	public void OKButton()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.buttonSound();
		}
		this.objectivePanel.SetActive(false);
		Constant.ObjectiveShownComplte = true;
	}

	private void ShowMainPanel()
	{
		Constant.isTimeStart = true;
		this.objectivePanel.SetActive(false);
		AudioManager._Instance.PlayBgMusic();
	}

	public void ObjecticeShown()
	{
		this.objectivePanel.SetActive(true);
	}

	private void Update()
	{
		// Checked every frame. isGameOver latches, so the end sequence starts once; for example, 5
		// kills out of 5 ends the level.
		if (Constant.TotalRing <= Constant.RingCount && !Constant.isGameOver)
		{
			Constant.isGameOver = true;
			base.StartCoroutine(this.OnRateShown());
		}
		if (this.lblKill)
		{
			this.lblKill.text = Constant.RingCount + "/" + Constant.TotalRing;
		}
		if (Constant.isTimeStart)
		{
			// The countdown uses scaled time, so the near-zero time scale set on pause or at the
			// end nearly stops it.
			this.totalTime -= Time.deltaTime;
			// Truncation toward zero means secondsLeft is 0 for the whole last second, e.g. totalTime
			// 0.7 gives 0, so failure triggers just before the clock reads zero.
			int secondsLeft = (int)this.totalTime;
			this.CalculateTime();
			this.timeText = string.Empty;
			// Neither part is zero-padded. For example, totalTime 125.4 gives Minuts 2.09 and
			// Secont 5.4, so the label shows 2:5.
			this.timeText += (int)this.Minuts;
			this.timeText += ":";
			this.timeText += (int)this.Secont;
			if (this.lblTime)
			{
				this.lblTime.text = this.timeText;
			}
			// OnFail guards its one-time work with isLevelFail, so calling it again while
			// secondsLeft is 0 only re-shows the fail panel.
			if (secondsLeft == 0 && !Constant.isTimeUp)
			{
				this.OnFail();
			}
		}
	}

	/// <summary>
	/// Reloads build index 1 without touching Time.timeScale; the reloaded scene's Awake sets it
	/// back to 1.
	/// </summary>
	public void OnRestart()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.adSource[0].volume = 1f;
			AudioManager._Instance.buttonSound();
		}
		this.pausePanel.SetActive(false);
		if (Constant.isAdDisplayOnRestart)
		{
			Constant.isAdDisplayOnRestart = false;
			Constant.isAdDisplayOnMainMenu = false;
		}
		AdsNetwork.ShowNonIncentiveAd("admob");
		this.loading.SetActive(true);
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Undoes OnPause by restoring the time scale and the volume of adSource[1], which OnPause
	/// muted.
	/// </summary>
	public void OnResume()
	{
		Time.timeScale = 1f;
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.adSource[1].volume = 1f;
			AudioManager._Instance.buttonSound();
		}
		this.pausePanel.SetActive(false);
	}

	/// <summary>
	/// Sets both ad flags; OnRestart and MainMenu clear them again.
	/// </summary>
	public void OnPause()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.buttonSound();
			AudioManager._Instance.adSource[1].volume = 0f;
		}
		this.pausePanel.SetActive(true);
		Constant.isAdDisplayOnMainMenu = true;
		Constant.isAdDisplayOnRestart = true;
		AdsNetwork.ShowNonIncentiveAd("chartboost");
		this.SetTimeScale();
		if (this.HelicoterObj)
		{
			this.HelicoterObj.SetActive(false);
		}
	}

	public void MainMenu()
	{
		if (AudioManager._Instance != null)
		{
			AudioManager._Instance.adSource[1].volume = 1f;
			AudioManager._Instance.buttonSound();
		}
		if (Constant.isAdDisplayOnMainMenu)
		{
			Constant.isAdDisplayOnMainMenu = false;
			Constant.isAdDisplayOnRestart = false;
		}
		AdsNetwork.ShowNonIncentiveAd("admob");
		this.loading.SetActive(true);
		Application.LoadLevel(0);
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so both waits assume the time scale is still 1. Play
	/// continues for 2 s, then the iTween camera fade goes fully in over 1 s. After that, either
	/// the rate dialog appears, if RateUs is not "yes", or the level completes.
	/// </summary>
	public IEnumerator OnRateShown()
	{
		Debug.Log("Call me...");
		yield return new WaitForSeconds(2f);
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(1f, 1f);
		yield return new WaitForSeconds(1f);
		Constant.RateUsCount++;
		if (PlayerPrefs.GetString("RateUs") != "yes")
		{
			this.RateDialog.SetActive(true);
			Constant.RateUsCount = 0;
		}
		else
		{
			// OnComplete runs now and again through Invoke. Because isGameComplete is already set,
			// the second call skips the sound and the ad but shows the panel and repeats the
			// unlock check.
			this.OnComplete();
			base.Invoke("OnComplete", 0.2f);
		}
		yield break;
	}

	/// <summary>
	/// The next level unlocks only when the level just played is the furthest unlocked one. For
	/// example, selection 4 with complete 4 stores 5, while replaying level 2 with 4 unlocked
	/// writes the selection back unchanged. Only values up to 9 are raised, so the stored value
	/// stops at 10.
	/// </summary>
	public void OnComplete()
	{
		if (!Constant.isGameComplete)
		{
			Constant.isGameComplete = true;
			AudioManager._Instance.levelCompleteSound();
			AdsNetwork.ShowNonIncentiveAd("facebook");
		}
		this.SetTimeScale();
		this.gCompletePanel.SetActive(true);
		if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			this.Slevel = PlayerPrefs.GetInt("hLevelSelection");
			this.Clevel = PlayerPrefs.GetInt("hLevelComplete");
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			this.Slevel = PlayerPrefs.GetInt("fLevelSelection");
			this.Clevel = PlayerPrefs.GetInt("fLevelComplete");
		}
		if (this.Clevel == this.Slevel)
		{
			if (this.Clevel <= 9)
			{
				this.Clevel++;
				if (PlayerPrefs.GetInt("huntingMode") == 1)
				{
					PlayerPrefs.SetInt("hLevelComplete", this.Clevel);
				}
				else if (PlayerPrefs.GetInt("funMode") == 1)
				{
					PlayerPrefs.SetInt("fLevelComplete", this.Clevel);
				}
			}
		}
		else if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			PlayerPrefs.SetInt("hLevelSelection", this.Slevel);
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			PlayerPrefs.SetInt("fLevelSelection", this.Slevel);
		}
	}

	public void OnFail()
	{
		if (!Constant.isLevelFail)
		{
			Constant.isLevelFail = true;
			// A zero-delay Invoke defers SetTimeScale to a later update instead of calling it
			// inline.
			base.Invoke("SetTimeScale", 0f);
			AdsNetwork.ShowNonIncentiveAd("facebook");
		}
		this.gFailPanel.SetActive(true);
		if (this.HelicoterObj)
		{
			this.HelicoterObj.SetActive(false);
		}
	}

	/// <summary>
	/// Stores the following level as the selection and returns to scene 0 with
	/// isMoveToLevelSelection set. The time scale is restored first because the end panels left it
	/// near zero.
	/// </summary>
	public void NextLevel()
	{
		AudioManager._Instance.buttonSound();
		this.Slevel = this.tempLevelNo + 1;
		if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			PlayerPrefs.SetInt("hLevelSelection", this.Slevel);
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			PlayerPrefs.SetInt("fLevelSelection", this.Slevel);
		}
		AdsNetwork.ShowNonIncentiveAd("unity");
		this.loading.SetActive(true);
		Constant.isMoveToLevelSelection = true;
		Time.timeScale = 1f;
		Application.LoadLevel(0);
	}

	private IEnumerator OnLoadLevel(int val)
	{
		Time.timeScale = 1f;
		// This wait uses scaled time, which is why the time scale is reset just before it.
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(val);
		yield break;
	}

	/// <summary>
	/// Minuts is the total time in fractional minutes, not a minute component; Secont is the
	/// remainder within the current minute.
	/// </summary>
	private void CalculateTime()
	{
		this.Minuts = this.totalTime / 60f;
		this.Hours = this.Minuts / 60f;
		this.Secont = this.totalTime % 60f;
	}

	/// <summary>
	/// Time is slowed to 0.0009 of normal. If a GameObject named As exists, its AudioSource is also
	/// muted.
	/// </summary>
	private void SetTimeScale()
	{
		Time.timeScale = 0.0009f;
		if (GameObject.Find("As"))
		{
			GameObject.Find("As").GetComponent<AudioSource>().volume = 0f;
		}
	}

	/// <summary>
	/// Picks the last state that the Animation enumerates and plays it from its end at speed -1, so
	/// it runs backward.
	/// </summary>
	private void ReverseAnimateObject(GameObject obj)
	{
		Animation animation = obj.GetComponent<Animation>();
		string text = string.Empty;
		foreach (AnimationState animationState in animation)
		{
			text = animationState.name;
		}
		animation[text].speed = -1f;
		animation[text].time = animation[text].length;
		animation.Play(text);
	}

	/// <summary>
	/// Activates the object, then plays the last enumerated state forward from its current time.
	/// </summary>
	private void FarwordAnimateObject(GameObject obj)
	{
		obj.SetActive(true);
		Animation animation = obj.GetComponent<Animation>();
		string text = string.Empty;
		foreach (AnimationState animationState in animation)
		{
			text = animationState.name;
		}
		animation[text].speed = 1f;
		animation.Play(text);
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

	public GameObject pausePanel;

	public GameObject gFailPanel;

	public GameObject gCompletePanel;

	public GameObject RateDialog;

	public GameObject objectivePanel;

	public GameObject loading;

	public GameObject _next;

	public GameObject[] UIObj;

	public GameObject[] UIImage;

	public GameObject HelicoterObj;

	public GameObject userGuidPanel;

	/// <summary>
	/// The 1-based level number read in Awake; NextLevel adds one to it.
	/// </summary>
	private int tempLevelNo = 1;

	private string timeText = string.Empty;

	private int levelCount;

	private string levelName;

	private float Minuts;

	private float Hours;

	private float Secont;

	private bool isGameFail;

	private bool isAdDisplay;

	private int Clevel;

	private int Slevel;

	private int tEnemy;

	private int kEnemy;

	public Text lblTime;

	public Text lblKill;

	/// <summary>
	/// Seconds remaining, counted down in Update while Constant.isTimeStart is set.
	/// </summary>
	private float totalTime;

	public static GamePlayController Instance;
}
