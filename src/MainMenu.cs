/*
 * Controls the main menu panels and its exits. Start shows only the main panel, and Settings and
 * Exit swap in their own panels; SettingsClose and No return to the main one. Play and Store load
 * other scenes, Yes quits, and the remaining handlers open external pages.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public GameObject mainPanel;
    public GameObject exitPanel;
    public GameObject settingsPanel;
    public GameObject play;
    public static int playHealth;

    void Start () {
        Time.timeScale = 1;
        // Every panel is set explicitly, so the menu opens in the same state however the scene was
        // left.
        mainPanel.SetActive(true);
        exitPanel.SetActive(false);
        settingsPanel.SetActive(false);
    }

    void Update () {
       
    }

    public void Play()
    {
        Application.LoadLevel("Scenes");
    }

    public void PrivacyPolicy()
    {
        Application.OpenURL("http://www.games.example/privacy-policy/");
    }

    public void RateUs()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.specialmilitarycovermission");
    }

    public void More()
    { 
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

    public void Settings()
    {
        settingsPanel.SetActive(true);
        mainPanel.SetActive(false);
        exitPanel.SetActive(false);
    }

    public void SettingsClose()
    {
        settingsPanel.SetActive(false);
        mainPanel.SetActive(true);
        exitPanel.SetActive(false);
    }

    public void Exit()
    {
        mainPanel.SetActive(false);
        exitPanel.SetActive(true);
    }

    public void Yes()
    {
        // Quits at once; Exit and No provide the confirmation step around it.
        Application.Quit();
    }

    public void No()
    {
        mainPanel.SetActive(true);
        exitPanel.SetActive(false);
    }

    public void Store()
    {
        Application.LoadLevel("Store");
    }
}
