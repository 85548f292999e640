// Stand-in for Unity Ads (UnityEngine.Advertisements), the ad service: Initialize makes it ready,
// and Show plays the video at once and reports that it finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId, bool testMode)
        {
            ready = true;
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Advertisement " + placementId + " played");
            options.resultCallback(ShowResult.Finished);
        }
    }
}
