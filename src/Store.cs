/*
 * Sells health upgrades for saved cash and pays cash for finished rewarded ads. Start loads the
 * "Cash" pref into the private balance. Every purchase and ad reward then changes that balance,
 * writes it back to PlayerPrefs and GamePlay.cash, and refreshes the cash label. Each purchase
 * also sets the "Health" flag and adds to a persisted float bonus. It then swaps the main panel
 * for the purchased panel until backPurchasedSuccessfull swaps them back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Store : MonoBehaviour {

    public Text cashText;

    public GameObject mainPanel;
    public GameObject purchasedPanel;

    private int balance;

    /// <summary>
    /// Static mirror of the saved "tempHealthAddition1" pref. Each purchase reloads it from the
    /// pref before adding, so the saved value is the one that accumulates.
    /// </summary>
    public static float tempHealthAddition1;
    public static float tempHealth;

    void Start()
    {
        Time.timeScale = 1;
        purchasedPanel.SetActive(true);
        cashText.text = ""+PlayerPrefs.GetInt("Cash");
        // balance is the working cash for every purchase and is only read from PlayerPrefs here.
        // The text round-trip always parses since it holds an int.
        balance = int.Parse(cashText.text);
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
        // With a balance of 25000, Buy10 leaves 15000 and adds 50 to the bonus. A balance below
        // 10000 changes nothing.
        if (balance >= 10000)
        {
            balance -= 10000;
            GamePlay.cash = balance;
            PlayerPrefs.SetInt("Cash", GamePlay.cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            PlayerPrefs.SetInt("Health", 1);
            purchasedPanel.SetActive(true);
            mainPanel.SetActive(false);
            // The static value is only the fallback for a missing key. With no saved key and the
            // default 0, the result is 50.
            tempHealthAddition1 = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealthAddition1);
            tempHealthAddition1 += 50;
            print(tempHealthAddition1);
            PlayerPrefs.SetFloat("tempHealthAddition1", tempHealthAddition1);
        }
    }

    public void Buy30()
    {
        if (balance >= 30000)
        {
            balance = balance - 30000;
            GamePlay.cash = balance;
            PlayerPrefs.SetInt("Cash", GamePlay.cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            PlayerPrefs.SetInt("Health", 1);
            purchasedPanel.SetActive(true);
            mainPanel.SetActive(false);
            tempHealthAddition1 = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealthAddition1);
            tempHealthAddition1 += 150;
            print(tempHealthAddition1);
            PlayerPrefs.SetFloat("tempHealthAddition1", tempHealthAddition1);
        }
    }

    public void Buy50()
    {
        if (balance >= 50000)
        {
            balance = balance - 50000;
            GamePlay.cash = balance;
            PlayerPrefs.SetInt("Cash", GamePlay.cash);
            cashText.text = "" + PlayerPrefs.GetInt("Cash");
            PlayerPrefs.SetInt("Health", 1);
            purchasedPanel.SetActive(true);
            mainPanel.SetActive(false);
            tempHealthAddition1 = PlayerPrefs.GetFloat("tempHealthAddition1", tempHealthAddition1);
            // For 50000 this adds 500, ten times the Buy10 bonus for five times the price.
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
        option.resultCallback = AdCallbackHandler;

        // If no ad is ready for the zone, nothing is shown and the callback never runs, so no
        // reward is paid.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, option);
        }

    }

    private void AdCallbackHandler(ShowResult result)
    {
        // Only Finished pays 500. Skipped or failed results match no case and leave the balance
        // unchanged.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                balance += 500;
                GamePlay.cash = balance;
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
