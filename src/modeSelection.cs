/*
 * Drives a mode picker. Enabling the panel and each new choice clear the highlights, hint images
 * and the three mode flags in PlayerPrefs. A button named Attack, Coins or Free sets its matching
 * flag, highlight and image and enables Next. _OnNext opens the panel for the flag that is set,
 * and _OnBack returns to backPanel.
 */
using UnityEngine;
using UnityEngine.UI;

public class modeSelection : MonoBehaviour
{
    public GameObject[] modeButton;
    public GameObject backPanel;
    public GameObject[] nextPanel;
    public Button _next;
    public Image[] hImage;

	void OnEnable ()
    {
        Hide();
        _next.GetComponent<Button>().interactable = false;
	}
    void Hide()
    {
        for (int i = 0; i < modeButton.Length; i++)
        {
            modeButton[i].transform.GetChild(0).gameObject.SetActive(false);
            modeButton[i].transform.localScale = new Vector3(1, 1, 1);

            // The resets sit inside the loop, so they run only when modeButton has at least one
            // entry. With an empty array, the earlier mode flags stay set.
            PlayerPrefs.SetInt("huntingMode", 0);
            PlayerPrefs.SetInt("funMode", 0);
            PlayerPrefs.SetInt("freeMode", 0); 
        }
        hImage[0].gameObject.SetActive(false);
        hImage[1].gameObject.SetActive(false);
        hImage[2].gameObject.SetActive(false);
    }

    void HideImage()
    {

    }

    
    public void _OnModeHandler(Button btn)
    {
        Hide();
        AudioManager._Instance.buttonSound1();
        string s = btn.gameObject.name;
        // The switch matches the GameObject's name, so renaming a button in the scene breaks its
        // mode. Any other name leaves all flags at 0 after Hide, and if Next is already enabled it
        // then opens no panel.
        switch (s)
        {
            case "Attack":
                {
                    btn.transform.GetChild(0).gameObject.SetActive(true);
                    PlayerPrefs.SetInt("huntingMode", 1);
                    Debug.Log("Hunting Mode....");
                    hImage[0].gameObject.SetActive(true);
                    _next.GetComponent<Button>().interactable = true;
                    break;
                }
            case "Coins":
                {
                    btn.transform.GetChild(0).gameObject.SetActive(true);
                    PlayerPrefs.SetInt("funMode", 1);
                    Debug.Log("Fun Mode....");
                    hImage[1].gameObject.SetActive(true);
                    _next.GetComponent<Button>().interactable = true;
                    break;
                }
            case "Free":
                {
                    btn.transform.GetChild(0).gameObject.SetActive(true);
                    PlayerPrefs.SetInt("freeMode", 1);
                    Debug.Log("Free Mode....");
                    hImage[2].gameObject.SetActive(true);
                    _next.GetComponent<Button>().interactable = true;
                    break;
                }
                
        }
    }

    public void _OnNext()
    {
        AudioManager._Instance.buttonSound();
        // The flags are checked in the order hunting, fun, free, and the first one equal to 1
        // decides the panel. If none is set, no panel opens but the ad is still requested.
        if (PlayerPrefs.GetInt("huntingMode") == 1)
        {
            nextPanel[0].SetActive(true);
            Debug.Log("Hunting Mode...");
        }
        else if (PlayerPrefs.GetInt("funMode") == 1)
        {
            nextPanel[1].SetActive(true);
            Debug.Log("Fun Mode...");
        }
        else if (PlayerPrefs.GetInt("freeMode") == 1)
        {
            nextPanel[2].SetActive(true);
            Debug.Log("Free Mode...");
        }
        AdsNetwork.ShowNonIncentiveAd("unity");
    }

    public void _OnBack()
    {
        AudioManager._Instance.buttonSound();
        backPanel.SetActive(true);
        gameObject.SetActive(false);
    }
}
