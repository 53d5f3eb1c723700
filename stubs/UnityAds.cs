// Stand-in for Unity Ads, namespace UnityEngine.Advertisements: no network, one log line per action.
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
        private static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Debug.Log("Unity Ads initialised with game id " + gameId);
        }

        public static bool IsReady()
        {
            return initialized;
        }

        /// <summary>
        /// placementId is ignored: every placement is ready as soon as Initialize has run.
        /// </summary>
        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show()
        {
            Show("video", null);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Unity Ads placement " + placementId + (initialized ? " shown" : " not ready, not shown"));
            if (showOptions != null && showOptions.resultCallback != null)
                showOptions.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
