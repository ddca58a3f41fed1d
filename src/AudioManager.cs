/*
 * Plays one-shot sound effects through the AudioSource on its own object, and turns background
 * music on or off by activating adSource[1]'s object. The first instance to run Start is exposed
 * as _Instance for other scripts, such as the balloon trigger.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

	public AudioSource[] adSource;
	public AudioClip ButtonClick, ButtonClick1, LevelFialSound, LevelCompleteSound, textSound, bottleBreak, enemyDiedSound, ringCollectSound;
	  

	void Awake()
	{

	}
	/// <summary>
	/// This is assigned in Start rather than Awake, so a caller in another object's Awake may still
	/// find it null. Later instances leave it unchanged.
	/// </summary>
	public static AudioManager _Instance;
	void Start()
	{
		if (_Instance == null)
		{
			_Instance = this;
		}
	}

	public void buttonSound()
	{
		// Each sound method does nothing if its clip or the AudioSource is missing. PlayOneShot
		// lets sounds overlap.
		if (ButtonClick && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonClick);
		}
	}

	public void buttonSound1()
	{
		if (ButtonClick1 && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonClick1);
		}
	}

	public void levelFailSound()
	{
		if (LevelFialSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(LevelFialSound);

		}
	}

	public void levelCompleteSound()
	{
		if (LevelCompleteSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(LevelCompleteSound);

		}
	}

	public void txtWriteeSound()
	{
		if (textSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(textSound);

		}
	}
	public void EnemyDeath()
	{
		if (enemyDiedSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(enemyDiedSound);

		}

	}
	public void OnRingCollectSound()
	{
		if (ringCollectSound && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(ringCollectSound);
		}
	}

	public void BottleBreakSound()
	{
		if (bottleBreak && GetComponent<AudioSource>())
		{
			GetComponent<AudioSource>().PlayOneShot(bottleBreak);

		}

	}
    public void OnHuntingFishSound(AudioClip clip)
    {
        // Only a null clip makes this return early.
        if (clip == null)
            return;
		GetComponent<AudioSource>().PlayOneShot(clip);

    }
	public void OnHuntingFishSound()
	{
	}

	public void PlayBgMusic()
	{
		// adSource needs at least two entries. The music starts and stops with the object's active
		// state.
		if (adSource[1])
		{
			adSource[1].gameObject.SetActive(true);
		}
	}

	public void stopBgMusic()
	{
		if (adSource[1])
		{
			adSource[1].gameObject.SetActive(false);
		}
	}
	
}
