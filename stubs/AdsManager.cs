// Stand-in for the game's ad manager plug-in (AdsManager), written for this project: it prints the
// ad it would show.
using System;

public enum AdsTypeAndDefaultSetting { levelcomplete }

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type)
    {
        Console.WriteLine("Ad shown: " + type);
    }
}
