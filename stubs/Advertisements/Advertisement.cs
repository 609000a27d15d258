// Stand-in for Unity Ads' Advertisement: "shows" an ad by reporting the result a test set (default: a finished view).
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool ready = true;
        private static ShowResult result = ShowResult.Finished;
        private static readonly List<string> shown = new List<string>();

        /// <summary>Placements shown so far, in order.</summary>
        public static IList<string> ShownPlacements
        {
            get { return shown.AsReadOnly(); }
        }

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult outcome = ShowResult.Failed;
            if (ready)
            {
                shown.Add(placementId);
                outcome = result;
            }
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(outcome);
            }
        }

        /// <summary>Test hook: whether an ad is ready to show.</summary>
        public static void SetReady(bool isReady)
        {
            ready = isReady;
        }

        /// <summary>Test hook: how every shown ad ends.</summary>
        public static void SetResult(ShowResult showResult)
        {
            result = showResult;
        }

        public static void Reset()
        {
            ready = true;
            result = ShowResult.Finished;
            shown.Clear();
        }
    }
}
