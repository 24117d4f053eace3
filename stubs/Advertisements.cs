// Stand-in for the engine's ads service (UnityEngine.Advertisements), which is not on this machine:
// ready once initialised; Show plays no video and reports Finished to the callback.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; internal set; }

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static bool IsReady() => isInitialized;

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions options) => options.resultCallback?.Invoke(ShowResult.Finished);
    }
}
