// Stand-in for Unity Ads: ready while fill is on; views finish.

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool fill = true;

        public static void Initialize(string gameId, bool testMode) { }

        public static bool IsReady(string placementId = "video") => fill;

        public static void Show(string placementId = "video", ShowOptions showOptions = null)
        {
            Debug.Log("Unity ad shown: " + placementId);
            // Every view reports Finished at once; real views can end Skipped or Failed.
            showOptions?.resultCallback(ShowResult.Finished);
        }
    }
}
