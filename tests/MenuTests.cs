/*
 * Drives the menu, chapter and level-selection scenes end to end with "click", "wait" and "key"
 * commands, then checks which objects are active, which scene is loaded, which OpenURL lines
 * reached the captured console and whether Program.quit was set. Every test starts on the main
 * menu with empty PlayerPrefs and reset static counters, because the Play base constructor
 * restarts the program for each test instance.
 */
using Host;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MainMenuSwitchesPanelsOpensLinksLoadsScenesAndQuits()
    {
        Assert.True(Shown("mainPanel"));
        Assert.False(Shown("exitPanel") || Shown("settingsPanel"));
        Run("click Settings");
        Assert.True(Shown("settingsPanel") && !Shown("mainPanel"));
        // SettingsClose has to bring back mainPanel before Exit can be clicked, so this also
        // checks that closing the settings panel works.
        Run("click SettingsClose", "click Exit");
        Assert.True(Shown("exitPanel") && !Shown("mainPanel") && !Shown("settingsPanel"));
        Run("click No");
        Assert.True(Shown("mainPanel") && !Shown("exitPanel"));

        // Each link button writes an "OpenURL <address>" line to the console, which output
        // captures.
        Run("click PrivacyPolicy", "click RateUs", "click More");
        Assert.Contains("OpenURL http://www.games.example/privacy-policy/", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.specialmilitarycovermission", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Developer", output.ToString());

        Run("click Play");
        Assert.Equal("Scenes", Scene);
        Run("click Back", "click Store");
        Assert.Equal("Store", Scene);
        Run("click Back", "click Exit");
        // Exit only opens the confirmation panel, and quitting waits for Yes.
        Assert.False(Program.quit);
        Run("click Yes");
        Assert.True(Program.quit);
    }

    [Fact]
    public void BackKeyQuitsAfterTheAdIsLoaded()
    {
        // The ad-loaded message is already logged by Program.Start, before any command runs.
        Assert.Contains("StartApp ad loaded", output.ToString());
        // A second passes before Escape is pressed, and quit stays false through that wait.
        Run("wait 1");
        Assert.False(Program.quit);
        Run("key Escape");
        Assert.True(Program.quit);
    }

    [Fact]
    public void ChapterPickerLoadsTheChosenChapter()
    {
        // With no chapter picked yet, Next leaves the Scenes screen loaded.
        Run("click Play", "click Next");
        Assert.Equal("Scenes", Scene);
        Run("click Scene1", "click Next");
        Assert.Equal("LevelSelection", Scene);
        Run("click Back", "click Scene2", "click Next");
        Assert.Equal("LevelSelection1", Scene);
        Run("click Back", "click More", "click RateUs", "click PrivacyPolicy", "click Shop");
        Assert.Equal("Store", Scene);
        // Splitting on "OpenURL" gives one more piece than there are matches, so three logged
        // links give four pieces, minus one makes 3.
        Assert.Equal(3, output.ToString().Split("OpenURL").Length - 1);
        Run("click Back", "click Play", "click Back");
        Assert.Equal("MainMenu", Scene);
    }

    [Theory]
    [InlineData("Scene1", "l1", "level2", "level3", 3, 13)]
    [InlineData("Scene2", "l13", "level14", "level15", 20, 5)]
    public void LevelScreenHidesLocksOfFinishedLevelsAndLoadsThePickAfterTwoSeconds(
        string chapter, string finished, string unlocked, string locked, int level, int otherScreensLevel)
    {
        PlayerPrefs.SetInt(finished, 1);
        Run("click Play", "click " + chapter, "click Next");
        // The unlocked and locked names are lock objects, so a hidden lock means that level is
        // open.
        Assert.False(Shown(unlocked));
        Assert.True(Shown(locked));
        Assert.True(Shown("instructionPanel") && !Shown("levelpanel"));
        Run("click InstructionBack");
        Assert.True(!Shown("instructionPanel") && Shown("levelpanel") && Shown("levelBack") && Shown("levelText"));

        // levelCounter is 0 after the base constructor, so Play1 loads nothing.
        Run("click Play1");                                      // nothing picked
        Level.levelCounter = otherScreensLevel;                   // a pick of the other screen
        Run("click Play1", "wait 3");
        Assert.False(Shown("loadingPanel"));
        Assert.Equal(chapter == "Scene1" ? "LevelSelection" : "LevelSelection1", Scene);

        // The pick loads after two seconds: at 1.9 s only the loading panel is up, and the extra
        // 0.1 s completes the load.
        Run("click Level" + level, "click Play1", "wait 1.9");
        Assert.True(Shown("loadingPanel") && !Shown("levelText"));
        Run("wait 0.1");
        Assert.Equal("GamePlay", Scene);
        Assert.True(Shown("l" + level));
    }

    [Theory]
    [InlineData("Scene1")]
    [InlineData("Scene2")]
    public void LevelScreenLeavesForChaptersAndStoreAndOpensLinks(string chapter)
    {
        Run("click Play", "click " + chapter, "click Next", "click RateUs", "click PrivacyPolicy", "click Back");
        Assert.Equal("Scenes", Scene);
        Run("click Next", "click Shop");
        Assert.Equal("Store", Scene);
        // Only RateUs and PrivacyPolicy open links here, so the count is 2.
        Assert.Equal(2, output.ToString().Split("OpenURL").Length - 1);
    }
}
