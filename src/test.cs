/*
 * Provides button handlers that show ads from several networks: AdMob through the
 * IntitializeAdmobAds singleton, AppLovin, Unity Ads and Chartboost. Each handler checks that an
 * ad is ready and shows it, and does nothing otherwise. Start pre-caches the Chartboost
 * interstitial that CBinterstitial shows later.
 */
using UnityEngine;

using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class test : MonoBehaviour

{

    public Text ext;

    void Start () {

       Chartboost.cacheInterstitial(CBLocation.MainMenuStart);




    }
    public void interadmob ()
    {
        if (IntitializeAdmobAds._instance.HasAdmobInterstialAvaible())
        {
            IntitializeAdmobAds._instance.ShowAdmobInterstialAd();
        }
    }
    public void rewardAdmob()
    {
        if (IntitializeAdmobAds._instance.HasRewardedAvaiable())
        {
            IntitializeAdmobAds._instance.ShowRewardedAds();
        }
    }
    public void CallBaner()
    {
        IntitializeAdmobAds._instance.ShowBanner();

    }
    public void CallApplovinInt()
    {


        // Passing null checks the default placement.
        if (AppLovin.HasPreloadedInterstitial(null))
        {
            AppLovin.ShowInterstitial();
        }
    }

    public void CallApplovinRew()
    {
        if (AppLovin.IsIncentInterstitialReady(null))
        {
            AppLovin.ShowRewardedInterstitial();
        }
    }
    public void unityAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

        
    }
    public void unityReard()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The callback only logs the result; no reward is granted here.
            var options = new ShowOptions { resultCallback = AdCallbackhanler };
            Advertisement.Show("rewardedVideo", options);
        }
    }
    /// <summary>
    /// Shows the cached ad and then caches the next one, or only caches when none is ready, so a
    /// later tap can show one.
    /// </summary>
    public void CBinterstitial()
    {
        if (Chartboost.hasInterstitial(CBLocation.MainMenuStart))

            {
                Chartboost.showInterstitial(CBLocation.MainMenuStart);
            Chartboost.cacheInterstitial(CBLocation.MainMenuStart);
        }
        else
            {
                Chartboost.cacheInterstitial(CBLocation.MainMenuStart);
            }
     
    }
    /// <summary>
    /// Receives the Unity Ads rewarded-video result and logs which of the three outcomes occurred.
    /// </summary>
    void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
}
