/*
 * Drives the game through the Play host, which returns a log for each command. It checks ad setup,
 * ad buttons and in-app purchases against that log and against PlayerPrefs. One test starts twice
 * and passes the string from its first Play.Start into the second, so saved prefs carry over; the
 * others start fresh. Remote settings come from a temporary file named by an environment variable,
 * and paid purchases are switched on through a static flag on UnityPurchasing, so both are reset
 * in finally blocks to keep them from reaching other tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// Prefix of every banner line the log is checked against; each assertion appends the unit
    /// number.
    /// </summary>
    const string Banner = "AdMob banner ca-app-pub-0000000000000000/";

    [Fact]
    public void AdIdsComeFromTheInspectorThenFromNewerRemoteSettings()
    {
        string remote = Path.GetTempFileName();
        try
        {
            // On this first start the inspector values are still in use (game id 0000000, banner
            // 1111111111). The remote values only show up on the next start, after being saved to
            // prefs.
            File.WriteAllLines(remote, new[] { "updateCounter=1", "admobBanner=ca-app-pub-0000000000000000/4444444444", "unityId=1111111", "show_banner=1" });
            Environment.SetEnvironmentVariable("REMOTE_SETTINGS_FILE", remote);
            string prefs = Play.Start();
            Assert.Contains("Unity Ads initialised with game id 0000000", Engine.Out.ToString());
            Assert.Contains(Banner + "1111111111 (Banner, Bottom) loaded", Play.Do("frames 1"));
            Assert.Contains(Banner + "1111111111 shown", Play.Do("click ShowBanner"));
            Assert.Contains(Banner + "1111111111 hidden", Play.Do("click HideBanner"));

            // The same counter again: nothing new is saved.
            File.WriteAllLines(remote, new[] { "updateCounter=1", "admobBanner=ca-app-pub-0000000000000000/5555555555" });
            // Second start with the first run's prefs: the values saved last time are now in use,
            // so 4444444444 is loaded and 5555555555 never appears.
            Play.Start(prefs);
            Assert.Contains("Unity Ads initialised with game id 1111111", Engine.Out.ToString());
            Assert.Contains(Banner + "4444444444 (Banner, Bottom) loaded", Play.Do("frames 1"));
            Assert.Equal("ca-app-pub-0000000000000000/4444444444", PlayerPrefs.GetString("admobBanner"));
            Assert.Contains(Banner + "4444444444 destroyed", Play.Do("click ShowBanner"));
        }
        finally
        {
            // Clears the variable and deletes the file even when an assertion fails, so later
            // tests don't see this file.
            Environment.SetEnvironmentVariable("REMOTE_SETTINGS_FILE", null);
            File.Delete(remote);
        }
    }

    [Fact]
    public void TestButtonsShowReadyAdsOnly()
    {
        Play.Start();
        // One frame lets the ads load before any button is clicked.
        Play.Do("frames 1");
        // Each pair is a button and the log line its first click gives. A second click right after
        // logs nothing, since that ad is not ready again.
        foreach (var (button, line) in new[] { ("interadmob", "AdMob interstitial ca-app-pub-0000000000000000/2222222222 shown"),
            ("rewardAdmob", "AdMob rewarded ca-app-pub-0000000000000000/3333333333 shown"),
            ("CallApplovinInt", "AppLovin interstitial (default zone) shown"), ("CallApplovinRew", "AppLovin rewarded interstitial (default zone) shown") })
        {
            Assert.Contains(line, Play.Do("click " + button));
            Assert.Equal("", Play.Do("click " + button));
        }
        Assert.Contains(Banner + "1111111111 shown", Play.Do("click CallBaner"));
        Assert.Contains("Unity Ads placement video shown", Play.Do("click unityAds"));
        Assert.Contains("rewardedVideo shown" + Environment.NewLine + "Ad Finished. Rewarding player...", Play.Do("click unityReard"));
        Assert.Contains("MainMenuStart shown" + Environment.NewLine + "Chartboost interstitial at MainMenuStart cached", Play.Do("click CBinterstitial"));
    }

    [Fact]
    public void PurchaseIsDeclinedAsUnpaidAndABadIndexIsReported()
    {
        Play.Start();
        // Purchases are declined while UnityPurchasing.TestPurchasesPay is false, so buying index
        // 0 fails and neither RemoveAds nor the banner changes.
        string log = Play.Do("frames 1", "click BuyInApp 0", "frames 1");
        Assert.Contains("Purchase of com.studio.barbershop.removeads failed: PaymentDeclined", log);
        Assert.DoesNotContain("destroyed", log);
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
        // Index 9 is past the product list, so the exception is logged and a mail link is opened
        // instead of a purchase.
        log = Play.Do("click BuyInApp 9");
        Assert.Contains("Error: Exception in function not set: Index was outside the bounds of the array.", log);
        Assert.Contains("OpenURL: mailto:", log);
        Assert.Contains("No script in the scene has ProcessPurchase", Play.Do("click ProcessPurchase"));
    }

    [Theory]
    [InlineData(0, "remove Ads", "RemoveAds", 1, false)]
    [InlineData(1, "UnlockALL Ads", "UnlockAll", 1, true)]
    [InlineData(2, "scene1 paid", "Scene1", 100, true)]
    [InlineData(3, "PlayerPref coins wala = 620", "TotalCoins", 620, false)]
    public void PaidPurchaseActsByItsType(int index, string line, string key, int saved, bool reloads)
    {
        // Indexes 0 and 1 also remove ads; the other rows must leave RemoveAds at 0 and the banner
        // alive.
        bool removesAds = index < 2;
        try
        {
            UnityPurchasing.TestPurchasesPay = true;
            Play.Start();
            // Coins are set before buying so the coins row can be checked: 120 before and 620
            // after means the pack adds 500.
            PlayerPrefs.SetInt("TotalCoins", 120);
            Play.Do("frames 1", "scene MainMenu");
            string log = Play.Do("click BuyInApp " + index, "frames 1");
            Assert.Contains(line, log);
            Assert.Equal(saved, PlayerPrefs.GetInt(key));
            Assert.Equal(removesAds, log.Contains(Banner + "1111111111 destroyed"));
            Assert.Equal(removesAds ? 1 : 0, PlayerPrefs.GetInt("RemoveAds"));
            Assert.Equal(reloads, log.Contains("Scene loaded: MainMenu"));
            // With ads removed, the banner and interstitial buttons log nothing at all.
            Assert.Equal(removesAds, Play.Do("click CallBaner", "click interadmob") == "");
        }
        finally
        {
            // The flag is static, so it is put back even on failure; otherwise later purchases
            // would be paid.
            UnityPurchasing.TestPurchasesPay = false;
        }
    }
}
