// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements), written for this project: it
// shows no ad, only prints it. An ad is always ready and is watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string zone)
        {
            return true;
        }

        public static void Show(string zone, ShowOptions options)
        {
            Console.WriteLine("Ad shown: " + zone + " (watched to the end)");
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
