// Stand-in for the Chartboost Unity SDK, namespace ChartboostSDK: no network, one log line per action.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation MainMenuStart = new CBLocation("MainMenuStart");

        private readonly string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        private static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            // Caching completes at once here, while the SDK caches over the network.
            cached.Add(location);
            Debug.Log("Chartboost interstitial at " + location + " cached");
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost interstitial at " + location + (cached.Remove(location) ? " shown" : " not cached, not shown"));
        }
    }
}
