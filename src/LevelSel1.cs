/*
 * Runs the second level-selection screen, in the same way as Level but for levels 13 to 24. Its
 * button handlers write into Level.levelCounter rather than this class's own static field, so the
 * chosen number lives in the one place both screens share. Play1 accepts only 13 to 24, then shows
 * the loading panel and loads GamePlay after two seconds. Update hides level objects based on the
 * saved flags "l13" to "l23". The remaining handlers navigate scenes or open external pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelSel1 : MonoBehaviour {

    public GameObject level14;
    public GameObject level15;
    public GameObject level16;
    public GameObject level17;
    public GameObject level18;
    public GameObject level19;
    public GameObject level20;
    public GameObject level21;
    public GameObject level22;
    public GameObject level23;
    public GameObject level24;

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
        // Key "l13" set to 1 deactivates level14, and so on up to "l23" deactivating level24.
        // Missing keys read as 0.
        if (PlayerPrefs.GetInt("l13") == 1)
            level14.SetActive(false);

        if (PlayerPrefs.GetInt("l14") == 1)
            level15.SetActive(false);

        if (PlayerPrefs.GetInt("l15") == 1)
            level16.SetActive(false);

        if (PlayerPrefs.GetInt("l16") == 1)
            level17.SetActive(false);

        if (PlayerPrefs.GetInt("l17") == 1)
            level18.SetActive(false);

        if (PlayerPrefs.GetInt("l18") == 1)
            level19.SetActive(false);

        if (PlayerPrefs.GetInt("l19") == 1)
            level20.SetActive(false);

        if (PlayerPrefs.GetInt("l20") == 1)
            level21.SetActive(false);

        if (PlayerPrefs.GetInt("l21") == 1)
            level22.SetActive(false);

        if (PlayerPrefs.GetInt("l22") == 1)
            level23.SetActive(false);

        if (PlayerPrefs.GetInt("l23") == 1)
            level24.SetActive(false);
    }

    public void Level13()
    {
        // Writes the static field on Level, so Play1 in either class sees the same selection.
        Level.levelCounter = 13;
    }

    public void Play1()
    {
        // A value from 1 to 12 left over from the first screen fails this check, so the press does
        // nothing until a level on this screen is chosen.
        if (Level.levelCounter == 13 || Level.levelCounter == 14 || Level.levelCounter == 15 || Level.levelCounter == 16 || 
            Level.levelCounter == 17 || Level.levelCounter == 18 || Level.levelCounter == 19 || Level.levelCounter == 20 || 
            Level.levelCounter == 21 || Level.levelCounter == 22 || Level.levelCounter == 23 || Level.levelCounter == 24)
        {
            levelText.SetActive(false);
            loadingPanel.SetActive(true);
            // The coroutine runs on this component, so it completes only if the object stays
            // active for the two seconds. timeScale was set to 1 in Start.
            StartCoroutine(GamePlay());

        }
    }

    public void Level14()
    {
        Level.levelCounter = 14;
    }

    public void Level15()
    {
        Level.levelCounter = 15;
    }

    public void Level16()
    {
        Level.levelCounter = 16;
    }

    public void Level17()
    {
        Level.levelCounter = 17;
    }

    public void Level18()
    {
        Level.levelCounter = 18;
    }

    public void Level19()
    {
        Level.levelCounter = 19;
    }

    public void Level20()
    {
        Level.levelCounter = 20;
    }

    public void Level21()
    {
        Level.levelCounter = 21;
    }

    public void Level22()
    {
        Level.levelCounter = 22;
    }

    public void Level23()
    {
        Level.levelCounter = 23;
    }

    public void Level24()
    {
        Level.levelCounter = 24;
    }

    public void InstructionBack()
    {
        // Reverses the instruction view: hides that panel and brings back the level panel, the
        // back button and the levelText object that Play1 hides.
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
        Application.LoadLevel("Store");
    }

    IEnumerator GamePlay()
    {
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
