/*
 * Runs the level-selection screen for levels 1 to 12. Each button handler stores its level number
 * in the static levelCounter. Play1 checks that number, shows the loading panel and, two seconds
 * later, loads the GamePlay scene; because the field is static it keeps its value across that
 * scene load. Every frame, Update reads saved "lN" flags and deactivates the next level's object.
 * The other handlers switch scenes, restore the panels after the instructions, or open external
 * store and policy pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level : MonoBehaviour {

    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject level9;
    public GameObject level10;
    public GameObject level11;
    public GameObject level12;

    /// <summary>
    /// Static and shared with LevelSel1, which writes levels 13 to 24 into it. Its default of 0
    /// means no level is chosen.
    /// </summary>
    public static int levelCounter;

    public GameObject levelpanel;
    public GameObject levelBack;
    public GameObject levelText;
    public GameObject instructionPanel;

    public GameObject loadingPanel;

    void Start () {
        Time.timeScale = 1;
    }

    void Update () {

        // A flag of 1 under key "l1" deactivates level2, and so on up to "l11" deactivating
        // level12. A missing key reads as 0 and leaves the object active.
        if(PlayerPrefs.GetInt("l1") == 1)
            level2.SetActive(false);

        if (PlayerPrefs.GetInt("l2") == 1)
            level3.SetActive(false);

        if (PlayerPrefs.GetInt("l3") == 1)
            level4.SetActive(false);

        if (PlayerPrefs.GetInt("l4") == 1)
            level5.SetActive(false);

        if (PlayerPrefs.GetInt("l5") == 1)
            level6.SetActive(false);

        if (PlayerPrefs.GetInt("l6") == 1)
            level7.SetActive(false);

        if (PlayerPrefs.GetInt("l7") == 1)
            level8.SetActive(false);

        if (PlayerPrefs.GetInt("l8") == 1)
            level9.SetActive(false);

        if (PlayerPrefs.GetInt("l9") == 1)
            level10.SetActive(false);

        if (PlayerPrefs.GetInt("l10") == 1)
            level11.SetActive(false);

        if (PlayerPrefs.GetInt("l11") == 1)
            level12.SetActive(false);

    }

    public void Level1()
    {
        levelCounter = 1;
    }

    public void Play1()
    {
        // Only a chosen level from 1 to 12 starts loading. With the default 0, or a value set by
        // LevelSel1, the press does nothing.
        if (levelCounter == 1 || levelCounter == 2 || levelCounter == 3 || levelCounter == 4 || levelCounter == 5 ||
            levelCounter == 6 || levelCounter == 7 || levelCounter == 8 || levelCounter == 9 || levelCounter == 10 ||
            levelCounter == 11 || levelCounter == 12)
        {
            levelText.SetActive(false);
            loadingPanel.SetActive(true);
            StartCoroutine(GamePlay());
            
        }
    }

    public void Level2()
    {
        levelCounter = 2;
    }

    public void Level3()
    {
        levelCounter = 3;
    }

    public void Level4()
    {
        levelCounter = 4;
    }

    public void Level5()
    {
        levelCounter = 5;
    }

    public void Level6()
    {
        levelCounter = 6;
    }

    public void Level7()
    {
        levelCounter = 7;
    }

    public void Level8()
    {
        levelCounter = 8;
    }

    public void Level9()
    {
        levelCounter = 9;
    }

    public void Level10()
    {
        levelCounter = 10;
    }

    public void Level11()
    {
        levelCounter = 11;
    }

    public void Level12()
    {
        levelCounter = 12;
    }

    public void InstructionBack()
    {
        instructionPanel.SetActive(false);
        levelpanel.SetActive(true);
        levelBack.SetActive(true);
        levelText.SetActive(true);
    }

    public void Back()
    {
        Application.LoadLevel("Scenes");
    }
    public void Shop()
    {
        Application.LoadLevel ("Store");
    }

    IEnumerator GamePlay()
    {
        // Start resets timeScale to 1, so this scaled wait lasts two real seconds while the
        // loading panel shows.
        yield return new WaitForSeconds(2);
        Application.LoadLevel("GamePlay");
    }
    public void RateUs()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.specialmilitarycovermission");
    }
    public void PrivacyPolicy()
    {
        Application.OpenURL("http://www.games.example/privacy-policy/");
    }
}
