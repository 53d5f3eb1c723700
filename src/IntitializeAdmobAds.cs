/*
 * Sets up the game's ads in Start and lets other scripts show them through the static _instance
 * set in Awake. Unit ids, banner size and position are read from AssignAdIds.instance, which must
 * be set before Start runs. Ads are requested right after AdMob's initialise call, without waiting
 * for its callback, and AppLovin then gets its key and preloads its own ads. The interstitial and
 * rewarded Show methods first check their Has methods, so an ad that is not ready is skipped.
 */
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Loads the AdMob banner, interstitial and rewarded ads with the ids of AssignAdIds, which sits on
/// the same object, and initialises AppLovin. Once "RemoveAds" is 1 there is no banner and no
/// interstitial; rewarded ads stay.
/// </summary>
public class IntitializeAdmobAds : MonoBehaviour
{
    public static IntitializeAdmobAds _instance;
    public static BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardedAd rewardedAd;

    void Awake()
    {
        _instance = this;
    }
    void Start()
    {
        MobileAds.Initialize(status => { });
        if (!AdsRemoved())
        {
            RequestBanner();
            interstitial = new InterstitialAd(AssignAdIds.instance.admobInterstial);
            interstitial.LoadAd(new AdRequest.Builder().Build());
        }
        rewardedAd = new RewardedAd(AssignAdIds.instance.admobRewarded);
        rewardedAd.LoadAd(new AdRequest.Builder().Build());

        AppLovin.SetSdkKey(AssignAdIds._lovinid);
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        AppLovin.LoadRewardedInterstitial();
    }
    bool AdsRemoved()
    {
        return PlayerPrefs.GetInt("RemoveAds", 0) == 1;
    }
    void RequestBanner()
    {
        // Any bannerType other than Smart_Banner gives AdSize.Banner.
        AdSize size = AssignAdIds.instance.bannerType == BannerType.Smart_Banner ? AdSize.SmartBanner : AdSize.Banner;
        bannerView = new BannerView(AssignAdIds.instance.admobBanner, size, AssignAdIds.instance.adsPosition);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }
    public bool HasAdmobInterstialAvaible()
    {
        // RemoveAds is read again here, so an interstitial loaded before ads were removed during
        // this session is not shown.
        return !AdsRemoved() && interstitial != null && interstitial.IsLoaded();
    }
    public void ShowAdmobInterstialAd()
    {
        if (HasAdmobInterstialAvaible())
            interstitial.Show();
    }
    public bool HasRewardedAvaiable()
    {
        return rewardedAd != null && rewardedAd.IsLoaded();
    }
    public void ShowRewardedAds()
    {
        if (HasRewardedAvaiable())
            rewardedAd.Show();
    }
    public void ShowBanner()
    {
        if (AdsRemoved())
            return;
        if (bannerView == null)
            RequestBanner();
        bannerView.Show();
    }
    public void DestoryBanner()
    {
        if (bannerView != null)
            bannerView.Destroy();
        // Nulling the field lets ShowBanner build and load a fresh banner later.
        bannerView = null;
    }
}
