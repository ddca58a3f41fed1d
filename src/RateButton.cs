/*
 * On click, plays the shared button sound and then opens a fixed store page address.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateButton : MonoBehaviour
{
    public void RateButtonClick()
    {
        AudioManager._Instance.buttonSound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.oceangame1");
    }

}
