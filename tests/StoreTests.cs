/*
 * Checks the store's cash-funded health upgrades and its rewarded ad, seeding the Cash key in
 * PlayerPrefs before opening the store.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
    [Fact]
    public void UpgradesSpendCashForALastingHealthBonus()
    {
        PlayerPrefs.SetInt("Cash", 90000);
        Run("click Store");
        Assert.Equal("90000", Obj("cashText").GetComponent<UnityEngine.UI.Text>().text);
        Run("click Buy50");
        Assert.True(Shown("purchasedPanel") && !Shown("mainPanel"));
        Run("click backPurchasedSuccessfull");
        Assert.True(!Shown("purchasedPanel") && Shown("mainPanel"));
        // Buy10 costs 10000, as the ad test shows, so Buy50 and Buy30 take the other 80000 and
        // leave exactly 0, while the three bonuses add up to 700.
        Run("click Buy30", "click Buy10");
        Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
        Assert.Equal("0", Obj("cashText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(700, PlayerPrefs.GetFloat("tempHealthAddition1", 0));

        // With 0 cash, Buy10 buys nothing and the purchase panel stays hidden.
        Run("click backPurchasedSuccessfull", "click Buy10", "click More");
        Assert.True(Shown("mainPanel"));                           // too little cash: nothing bought
        Assert.Equal(700, PlayerPrefs.GetFloat("tempHealthAddition1", 0));
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer", output.ToString());

        Run("click Back");
        Assert.Equal("MainMenu", Scene);
        StartLevel(1);
        // 800 is the saved 700 bonus on top of the player's health in GamePlay, which means a base
        // of 100.
        Assert.Equal(800, Obj("player").GetComponent<CoverShooter.CharacterHealth>().MaxHealth);
    }

    [Fact]
    public void FinishedAdAddsFiveHundredToTheSavedCash()
    {
        // The ad's 500 raises 9700 to 10200, just enough for Buy10's 10000, which leaves 200.
        PlayerPrefs.SetInt("Cash", 9700);
        Run("click Store", "click ShowAd");
        Assert.Contains("Ad shown: rewardedVideoZone ", output.ToString());
        Assert.Equal(10200, PlayerPrefs.GetInt("Cash"));
        Assert.Equal("10200", Obj("cashText").GetComponent<UnityEngine.UI.Text>().text);
        Run("click Buy10");
        Assert.Equal(200, PlayerPrefs.GetInt("Cash"));
    }
}
