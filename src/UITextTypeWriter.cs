/*
 * Shows a per-level mission line with a typewriter effect. After a 1.2-second delay it picks the
 * text by Constant.CurrentLevelNo, keeps it in story and clears the Text. A coroutine then appends
 * one character every 0.1 seconds and plays a typing sound after each character.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour
{
    Text txt;
    string story; //this is going to be your text

    void Start()
    {
        Invoke("assigCurrentLevelText",1.2f);
    }

    void assigCurrentLevelText()
    {
        txt = GetComponent<Text>();
        // Levels outside 1 to 10 match no case, so the text already set on the Text component is
        // kept and is typed out instead.
        switch(Constant.CurrentLevelNo)
        {
            case 1:
                txt.text = "Hello Captain! your first duty to pick & drop the solider to their destination. ";
                break;
            case 2:
                txt.text = "Pick the soider and drop them to their destination.";
                break;
            case 3:
                txt.text = "Pick the soider and drop them to their destination.";
                break;
            case 4:
                txt.text = "Pick the soider and drop them to their destination.";
                break;
            case 5:
                txt.text = "Pick the soider and drop them to their destination.";
                break;
            case 6:
                txt.text = "Pick the soider and drop them to their destination.";
                break;
            case 7:
                txt.text = "SECURE INNOCENT CITIZENS FROM MAFIA AGENTS.";
                break;
            case 8:
                txt.text = "TAKE REVENGE FROM CRIME LORDS AND MAKE YOUR PEOPLE SAFE.";
                break;
            case 9:
                txt.text = "MAKE YOUR CITY CLEAN FROM THE BLOOD OF CRIMINALS AND GANGSTERS.";
                break;
            case 10:
                txt.text = "FINISH THIS CRIME WAR AND BE A WAR HERO.";
                break;
        }
       
        // Reading the text back from txt.text makes that fallback work, because story then holds
        // either the chosen line or the existing text.
        story = txt.text;
        txt.text = "";
        StartCoroutine("PlayText");
    }

    IEnumerator PlayText()
    {
        //type each character 0.1 seconds after the previous
        foreach (char c in story)
        {
            txt.text += c;
            // The sound plays after each wait, so a 60-character line takes about 6 seconds. The
            // null check lets typing go on when no AudioManager instance exists.
            yield return new WaitForSeconds(0.1f);
            if (AudioManager._Instance != null)
            {
                AudioManager._Instance.txtWriteeSound();
            }
        }
    }
}
