// The numbering matters: AssignAdIds stores ShowBannerEnum and BannerType in PlayerPrefs as ints.
public enum PurchaseType
{
    Remove_Ads,
    Unlock_All,
    Scene_Unlock,
    Add_Coins
}

public enum ShowBannerEnum
{
    showBanner,
    hideBanner
}

public enum BannerType
{
    Simple_Banner,
    Smart_Banner
}
