// Stand-in for the AppLovin Unity plugin (global class AppLovin): no network, one log line per action.
using UnityEngine;

public static class AppLovin
{
    private static string sdkKey;
    private static bool initialized;
    private static bool interstitialLoaded;
    private static bool rewardedLoaded;

    public static void SetSdkKey(string key)
    {
        sdkKey = key;
        Debug.Log("AppLovin SDK key " + key + " set");
    }

    public static void InitializeSdk()
    {
        initialized = true;
        Debug.Log("AppLovin SDK initialised with key " + sdkKey);
    }

    public static void PreloadInterstitial()
    {
        interstitialLoaded = true;
        Debug.Log("AppLovin interstitial (default zone) loaded");
    }

    public static void LoadRewardedInterstitial()
    {
        rewardedLoaded = true;
        Debug.Log("AppLovin rewarded interstitial (default zone) loaded");
    }

    /// <summary>
    /// zoneId is ignored here, and a preload takes effect the moment it is asked for, with no
    /// loading over the network.
    /// </summary>
    public static bool HasPreloadedInterstitial(string zoneId)
    {
        return initialized && interstitialLoaded;
    }

    public static void ShowInterstitial()
    {
        Debug.Log("AppLovin interstitial (default zone)" + (HasPreloadedInterstitial(null) ? " shown" : " not ready, not shown"));
        interstitialLoaded = false;
    }

    public static bool IsIncentInterstitialReady(string zoneId)
    {
        return initialized && rewardedLoaded;
    }

    public static void ShowRewardedInterstitial()
    {
        Debug.Log("AppLovin rewarded interstitial (default zone)" + (IsIncentInterstitialReady(null) ? " shown" : " not ready, not shown"));
        rewardedLoaded = false;
    }
}
