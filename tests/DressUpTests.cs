/*
 * Plays the dress-up scenes through the Play host and checks the objects' shown state and the
 * TotalCoins pref. It covers which sprite each item bar puts on the character, how the bars
 * scroll, the one-time coin award and the buying of locked items. The bars come in the order
 * shirts, hats, glasses, and NextScroll moves to the next bar. The last test restarts with the
 * prefs string from its first Play.Start to show that unlocked items stay unlocked.
 */
using UnityEngine;
using Xunit;

public class DressUpTests
{
    /// <summary>
    /// Read anew on each use, so it reflects every purchase and award made since the last check.
    /// </summary>
    static int Coins => PlayerPrefs.GetInt("TotalCoins");

    [Fact]
    public void BoyWearsShirtsHatsAndGlassesOnTheChosenHairAndEarnsCoinsOnce()
    {
        Play.Start();
        // Hair style and colour are set on the shared GameManager before the scene loads, so the
        // scene shows StraightHair/2. Straight is put back even on failure so that other tests
        // start without it.
        GameManager.Instance.Straight = true; GameManager.Instance.ColorType = 2;
        try { Play.Do("scene DressUpMen2", "frames 1"); }
        finally { GameManager.Instance.Straight = false; }
        Assert.Matches("active=True .*sprite=StraightHair/2", Play.Show("StraightHair"));
        Assert.Contains("active=False", Play.Show("CurlyHair"));
        Assert.Contains("alpha=1 sprite=shirts/5", Play.Do("click SelectShirts 5", "show Shirts"));
        // After 75 frames the smile has faded to alpha 0.
        Assert.Contains("alpha=0", Play.Do("frames 75", "show Smile"));
        Assert.Contains("active=True", Play.Do("click NextScroll", "show HatsBar"));
        Assert.Contains("alpha=1 sprite=hats/7", Play.Do("click SelectHats 7", "show Hats"));
        Assert.Contains("active=True", Play.Do("click NextScroll", "show GlassBar"));
        Assert.Contains("active=False", Play.Show("HatsBar"));
        // The first glasses pick, after 61 frames, gives a random award of 20 to 29 coins, and
        // that award is shown in CoinsAre.
        Assert.Contains("sprite=Glasses/3", Play.Do("click SelectGlasses 3", "frames 61", "show Glasses"));
        int award = Coins;
        Assert.InRange(award, 20, 29);
        Assert.Contains("text=" + award, Play.Show("CoinsAre"));
        // A second pick gives nothing more, and NextScroll past the last bar leaves the glasses
        // bar showing.
        Play.Do("click SelectGlasses 1", "frames 61", "click NextScroll");
        Assert.Equal(award, Coins);
        Assert.Contains("active=True", Play.Show("GlassBar"));
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("click NextCall", "frames 1"));
        // Home from the next scene also returns to SelectionScene.
        Play.Do("scene DressUpMen3");
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("click Home", "frames 1"));
    }

    [Fact]
    public void GirlWearsDressesBandsAndNecklacesAndBuysAtTheExactPrice()
    {
        Play.Start();
        Play.Do("scene DressUpGirl2", "frames 1");
        Assert.Contains("sprite=DressGirl/4", Play.Do("click SelectShirts 4", "show Shirts"));
        Assert.Contains("active=True", Play.Do("click NextScroll", "show HatsBar"));
        Assert.Contains("alpha=1 sprite=bands/6", Play.Do("click SelectHats 6", "show Hats"));
        Assert.Contains("active=True", Play.Do("click NextScroll", "show GlassBar"));
        Assert.Contains("alpha=1 sprite=necklace/2", Play.Do("click SelectGlasses 2", "frames 61", "show Glasses"));
        int award = Coins;
        Assert.InRange(award, 20, 29);
        Play.Do("click SelectGlasses 5", "frames 61");
        Assert.Equal(award, Coins);
        // 90 coins is exactly the necklace price: the purchase goes through and leaves 0.
        PlayerPrefs.SetInt("TotalCoins", 90);
        Assert.Contains("text=90", Play.Do("click LockClickNeclace 2", "frames 61", "show CoinsText3"));
        Assert.Contains("scale=(1.00, 1.00, 1.00)", Play.Show("UnlockGlassPanel"));
        Play.Do("click BuyGlass", "frames 31");
        Assert.Equal(0, Coins);
        // Once bought, the necklace slot becomes a Button, its lock object is gone and the unlock
        // panel shrinks to zero.
        Assert.Contains("Button", Play.Show("Glasses5"));
        Assert.Contains("No object GlassLock2", Play.Show("GlassLock2"));
        Assert.Contains("scale=(0.00, 0.00, 0.00)", Play.Show("UnlockGlassPanel"));
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("click NextCall", "frames 1"));
    }

    [Fact]
    public void LockedItemsNeedMoreCoinsThanThePriceAndStayUnlocked()
    {
        string prefs = Play.Start();
        Play.Do("scene DressUpMen", "frames 1");
        Assert.DoesNotContain("Button", Play.Show("Shirt4"));
        PlayerPrefs.SetInt("TotalCoins", 70);
        // The lock's panel shows the current coin count before buying.
        Assert.Contains("text=70", Play.Do("click LockClick 1", "frames 61", "show CoinsText1"));
        // 70 coins is not enough for this shirt: the coins stay at 70 and the warning panel stays
        // at full scale until Cross shrinks it.
        Assert.Contains("Not enough coins", Play.Do("click BuyDress", "frames 31"));
        Assert.Equal(70, Coins);
        Assert.Contains("scale=(1.00, 1.00, 1.00)", Play.Show("NoEnoughCoins"));
        Assert.Contains("scale=(0.00, 0.00, 0.00)", Play.Do("click Cross", "frames 61", "show NoEnoughCoins"));
        PlayerPrefs.SetInt("TotalCoins", 71);
        // With 71 coins the purchase succeeds and leaves 1, so the price is 70 and the shirt check
        // needs strictly more coins than the price.
        Play.Do("click LockClick 1", "frames 61", "click BuyDress", "frames 31");
        Assert.Equal(1, Coins);
        Assert.Contains("Button", Play.Show("Shirt4"));
        Assert.Contains("No object ShirtLock1", Play.Show("ShirtLock1"));
        PlayerPrefs.SetInt("TotalCoins", 500);
        // Clicking the same lock after the shirt is unlocked still reports not enough coins and
        // takes nothing, even with 500 coins.
        Assert.Contains("Not enough coins", Play.Do("click LockClick 1", "click BuyDress", "frames 31"));
        Assert.Equal(500, Coins);
        // Hat 4 costs 130: the coins drop from 500 to 370.
        Play.Do("click NextScroll", "click LockClickHat 4", "click BuyHat", "frames 31");
        Assert.Equal(370, Coins);

        // Restarting with the saved prefs keeps both unlocks, while the untouched Shirt5 stays
        // locked.
        Play.Start(prefs);
        Play.Do("scene DressUpMen", "frames 1");
        Assert.Contains("Button", Play.Show("Shirt4"));
        Assert.DoesNotContain("Button", Play.Show("Shirt5"));
        Assert.Contains("No object ShirtLock1", Play.Show("ShirtLock1"));
        Play.Do("click NextScroll", "frames 1");
        Assert.Contains("Button", Play.Show("Hat7"));
        Assert.Contains("No object HatLock4", Play.Show("HatLock4"));
    }
}
