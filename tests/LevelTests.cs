/*
 * Plays single levels of GamePlay through the host's commands, then checks the results in objects,
 * texts, saved values and printed output. Each test sets saved values, calls StartLevel, feeds
 * command lines such as "hit", "click" and "wait" to Run, and finds objects by name with Obj and
 * Shown. Every command is followed by at least one frame, so what the scripts do in Update is
 * visible before the next assert.
 */
using CoverShooter;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// Looked up on each use, so after a scene reload it returns the new player's health.
    /// </summary>
    private static CharacterHealth PlayerHealth
    {
        get { return Obj("player").GetComponent<CharacterHealth>(); }
    }

    [Fact]
    public void SetUpPlacesThePlayerShowsTheLevelAndAddsBoughtHealth()
    {
        // The saved values are set before StartLevel, so the level's first frame reads them.
        PlayerPrefs.SetInt("Cash", 1200);
        PlayerPrefs.SetInt("Heart", 3);
        PlayerPrefs.SetInt("Health", 1);
        PlayerPrefs.SetFloat("tempHealthAddition1", 150);
        PlayerPrefs.SetInt("c2", 1);
        StartLevel(8);

        var player = Obj("player").transform;
        Assert.Equal(19.739f, player.position.x);
        Assert.Equal(-7.339f, player.position.z);
        // Euler angles are kept in 0–360, so a small negative turn reads just under 360; float
        // rounding is why the check uses three decimals.
        Assert.Equal(359.248f, player.rotation.eulerAngles.y, 3);
        // Level 8 has nine enemies in the host's enemy table.
        Assert.Equal("/9", Obj("totalEnemyText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Shown("l8") && Shown("environment8"));
        Assert.False(Shown("l7") || Shown("environment9"));
        Assert.Equal("skyNight", RenderSettings.skybox.name);
        Assert.Equal("eight", Obj("planeMat").GetComponent<MeshRenderer>().material.name);
        Assert.Equal("1200", Text("cashText"));
        Assert.Equal("3", Text("heartText"));
        Assert.Equal(400, PlayerHealth.Health);
        Assert.Equal(400, PlayerHealth.MaxHealth);
    }

    [Fact]
    public void ShotEnemiesGoFiveSecondsLaterAndTheLastOneWinsTheLevel()
    {
        PlayerPrefs.SetInt("Cash", 1200);
        StartLevel(1);
        // Each hit runs one frame, so after "wait 4.8" about 4.9 seconds have passed since the
        // first hit, short of five. The two 100 hits kill their enemies and the 60 hit does not.
        // The next 0.3 seconds pass the delay, leaving one enemy.
        Run("hit l1_enemy1 100", "hit l1_enemy2 60", "hit l1_enemy3 100", "wait 4.8");
        Assert.Equal("3", Text("remainingEnemyText"));
        Run("wait 0.3");
        Assert.Equal("1", Text("remainingEnemyText"));
        Assert.False(Shown("completePanel"));

        // 40 more brings enemy2's damage to 100, and six seconds outlast its removal delay.
        Run("hit l1_enemy2 40", "wait 6");
        Assert.True(Shown("completePanel"));
        Assert.False(Shown("failPanel") || Shown("remaininigEnemy") || Shown("cashDisplay"));
        // Winning adds 5000 to the 1200 cash.
        Assert.Equal(6200, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(2, PlayerPrefs.GetInt("Heart"));
        Assert.Equal(1, PlayerPrefs.GetInt("l1"));

        Run("click Next", "click Scene1", "click Next");
        Assert.False(Shown("level2"));
        Assert.Equal(6200, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void PlayerAtZeroWithEnemiesLeftLosesTheLevel()
    {
        StartLevel(2);
        // Together the two hits reach 100, the player's full health.
        Run("hit player 60");
        Assert.False(Shown("failPanel"));
        Run("hit player 40");
        Assert.True(Shown("failPanel") && !Shown("completePanel"));
        // A time scale near zero makes deltaTime near zero, so the scene stands still.
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal(0, PlayerPrefs.GetInt("l2"));
    }

    [Fact]
    public void HitsScaleTheHealthBarAndDeathComesOnTheHitAfterZero()
    {
        StartLevel(1);
        PlayerHealth.Health = 80;
        Run("hit player 30");
        Assert.Equal(50, PlayerHealth.Health);
        Assert.Equal(0.5f, Obj("S_Health").transform.localScale.x, 3);
        PlayerHealth.Regeneration = 10;                              // no revival from zero
        Run("hit player 50");
        Assert.Equal(0, Obj("S_Health").transform.localScale.x);
        Assert.Equal(1, Obj("S_Health").transform.localScale.y);   // at zero, not yet dead
        Run("hit player 10");
        Assert.Equal(0, Obj("S_Health").transform.localScale.y);   // OnDead
        Assert.Equal(0, PlayerHealth.Health);
    }

    [Fact]
    public void InLevelMenuPausesResumesReplaysAndGoesHomeAfterAnAd()
    {
        StartLevel(3);
        Run("click Pause");
        Assert.True(Shown("pausePanel") && !Shown("player") && !Shown("cashDisplay"));
        Assert.False(Obj("mainCamera").GetComponent<ThirdPersonCamera>().enabled);
        Assert.True(Time.timeScale < 0.001f);
        Run("click Resume");
        Assert.True(!Shown("pausePanel") && Shown("player") && Shown("cashDisplay"));
        Assert.True(Obj("mainCamera").GetComponent<ThirdPersonCamera>().enabled);
        Assert.Equal(1, Time.timeScale);

        // Replay reloads GamePlay, so the builder makes every object again and the enemy that was
        // hit is back at 100.
        Run("click Rateus", "click More", "hit l3_enemy1 100", "click Replay");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.sampledev.specialmilitarycovermission", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer", output.ToString());
        Assert.Equal("GamePlay", Scene);
        Assert.True(Shown("l3"));
        Assert.Equal(100, Obj("l3_enemy1").GetComponent<CharacterHealth>().Health);

        Run("click Home");
        Assert.Contains("Ad shown: levelcomplete", output.ToString());
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void HeartShopTurnsCashIntoHeartsAndHeartsIntoHealth()
    {
        PlayerPrefs.SetInt("Cash", 10);
        StartLevel(1);
        Assert.True(Shown("purchase_Health_btn"));
        Run("click PurchaseHealth");
        Assert.True(Shown("purchasePanel") && Shown("healthPurchasePanel") && !Shown("player"));
        // Buying takes 1 of the 10 cash and adds 1 heart.
        Run("click Buy10");
        Assert.Equal(9, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("Heart"));
        Assert.True(Shown("purchassedSuccessfulPanel") && !Shown("healthPurchasePanel"));
        Run("click BackPurchaseHealth");
        Assert.True(!Shown("purchasePanel") && Shown("player") && !Shown("purchase_Health_btn"));

        Run("hit player 30", "click HealthRefill");
        Assert.Equal(100, PlayerHealth.Health);                    // 70 + 50, held at MaxHealth
        // The refill uses up the one heart.
        Assert.Equal(0, PlayerPrefs.GetInt("Heart"));
        Assert.True(Shown("purchase_Health_btn"));
    }

    [Fact]
    public void HeartShopGivesNothingWithoutCashOrHearts()
    {
        // With nothing saved, cash and hearts both read as 0.
        StartLevel(1);
        Run("hit player 30", "click HealthRefill");
        Assert.Equal(70, PlayerHealth.Health);
        Run("click PurchaseHealth", "click Buy10");
        Assert.True(Shown("purchasedFailPanel") && !Shown("healthPurchasePanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("Heart"));
        Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void PistolCyclesTheWeaponAndTheModelsFollow()
    {
        StartLevel(1);
        var motor = Obj("player").GetComponent<CharacterMotor>();
        Assert.True(Shown("clip1") && !Shown("clip"));
        Obj("player").GetComponent<Animator>().SetBool("IsReloading", true);
        // One frame is enough for the reload flag to swap which clip model shows.
        Run("wait 0.1");
        Assert.True(Shown("clip") && !Shown("clip1"));

        // Each click moves the weapon one step, 0 to 1 to 2 and back to 0; CharacterMotor copies
        // the request in its Update, so the click's own frame already shows it.
        Run("click Pistol");
        Assert.Equal(1, motor.CurrentWeapon);
        Assert.True(Shown("ak47Gun1") && Shown("ak47Gun2"));
        // The extra wait gives the models a frame to follow the change.
        Run("click Pistol", "wait 0.1");
        Assert.Equal(2, motor.CurrentWeapon);
        Assert.True(Shown("ak47Gun2") && !Shown("ak47Gun1"));
        Run("click Pistol");
        Assert.Equal(0, motor.CurrentWeapon);
    }

    [Fact]
    public void TimerCountsDownOneStepASecond()
    {
        StartLevel(1);
        Run("wait 1");
        // The display starts at 00:45, so one second gives 00:44 and ten seconds in all give
        // 00:35.
        Assert.Equal("00:44", Text("TimeDisplay"));
        Run("wait 9");
        Assert.Equal("00:35", Text("TimeDisplay"));
        // 46 seconds in all would go past zero, so the display stops at 00:00.
        Run("wait 36");
        Assert.Equal("00:00", Text("TimeDisplay"));
    }

    private static string Text(string name)
    {
        return Obj(name).GetComponent<UnityEngine.UI.Text>().text;
    }
}
