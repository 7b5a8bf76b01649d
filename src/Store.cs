using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Shop that spends saved Cash on a persistent health bonus stored under "tempHealthAddition1".
/// </summary>
public class Store : MonoBehaviour {

    public Text cashText;

    public GameObject mainPanel;
    public GameObject purchasedPanel;

    private int temp;

    public static float tempHealthAddition1;
    public static float tempHealth;

    void Start()
    {
        Time.timeScale = 1;
        purchasedPanel.SetActive(true);
        cashText.text = ""+PlayerPrefs.GetInt("Cash");
        // temp is the working balance for every purchase and is only read from PlayerPrefs here.
        // The text round-trip always parses since it holds an int.
        temp = int.Parse(cashText.text);
    }

    void Update()
    {
    }

    public void Back()
    {
        Application.LoadLevel("MainMenu");
    }

    public void Buy10()
    {
        // Example: with 40000 cash, Buy30 leaves 10000 and raises a saved bonus of 50 to 200.
        if (temp >= 10000)
        {
            temp -= 10000;
            GamePlay.cash = temp;
            PlayerPrefs.SetInt("Cash", GamePlay.cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            PlayerPrefs.SetInt("Health", 1);
            purchasedPanel.SetActive(true);
            mainPanel.SetActive(false);
            // The saved value wins, and the static field is only the fallback when the key is
            // missing.
            tempHealthAddition1 = ((float)PlayerPrefs.GetFloat("tempHealthAddition1", tempHealthAddition1));
            tempHealthAddition1 += 50;
            print(tempHealthAddition1);
            PlayerPrefs.SetFloat("tempHealthAddition1", tempHealthAddition1);
        }
    }

    public void Buy30()
    {
        if (temp >= 30000)
        {
            temp = temp - 30000;
            GamePlay.cash = temp;
            PlayerPrefs.SetInt("Cash", GamePlay.cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            PlayerPrefs.SetInt("Health", 1);
            purchasedPanel.SetActive(true);
            mainPanel.SetActive(false);
            tempHealthAddition1 = ((float)PlayerPrefs.GetFloat("tempHealthAddition1", tempHealthAddition1));
            tempHealthAddition1 += 150;
            print(tempHealthAddition1);
            PlayerPrefs.SetFloat("tempHealthAddition1", tempHealthAddition1);
        }
    }

    public void Buy50()
    {
        if (temp >= 50000)
        {
            temp = temp - 50000;
            GamePlay.cash = temp;
            PlayerPrefs.SetInt("Cash", GamePlay.cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            PlayerPrefs.SetInt("Health", 1);
            purchasedPanel.SetActive(true);
            mainPanel.SetActive(false);
            tempHealthAddition1 = ((float)PlayerPrefs.GetFloat("tempHealthAddition1", tempHealthAddition1));
            tempHealthAddition1 += 500;
            print(tempHealthAddition1);
            PlayerPrefs.SetFloat("tempHealthAddition1", tempHealthAddition1);
        }
    }

    public void backPurchasedSuccessfull()
    {
        purchasedPanel.SetActive(false);
        mainPanel.SetActive(true);
    }

    public void ShowAd(string zone = "rewardedVideoZone ")
    {
        ShowOptions option = new ShowOptions();
        option.resultCallback = AdCallbackhanler;

        // If no ad is ready, nothing is shown and no reward callback runs.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, option);
        }

    }

    private void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            // Only a finished view pays 500, while skipped or failed results give nothing.
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                temp += 500;
                GamePlay.cash = temp;
                PlayerPrefs.SetInt("Cash", GamePlay.cash);
                cashText.text = "" + PlayerPrefs.GetInt("Cash");
                break;

        }
    }

    public void More()
    {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
    }
}
