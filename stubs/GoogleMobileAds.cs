// Stand-in for the Google Mobile Ads (AdMob) Unity plugin, namespace GoogleMobileAds.Api: no network, one log line per action.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        private readonly string name;

        private AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InitializationStatus
    {
    }

    public static class MobileAds
    {
        internal static bool initialized;

        public static void Initialize(Action<InitializationStatus> initCompleteAction)
        {
            initialized = true;
            Debug.Log("AdMob SDK initialised");
            // The callback runs at once, inside Initialize, while the plugin calls it only when
            // initialisation completes.
            if (initCompleteAction != null)
                initCompleteAction(new InitializationStatus());
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdSize size;
        private readonly AdPosition position;
        private bool destroyed;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("AdMob banner " + adUnitId + " (" + size + ", " + position + ") loaded");
        }

        public void Show()
        {
            Debug.Log("AdMob banner " + adUnitId + (destroyed ? " is destroyed, not shown" : " shown"));
        }

        public void Hide()
        {
            Debug.Log("AdMob banner " + adUnitId + (destroyed ? " is destroyed, not hidden" : " hidden"));
        }

        public void Destroy()
        {
            destroyed = true;
            Debug.Log("AdMob banner " + adUnitId + " destroyed");
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        public InterstitialAd(string adUnitId) : base("interstitial", adUnitId) { }
    }

    public class RewardedAd : FullScreenAd
    {
        public RewardedAd(string adUnitId) : base("rewarded", adUnitId) { }
    }

    /// <summary>What the interstitial and the rewarded ad share: ready once loaded and the SDK initialised; a show uses it up.</summary>
    public abstract class FullScreenAd
    {
        private readonly string kind, adUnitId;
        private bool loaded;

        protected FullScreenAd(string kind, string adUnitId)
        {
            this.kind = kind;
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Loading succeeds at once and raises no events, whereas the plugin loads over the
            // network and raises load events and the rewarded ad's reward event. This stub never
            // reports a reward.
            loaded = true;
            Debug.Log("AdMob " + kind + " " + adUnitId + " loaded");
        }

        public bool IsLoaded()
        {
            return MobileAds.initialized && loaded;
        }

        public void Show()
        {
            Debug.Log("AdMob " + kind + " " + adUnitId + (IsLoaded() ? " shown" : " not ready, not shown"));
            loaded = false;
        }
    }
}
