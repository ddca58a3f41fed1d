/*
 * Seeds default saved values and chooses which of two screen objects to show. Each PlayerPrefs key
 * is written only when it is missing, so cash, level progress and mode flags survive later
 * launches. Obj[1] is then shown instead of Obj[0] when Constant.isMoveToLevelSelection is set.
 */
using UnityEngine;

public class VariableIntilize : MonoBehaviour
{
    public GameObject[] Obj;

    void Start()
    {
        // Time.timeScale carries over between scene loads, and pauseScript._OnMain can load a
        // scene while it is still 0, so this reset keeps this scene from staying frozen.
        Time.timeScale = 1;
        if (!PlayerPrefs.HasKey(Constant._Cash))
            PlayerPrefs.SetFloat(Constant._Cash, 500);
        if (!PlayerPrefs.HasKey(Constant._CurrentLevel))
            PlayerPrefs.SetInt(Constant._CurrentLevel, 1);
        if (!PlayerPrefs.HasKey(Constant._LevelCompleted))
            PlayerPrefs.SetInt(Constant._LevelCompleted, 1);

        if (!PlayerPrefs.HasKey(Constant._Weapon4))
            PlayerPrefs.SetInt(Constant._Weapon4, 0);
        if (!PlayerPrefs.HasKey(Constant._Weapon5))
            PlayerPrefs.SetInt(Constant._Weapon5, 0);

        if (!PlayerPrefs.HasKey("RateUs"))
            PlayerPrefs.SetString("RateUs", "no");
        if (!PlayerPrefs.HasKey("tutorial"))
            PlayerPrefs.SetInt("tutorial", 0);

        //for hunting Mode
        if (!PlayerPrefs.HasKey("huntingMode"))
            PlayerPrefs.SetInt("huntingMode", 0);
        if (!PlayerPrefs.HasKey("funMode"))
            PlayerPrefs.SetInt("funMode", 0);
        if (!PlayerPrefs.HasKey("freeMode"))
            PlayerPrefs.SetInt("freeMode", 0);

        //Hunting
        if (!PlayerPrefs.HasKey("hLevelSelection"))
            PlayerPrefs.SetInt("hLevelSelection", 1);
        if (!PlayerPrefs.HasKey("hLevelComplete"))
            PlayerPrefs.SetInt("hLevelComplete", 1);

        //Fun Mode
        if (!PlayerPrefs.HasKey("fLevelSelection"))
            PlayerPrefs.SetInt("fLevelSelection", 0);
        if (!PlayerPrefs.HasKey("fLevelComplete"))
            PlayerPrefs.SetInt("fLevelComplete", 1);

        // The flag is cleared once it has been used, so each request opens level selection only
        // once. Obj must hold at least two entries.
        if (Constant.isMoveToLevelSelection == true)
        {
            Obj[0].SetActive(false);
            Obj[1].SetActive(true);
            Constant.isMoveToLevelSelection = false;
        }
        else
        {
            Obj[1].SetActive(false);
            Obj[0].SetActive(true);
        }
    }

    void Update()
    {
    }
}
