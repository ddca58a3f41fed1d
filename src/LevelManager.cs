/*
 * Runs the level-selection panel. On enable it reads how many levels are unlocked for the current
 * mode, locks all ten slots, unlocks that many, and preselects the furthest one. Tapping a level
 * stores it as the mode's selection and enables Next only when the level is unlocked. The arrow
 * buttons move IncreaseIndex, which Update uses only to toggle the arrows.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
	private void OnEnable()
	{
		this.unLockCount = 0;
		Time.timeScale = 1f;
		if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			// The stored value is the highest unlocked level, which GamePlayController.OnComplete
			// raises. It defaults to 1, so a new player has level 1 open.
			this.unLockCount = PlayerPrefs.GetInt("hLevelComplete", 1);
			Debug.Log("Hunting Level Completed===" + this.unLockCount);
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			this.unLockCount = PlayerPrefs.GetInt("fLevelComplete", 1);
			Debug.Log("Fun Level Completed===" + this.unLockCount);
		}
		this.loading.SetActive(false);
		// Ten slots are addressed directly, so lockImg and level need at least ten entries each.
		this.lockImg[0].SetActive(true);
		this.lockImg[1].SetActive(true);
		this.lockImg[2].SetActive(true);
		this.lockImg[3].SetActive(true);
		this.lockImg[4].SetActive(true);
		this.lockImg[5].SetActive(true);
		this.lockImg[6].SetActive(true);
		this.lockImg[7].SetActive(true);
		this.lockImg[8].SetActive(true);
		this.lockImg[9].SetActive(true);
		// For example, unLockCount 3 clears the locks and highlights on slots 0 to 2, which are
		// levels 1 to 3.
		for (int i = 0; i < this.unLockCount; i++)
		{
			this.lockImg[i].SetActive(false);
			this.replaceImage[i].SetActive(false);
		}
		// Clamped to 8, the value at which Update disables the right arrow. For example, 5
		// unlocked gives 5, and 10 unlocked gives 8.
		this.IncreaseIndex = Mathf.Min(this.unLockCount, 8);
		// Preselects the furthest unlocked level, which also writes it back to PlayerPrefs as the
		// selection.
		this.OnClickLevel(this.unLockCount);
		Debug.Log("UnLock Level ==" + this.unLockCount);
	}

	private void Hide()
	{
		this.level[0].SetActive(false);
		this.level[1].SetActive(false);
		this.level[2].SetActive(false);
		this.level[3].SetActive(false);
		this.level[4].SetActive(false);
		this.level[5].SetActive(false);
		this.level[6].SetActive(false);
		this.level[7].SetActive(false);
		this.level[8].SetActive(false);
		this.level[9].SetActive(false);
	}

	private void Update()
	{
		// Index 8 disables the right arrow and index 1 disables the left; any other value enables
		// both.
		if (this.IncreaseIndex == 8)
		{
			this.rightArrow.GetComponent<Button>().interactable = false;
			this.leftArrow.GetComponent<Button>().interactable = true;
		}
		else if (this.IncreaseIndex == 1)
		{
			this.rightArrow.GetComponent<Button>().interactable = true;
			this.leftArrow.GetComponent<Button>().interactable = false;
		}
		else
		{
			this.rightArrow.GetComponent<Button>().interactable = true;
			this.leftArrow.GetComponent<Button>().interactable = true;
		}
	}

	public void _OnRight()
	{
		AudioManager._Instance.buttonSound1();
		this.IncreaseIndex++;
	}

	public void _OnLeft()
	{
		AudioManager._Instance.buttonSound1();
		this.IncreaseIndex--;
	}

	/// <summary>
	/// val is a 1-based level. Every slot resets to 0.89 scale with no highlight, then slot val-1
	/// is shown at full scale even when locked. replaceImage must be at least as long as level.
	/// </summary>
	public void OnClickLevel(int val)
	{
		for (int i = 0; i < this.level.Length; i++)
		{
			this.replaceImage[i].SetActive(false);
			this.level[i].transform.localScale = new Vector3(0.89f, 0.89f, 0.89f);
		}
		// For example, with 4 levels unlocked, tapping 4 selects it, while tapping 5 only disables
		// Next and leaves the stored selection unchanged.
		if (val <= this.unLockCount)
		{
			this.selectedLevel = val;
			AudioManager._Instance.buttonSound();
			if (PlayerPrefs.GetInt("huntingMode") == 1)
			{
				PlayerPrefs.SetInt("hLevelSelection", val);
			}
			else if (PlayerPrefs.GetInt("funMode") == 1)
			{
				PlayerPrefs.SetInt("fLevelSelection", val);
			}
			this.replaceImage[this.selectedLevel - 1].SetActive(true);
			this._next.GetComponent<Button>().interactable = true;
		}
		else
		{
			AudioManager._Instance.buttonSound();
			this._next.GetComponent<Button>().interactable = false;
		}
		this.level[val - 1].transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public void NextButton()
	{
		AudioManager._Instance.buttonSound();
		AdsNetwork.ShowNonIncentiveAd("admob");
		this.loading.SetActive(true);
		base.gameObject.SetActive(false);
	}

	public void BackButton()
	{
		AudioManager._Instance.buttonSound();
		this.mainPanel.SetActive(true);
		base.gameObject.SetActive(false);
	}

	private void loadScene()
	{
		this.load();
	}

	private void load()
	{
		base.InvokeRepeating("ProgressBarCount", 0f, 1f);
	}

	public void ActivateScene()
	{
	}

	/// <summary>
	/// Adds 10 per call. At 60 it calls the empty ActivateScene, and at 100 it stops repeating.
	/// Multiples of 10 are exact in float, so the equality tests hit.
	/// </summary>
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

	public GameObject mainPanel;

	public GameObject loading;

	public GameObject[] level;

	public GameObject[] lockImg;

	public GameObject[] replaceImage;

	public GameObject _next;

	public Image bar;

	private float percent;

	public Vector3[] pos;

	/// <summary>
	/// Count of unlocked levels read in OnEnable; taps on levels above it cannot select.
	/// </summary>
	private int unLockCount;

	public GameObject leftArrow;

	public GameObject rightArrow;

	private AsyncOperation async;

	private int selectedLevel = 1;

	/// <summary>
	/// Arrow position, kept between 1 and 8 by the arrows' interactability.
	/// </summary>
	private int IncreaseIndex = 1;
}
