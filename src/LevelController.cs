/*
 * Sets up the selected level. Start hides every level root in both arrays, then shows the root for
 * the chosen level and moves the player to its spawn point. Hunting mode uses _levelObj1 and
 * _PlayerSP1; fun mode uses _levelObj and _PlayerSP.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
	private void Start()
	{
		for (int i = 0; i < this._levelObj.Length; i++)
		{
			this._levelObj[i].SetActive(false);
		}
		for (int j = 0; j < this._levelObj1.Length; j++)
		{
			this._levelObj1[j].SetActive(false);
		}
		this.setLevelValue();
	}

	/// <summary>
	/// The selection is 1-based, so level N uses index N-1 of the matching arrays. With neither
	/// mode flag set, all roots stay hidden and the player is not moved.
	/// </summary>
	private void setLevelValue()
	{
		if (PlayerPrefs.GetInt("huntingMode") == 1)
		{
			this.tempLevelNo = PlayerPrefs.GetInt("hLevelSelection", 1);
			this._levelObj1[this.tempLevelNo - 1].SetActive(true);
			this._player.transform.position = this._PlayerSP1[this.tempLevelNo - 1].position;
			this._player.transform.rotation = this._PlayerSP1[this.tempLevelNo - 1].rotation;
		}
		else if (PlayerPrefs.GetInt("funMode") == 1)
		{
			this.tempLevelNo = PlayerPrefs.GetInt("fLevelSelection", 1);
			this._levelObj[this.tempLevelNo - 1].SetActive(true);
			this._player.transform.position = this._PlayerSP[this.tempLevelNo - 1].position;
			this._player.transform.rotation = this._PlayerSP[this.tempLevelNo - 1].rotation;
		}
	}

	public GameObject _player;

	public Transform[] _PlayerSP;

	public GameObject[] _levelObj;

	public GameObject[] _levelObj1;

	public Transform[] _PlayerSP1;

	private int tempLevelNo = 1;
}
