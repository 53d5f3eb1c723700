// The persistent ads object of the first scene (Loading): AssignAdIds keeps it in every scene.
// Components in Awake order: GeneralScript first (AssignAdIds reports through it), AssignAdIds before the
// scripts whose Start reads its ids and keys. The ids are placeholders.
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;

public static class AdsObject
{
    public static void Build()
    {
        // The component order below is also their Awake order.
        var ads = Kit.Obj("AdsManager");
        ads.Add<GeneralScript>();
        var ids = ads.Add<AssignAdIds>();
        ids.admobBanner = "ca-app-pub-0000000000000000/1111111111";
        ids.admobInterstial = "ca-app-pub-0000000000000000/2222222222";
        ids.admobRewarded = "ca-app-pub-0000000000000000/3333333333";
        // Bottom, Simple_Banner and showBanner select the bottom position and a simple banner that
        // is shown.
        ids.adsPosition = AdPosition.Bottom;
        ids.bannerType = BannerType.Simple_Banner;
        ids.showBanner = ShowBannerEnum.showBanner;
        ids.unityId = "0000000";
        ids.LovinID = "applovin-sdk-key-0000";
        ids.moreGames = "https://play.google.com/store/apps/developer?id=Studio";
        ids.ratesusIOS = "https://apps.apple.com/app/id0000000000";
        ids.ratesusAndroid = "https://play.google.com/store/apps/details?id=com.studio.barbershop";
        ids.privacypolicy = "https://privacy.studio.example";
        ids.nativeAdsLink = "https://play.google.com/store/apps/developer?id=Studio";
        ids.loadingScreenLink = "https://play.google.com/store/apps/developer?id=Studio";
        ids.textToShare = "My new look at the barber shop: https://play.google.com/store/apps/details?id=com.studio.barbershop";
        // One entry for each PurchaseType: the scene unlock names its level object "Scene1", and
        // only the coin pack is Consumable, adding 500 coins.
        ids.InAppIds = new[]
        {
            new InAppKeys { Id = "com.studio.barbershop.removeads", productType = ProductType.NonConsumable, purchaseType = PurchaseType.Remove_Ads },
            new InAppKeys { Id = "com.studio.barbershop.unlockall", productType = ProductType.NonConsumable, purchaseType = PurchaseType.Unlock_All },
            new InAppKeys { Id = "com.studio.barbershop.scene1", productType = ProductType.NonConsumable, purchaseType = PurchaseType.Scene_Unlock, levelObjName = "Scene1" },
            new InAppKeys { Id = "com.studio.barbershop.coins", productType = ProductType.Consumable, purchaseType = PurchaseType.Add_Coins, NumberOfCoins = 500 },
        };
        // The purchase object points back at this same object.
        ids.inAppGameObject = ads;
        // These come after AssignAdIds, so their Awake runs after the ids above are assigned.
        ads.Add<IntitializeAdmobAds>();
        ads.Add<unityInAppPurchase>();
        ads.Add<InAppCalling>();
        // The test component gets a Text label "ext" created as a child of this object.
        ads.Add<test>().ext = Kit.Label("ext", ads);
    }
}
