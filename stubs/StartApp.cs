// Stand-in for the StartApp ads plug-in (StartApp.StartAppWrapper), written for this project: it
// prints the ad it would load and shows no back ad.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd()
        {
            Console.WriteLine("StartApp ad loaded");
        }

        /// <summary>No back ad is shown, so the answer is always false.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            return false;
        }
    }
}
