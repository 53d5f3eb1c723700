/*
 * Checks the haircut scenes. Cut starts a fresh game, drags the scissors over every patch but the
 * last, asserts the step is not done, then cuts the last patch and asserts that it is. Each test
 * then drives a styling tool or the dryer and asserts the style flag, the coin total and the scene
 * that NextCall or Home loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HairCuttingTests
{
    /// <summary>
    /// Patches("Cut", 1, 3) gives "Cut1 Cut2 Cut3". When to is one below from the range is empty
    /// and so is the result.
    /// </summary>
    static string Patches(string prefix, int from, int to) =>
        string.Join(" ", Enumerable.Range(from, to - from + 1).Select(i => prefix + i));

    static int Coins => PlayerPrefs.GetInt("TotalCoins");

    /// <summary>A fresh game in the scene: one cut short the scissor step goes on, the last cut ends it and readies the next tools.</summary>
    static void Cut(string scene, int cuts)
    {
        Play.Start();
        Assert.DoesNotContain("Cutting Done", Play.Do("scene " + scene, "frames 5", "drag scissor1 " + Patches("Cut", 1, cuts - 1), "frames 5"));
        Assert.Contains("Cutting Done", Play.Do("drag scissor1 Cut" + cuts, "frames 130"));
    }

    [Fact]
    public void BoyCutsStylesForCoinsAndGoesOnToTheDye()
    {
        Cut("HairCuttingMen2", 30);
        Play.Do("drag straightner " + Patches("Straight", 1, 46), "frames 130");
        Assert.True(GameManager.Instance.Straight);
        Assert.InRange(Coins, 20, 29);
        Assert.Contains("Scene loaded: DyeSceneMen2", Play.Do("click NextCall", "frames 1"));
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("scene HairCutting", "click Home", "frames 1"));
    }

    [Theory]
    [InlineData("straightner", "Straight", 46, "Straight", 20, 29)]
    [InlineData("Roller", "Curl", 46, "Curly", 4, 5)]
    [InlineData("Grower", "Grow", 44, "Grow", 4, 5)]
    [InlineData("Trimmer", "Trim", 44, "Trim", 4, 5)]
    public void EachStyleIsDoneAtItsThreshold(string tool, string prefix, int threshold, string flag, int minCoins, int maxCoins)
    {
        Cut("HairCutting", 30);
        Play.Do("drag " + tool + " " + Patches(prefix, 1, threshold - 1), "frames 130");
        // Reflection reads the public fields named after the flag, such as GrowCounter and Grow.
        // With threshold 44 the counter must read 43, and Grow must stay false until Grow44.
        Assert.Equal(threshold - 1, (int)typeof(GameManager).GetField(flag + "Counter").GetValue(GameManager.Instance));
        Assert.False((bool)typeof(GameManager).GetField(flag).GetValue(GameManager.Instance));
        Play.Do("drag " + tool + " " + prefix + threshold, "frames 130");
        Assert.True((bool)typeof(GameManager).GetField(flag).GetValue(GameManager.Instance));
        // Only the straightener is expected to pay 20 to 29 coins here, while the other three
        // styles pay 4 or 5.
        Assert.InRange(Coins, minCoins, maxCoins);
    }

    [Fact]
    public void ReleasingTheTrimmerStopsItsSoundAndHidesTheArrow()
    {
        Cut("HairCutting", 30);
        // A single contact ends the drag, so both checks run right after the release.
        Play.Do("drag Trimmer Trim1");
        Assert.False(GameObject.Find("TrimerSound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void GirlCutsDriesForCoinsAndGoesOnToTheDressUp()
    {
        Cut("HairCuttingGirl2", 50);
        // Eleven blow contacts, one short of twelve, must leave the chair visible and pay nothing.
        // The twelfth, a RightSideBlow, hides it and pays the award.
        Play.Do("drag Dryer" + string.Concat(Enumerable.Repeat(" LeftSideBlow RightSideBlow", 5)) + " LeftSideBlow", "frames 130");
        Assert.True(GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a > 0);
        Assert.Equal(0, Coins);
        Play.Do("drag Dryer RightSideBlow", "frames 130");
        Assert.True(GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a <= 0);
        Assert.InRange(Coins, 20, 29);
        Assert.Contains("Scene loaded: DressUpGirl2", Play.Do("click NextCall", "frames 1"));
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("scene HairCuttingGirl1", "click Home", "frames 1"));
    }
}
