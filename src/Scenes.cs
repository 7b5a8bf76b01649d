/*
 * Picks which level-selection scene to open. Scene1 or Scene2 stores a choice in the static
 * sceneCounter, and Next loads the matching scene. Other handlers go back to the main menu, open
 * the store or open external pages.
 */
using UnityEngine;

public class Scenes : MonoBehaviour {
    public static int sceneCounter;

    void Start()
    {
        Time.timeScale = 1;

    }

    void Update()
    {
    }

    public void Scene1()
    {
        sceneCounter = 1;
    }

    public void Scene2()
    {
        sceneCounter = 2;
    }

    public void Scene3()
    { 
    }

    public void Back()
    {
        Application.LoadLevel("MainMenu");
    }

    public void Next()
    {
        // Any value other than 1 or 2, including the default 0, makes Next do nothing. Scene3
        // leaves the previous choice in place.
        if (sceneCounter == 1)
        {
            Application.LoadLevel("LevelSelection");
        }

        if (sceneCounter == 2)
        {
            Application.LoadLevel("LevelSelection1");
        }
    }

    public void More()
    {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

    public void Shop()
    {
        Application.LoadLevel("Store");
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
