/*
 * Pause menu actions. Pause sets Time.timeScale to 0 and shows pPanel, and resume sets it back to
 * 1 and hides the panel. Restart reloads the current scene, main loads scene 0, and both request
 * an ad first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pauseScript : MonoBehaviour
{
    public GameObject pPanel;

    public void _OnPause()
    {
        AudioManager._Instance.buttonSound();
        Time.timeScale = 0;
        AdsNetwork.ShowNonIncentiveAd("chartboost");
        if (pPanel)
        {
            pPanel.SetActive(true);
        }
    }

    public void _OnResume()
    {
        AudioManager._Instance.buttonSound();
        Time.timeScale = 1;
        if (pPanel)
        {
            pPanel.SetActive(false);
        }
    }

    public void _OnRestart()
    {
        AdsNetwork.ShowNonIncentiveAd("admob");
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void _OnMain()
    {
        AdsNetwork.ShowNonIncentiveAd("admob");
        // timeScale is not reset here, so after a pause it stays 0 in scene 0 unless that scene
        // sets it again.
        Application.LoadLevel(0);
    }

    // Use this for initialization
    void Start()
    {	
        
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
