// Stand-in for the ad service. Ads are not rebuilt: an ad is ready once the service is initialised,
// and showing or hiding one prints it.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;

        public static void Initialize(string p_gameId)
        {
            isInitialized = true;
            Console.WriteLine("[ads] initialised for " + p_gameId);
        }

        public static void Show(string p_placementId)
        {
            Console.WriteLine("[ads] " + (isInitialized ? "showing " : "not ready: ") + p_placementId);
        }

        public static void Hide(string p_placementId)
        {
            Console.WriteLine("[ads] hiding " + p_placementId);
        }
    }
}
