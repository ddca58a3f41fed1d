/*
 * Handles three choices on a rate-us panel. Later, Rate and Never each end by calling
 * GamePlayController.Instance.OnComplete and hiding the panel, and Rate and Never also store
 * RateUs as "yes".
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUsScript : MonoBehaviour
{
    void Start()
    {

    }

    public void Later()
    {
        GamePlayController.Instance.OnComplete();
        AudioManager._Instance.buttonSound();
        gameObject.SetActive(false);
    }

    public void Rate()
    {
        PlayerPrefs.SetString("RateUs", "yes");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.oceangame2");
        // Rate waits 0.5 seconds before finishing through _callLevel, and unlike the other two
        // choices it plays no button sound.
        Invoke("_callLevel", 0.5f);
    }

    void _callLevel()
    {
        GamePlayController.Instance.OnComplete();
        gameObject.SetActive(false);
    }

    public void Never()
    {
        PlayerPrefs.SetString("RateUs", "yes");
        GamePlayController.Instance.OnComplete();
        AudioManager._Instance.buttonSound();
        gameObject.SetActive(false);
    }

}
