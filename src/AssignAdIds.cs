/*
 * Loads ad network ids, banner settings and ad sequence values into a singleton that survives
 * scene loads, with values saved in PlayerPrefs taking priority over inspector defaults. It then
 * copies newer RemoteSettings values into PlayerPrefs, so remote changes take effect on the next
 * Awake rather than in the current run. The in-app product table is exposed through static fields:
 * InAppCalling reads it to start a purchase by index, and AfterPurchased reads it to apply the
 * reward for an index. Awake, AfterPurchased and BuyInApp catch exceptions and pass the message to
 * GeneralScript's exception email.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class AssignAdIds : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this on each call, so the component that woke most recently is the one
    /// referenced.
    /// </summary>
    public static AssignAdIds instance;
    [Header("Admob Ids")]
    public string admobBanner;
    public string admobInterstial;
    public string admobRewarded;
   

    public AdPosition adsPosition;
    public BannerType bannerType = BannerType.Simple_Banner;
    public ShowBannerEnum showBanner= ShowBannerEnum.showBanner;
    public bool CB_Promotion;

    [Header("Unity Ads")]
    public string unityId;
    [Header("App Lovin")]
    public string LovinID;
    /// <summary>
    /// Static copy of LovinID, assigned in Awake, so other code can read the id without going
    /// through the instance.
    /// </summary>
    public static string _lovinid;

    [Header("Extra Stuff")]
    public string moreGames;
    public string ratesusIOS;
    public string ratesusAndroid;
    public string privacypolicy;
    public string rates_us;
    [Tooltip("This is for cross promotion Ad. It will show on main menu or On any other Panel where you have space to place it. It's link will change according to account.")]
    public string nativeAdsLink;
    [Tooltip("This is for cross promotion on Loading Screen. It's link will change according to account.")]
    public string loadingScreenLink;
    [Header("Text to show with Share Image")]
    [Tooltip("This is Text to share with image. Your text will be properly describe your screenshot And must include rateus link with it.")]
    public string textToShare;
    [Header("Ads Sequence")]
    public int pause_ads_sequence;
	public int menu_ads_sequence;
    public int gameEnd_ads_sequence;
    public int selection_ads_sequence;
    public int rewarded_ads_sequence;
    [Header("Unity InApp Define")]
    public InAppKeys []InAppIds;
    /// <summary>
    /// Static copy of InAppIds, filled in Awake, and null before then. AfterPurchased and BuyInApp
    /// both index into it with the same integer.
    /// </summary>
    public static InAppKeys[] keys;
    public GameObject inAppGameObject;
    public static GameObject inappObj;

    void Awake()
    {
        try
        {
            instance = this;
            adsCounter = 0;
            DontDestroyOnLoad(gameObject);

            // The inspector value is only the fallback for a missing key, for example on first
            // launch. Once a key is saved, the stored value replaces what was set in the
            // inspector.
            admobBanner = PlayerPrefs.GetString("admobBanner", admobBanner);
            admobInterstial = PlayerPrefs.GetString("admobInterstial", admobInterstial);
            admobRewarded = PlayerPrefs.GetString("admobRewarded", admobRewarded);
            // Enums are kept in PlayerPrefs as their underlying int and cast back here.
            showBanner = (ShowBannerEnum)PlayerPrefs.GetInt("show_banner", (int)showBanner);
            bannerType = (BannerType)PlayerPrefs.GetInt("banner_type", (int)bannerType);
            _lovinid = LovinID = PlayerPrefs.GetString("LovinID", LovinID);
            pause_ads_sequence = PlayerPrefs.GetInt("pause_ads_sequence", pause_ads_sequence);
            menu_ads_sequence = PlayerPrefs.GetInt("menu_ads_sequence", menu_ads_sequence);
            gameEnd_ads_sequence = PlayerPrefs.GetInt("gameEnd_ads_sequence", gameEnd_ads_sequence);
            selection_ads_sequence = PlayerPrefs.GetInt("selection_ads_sequence", selection_ads_sequence);
            rewarded_ads_sequence = PlayerPrefs.GetInt("rewarded_ads_sequence", rewarded_ads_sequence);

            // Show_CB defaults to 0, so the inspector value of CB_Promotion is always overwritten,
            // and the promotion is off unless a nonzero value was stored.
            if (PlayerPrefs.GetInt("Show_CB", 0) == 0)
                CB_Promotion = false;
            else
                CB_Promotion = true;

            //Sets the game id from Unity Ads in the inspector
            unityId = PlayerPrefs.GetString("unityId", unityId);
            // This uses the id already in PlayerPrefs. A remotely updated id is written by
            // UpdateAdIds below, so it is only used from the next launch.
            Advertisement.Initialize(unityId);
            // rates_us always takes the Android link here; ratesusIOS is not read in this class.
            rates_us = ratesusAndroid;

            keys = InAppIds;
            inappObj = inAppGameObject;

            // This runs after every field has been loaded, so what it writes to PlayerPrefs does
            // not change the values in use this session.
            UpdateAdIds(); // internal remote setup
        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message, "function not set");
        }
    }
    public void ShowBanner()
    {
        // Does nothing while no banner view exists. When banners are switched off, the view is
        // destroyed instead of being shown.
        if (IntitializeAdmobAds.bannerView != null)
        {
            if (showBanner == ShowBannerEnum.showBanner)
                IntitializeAdmobAds.bannerView.Show();
            else
                IntitializeAdmobAds.bannerView.Destroy();
        }
    }
    public void HideBanner()
    {
        if (IntitializeAdmobAds.bannerView != null)
        {
            if (showBanner == ShowBannerEnum.showBanner)
                IntitializeAdmobAds.bannerView.Hide();
            else
                IntitializeAdmobAds.bannerView.Destroy();
        }
    }
    public static int adsCounter = 0;
    /// <summary>
    /// value is an index into keys, and an out-of-range index throws, which is caught below.
    /// Add_Coins reads a missing TotalCoins as 0. Example: 250 stored coins plus NumberOfCoins 500
    /// saves 750.
    /// </summary>
    public static void AfterPurchased(int value)
    {
        try
        {
            if (keys[value].purchaseType == PurchaseType.Remove_Ads)
            {
                print("remove Ads");
                IntitializeAdmobAds._instance.DestoryBanner();
                PlayerPrefs.SetInt("RemoveAds", 1);

            }
            else if (keys[value].purchaseType == PurchaseType.Unlock_All)
            {
                print("UnlockALL Ads");
                PlayerPrefs.SetInt("RemoveAds", 1);
                PlayerPrefs.SetInt("UnlockAll", 1);
                IntitializeAdmobAds._instance.DestoryBanner();
                // Reloads the active scene by name so it starts over with the flags just saved.
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);

            }

            else if (keys[value].purchaseType == PurchaseType.Scene_Unlock)
            {
                // Marks the level named by levelObjName by storing 100 under that key.
                PlayerPrefs.SetInt(keys[value].levelObjName, 100);
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);

            }
            else if (keys[value].purchaseType == PurchaseType.Add_Coins)
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + keys[value].NumberOfCoins); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

            }

        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message, "function not set");
        }
    }
    void UpdateAdIds()
    {
        // Remote values are copied only when the remote updateCounter is strictly greater than the
        // stored one. Example: remote 3 and stored 2 copies everything and stores 3; on the next
        // launch 3 is not greater than 3, so nothing is copied. Missing remote keys fall back to
        // the current fields, except Show_CB, which falls back to 0.
        int eventCounter = RemoteSettings.GetInt("updateCounter", 0);
        int PlayerPrefseventCounter = PlayerPrefs.GetInt("updateCounter", 0);

        if (eventCounter > PlayerPrefseventCounter)
        {
            PlayerPrefs.SetInt("updateCounter", RemoteSettings.GetInt("updateCounter", 0));
            PlayerPrefs.SetInt("pause_ads_sequence", RemoteSettings.GetInt("pause_ads_sequence", pause_ads_sequence));
            PlayerPrefs.SetInt("menu_ads_sequence", RemoteSettings.GetInt("menu_ads_sequence", menu_ads_sequence));
            PlayerPrefs.SetInt("selection_ads_sequence", RemoteSettings.GetInt("selection_ads_sequence", selection_ads_sequence));
            PlayerPrefs.SetInt("gameEnd_ads_sequence", RemoteSettings.GetInt("gameEnd_ads_sequence", gameEnd_ads_sequence));
            PlayerPrefs.SetInt("rewarded_ads_sequence", RemoteSettings.GetInt("rewarded_ads_sequence", rewarded_ads_sequence));

            PlayerPrefs.SetInt("show_banner", RemoteSettings.GetInt("show_banner", (int)showBanner));
            PlayerPrefs.SetInt("banner_type", RemoteSettings.GetInt("banner_type", (int)bannerType));
            PlayerPrefs.SetInt("Show_CB", RemoteSettings.GetInt("Show_CB", 0));



            PlayerPrefs.SetString("admobBanner", RemoteSettings.GetString("admobBanner", admobBanner));
            PlayerPrefs.SetString("admobInterstial", RemoteSettings.GetString("admobInterstial", admobInterstial));
            PlayerPrefs.SetString("admobRewarded", RemoteSettings.GetString("admobRewarded", admobRewarded));
            PlayerPrefs.SetString("unityId", RemoteSettings.GetString("unityId", unityId));

            PlayerPrefs.SetString("LovinID", RemoteSettings.GetString("LovinID", LovinID));
        }
    }


}

[System.Serializable]
public class InAppKeys {
    public string Id;
    public ProductType productType;
    public PurchaseType purchaseType;
    [DrawIf("purchaseType", PurchaseType.Scene_Unlock, DrawIfAttribute.DisablingType.DontDraw)]
    public string levelObjName;

    [DrawIf("purchaseType", PurchaseType.Add_Coins, DrawIfAttribute.DisablingType.DontDraw)]
    public int NumberOfCoins;
}

public class InAppCalling : MonoBehaviour
{
    void Start()
    {

    }
    /// <summary>
    /// Looks up the product at index value in the shared keys table and hands both its Id and the
    /// index to the unityInAppPurchase component on the shared in-app object.
    /// </summary>
    public void BuyInApp(int value)
    {
        try
        {

            AssignAdIds.inappObj.GetComponent<unityInAppPurchase>().BuyProductID(AssignAdIds.keys[value].Id, value);
        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message, "function not set");
        }
    }
}
