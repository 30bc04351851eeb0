// Stand-in for Unity Ads (UnityEngine.Advertisements): no video is played; Show reports its
// result at once (Finished unless a test has set AdsStandIn.NextResult).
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
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId)
        {
            return AdsStandIn.Ready;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = AdsStandIn.Ready ? AdsStandIn.NextResult : ShowResult.Failed;
            AdsStandIn.NextResult = ShowResult.Finished;
            showOptions?.resultCallback?.Invoke(result);
        }
    }

    // Test hooks, for tests only: nothing in the game, host or settings sets them.
    public static class AdsStandIn
    {
        // What IsReady answers; stays as set.
        public static bool Ready = true;

        // The result of the next Show only; goes back to Finished after it.
        public static ShowResult NextResult = ShowResult.Finished;
    }
}
