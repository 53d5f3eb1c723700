/*
 * Walks the washing scenes through their four steps in order: shampoo, shower, towel and comb,
 * each a tool rubbed over its targets. Rub expands one drag into rounds of contacts. Wash plays
 * the full sequence with frame pauses between steps and returns everything printed. The tests
 * check coins, the next scene, tools used out of turn, and the end conditions of the shampoo and
 * towel steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WashingTests
{
    /// <summary>The tool rubbed over each target in turn, the round repeated: one contact per target and round.</summary>
    static string Rub(string tool, int rounds, params string[] targets) =>
        "drag " + tool + string.Concat(Enumerable.Repeat(" " + string.Join(" ", targets), rounds));

    /// <summary>
    /// Bubbles(3) yields Buble1, Buble2 and Buble3. In the same way, Rub("Towel", 2, "Drop1",
    /// "Drop2") gives a drag over Drop1 Drop2 Drop1 Drop2.
    /// </summary>
    static string[] Bubbles(int count) => Enumerable.Range(1, count).Select(i => "Buble" + i).ToArray();
    static readonly string[] Drops = { "Drop1", "Drop2", "Drop3", "Drop4", "Drop5", "Drop6" };

    /// <summary>The four steps as a player rubs them: five strokes per foam patch and per drop, two towel strokes per drop, 19 comb strokes.</summary>
    static string Wash(int bubbles) => Play.Do(Rub("Shampo", 5, Bubbles(bubbles)), "frames 70", Rub("Shower", 5, Drops), "frames 70",
        Rub("Towel", 2, Drops), "frames 100", Rub("Comb", 19, "Hair1", "0,9"), "frames 130");

    static float Alpha(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;

    [Fact]
    public void BoyWashesInTurnEarnsCoinsAndNextOpensHisHaircut()
    {
        Play.Start();
        // Coins are seeded at 100 before the scene loads, so the award must add to them and give
        // 120 to 129. The CoinsAre text must show that same total.
        PlayerPrefs.SetInt("TotalCoins", 100);
        Play.Do("scene WashingSceneMen3", "frames 5");
        string output = Wash(8);
        Assert.DoesNotContain("Exception", output);
        int total = PlayerPrefs.GetInt("TotalCoins");
        Assert.InRange(total, 120, 129);
        Assert.Contains("text=" + total, Play.Show("CoinsAre"));
        Assert.Contains("pos=(2.87, 0.50, 1.00)", Play.Show("Next"));
        Assert.Contains("Scene loaded: HairCuttingMen3", Play.Do("click NextCall", "frames 1"));
        Play.Do("scene WashingScene");
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("click Home", "frames 1"));
    }

    [Fact]
    public void GirlWashesThirteenPatchesEarnsCoinsAndNextOpensHerHaircut()
    {
        Play.Start();
        Play.Do("scene WashingSceneGirl2", "frames 5");
        Assert.DoesNotContain("Exception", Wash(13));
        Assert.InRange(PlayerPrefs.GetInt("TotalCoins"), 20, 29);
        Assert.Equal(0f, Alpha("Hair33"));
        Assert.Contains("Scene loaded: HairCuttingGirl2", Play.Do("click NextCall", "frames 1"));
    }

    [Fact]
    public void ToolWhoseTurnHasNotComeNeitherMovesNorActs()
    {
        Play.Start();
        Play.Do("scene WashingScene", "frames 5");
        // The three tools are shown before and after the drags made out of turn, and identical
        // text means none of them moved.
        string before = Play.Do("show Shower", "show Towel", "show Comb");
        Play.Do("drag Shower Drop1", "drag Towel Drop1", "drag Comb Hair1", "frames 5");
        Assert.Equal(before, Play.Do("show Shower", "show Towel", "show Comb"));
        Assert.Contains("AudioSource(stopped)", Play.Show("DragSound"));
        Assert.Contains("state=ThinkShampo", Play.Show("ThinkingCutting"));
        // Shampoo is still the current step, so the drops and Drop7 must stay clear and Hair1 must
        // keep full alpha.
        Assert.Equal(0f, Alpha("Drop1"));
        Assert.Equal(0f, Alpha("Drop7"));
        Assert.Equal(1f, Alpha("Hair1"));
    }

    [Fact]
    public void ShampooEndsOnlyWhenEveryPatchIsFull()
    {
        Play.Start();
        Play.Do("scene WashingSceneGirl1", "frames 5");
        // Twelve patches get five strokes but Buble13 gets only four, so the step must not end.
        // One more stroke on Buble13 ends it and moves the drag to the shower.
        Play.Do(Rub("Shampo", 5, Bubbles(12)), Rub("Shampo", 4, "Buble13", "0,9"), "frames 70");
        Assert.DoesNotContain("BrushDrag", Play.Show("Shower"));
        Play.Do("drag Shampo Buble13", "frames 70");
        Assert.Contains("BrushDrag", Play.Show("Shower"));
        Assert.DoesNotContain("BrushDrag", Play.Show("Shampo"));
    }

    [Fact]
    public void TowelEndsOnlyWhenTheDropsAreDryAndDrop7Full()
    {
        Play.Start();
        Play.Do("scene WashingScene", "frames 5", Rub("Shampo", 5, Bubbles(8)), "frames 70", Rub("Shower", 5, Drops), "frames 70");
        // Drop7 is pushed below zero alpha so that drying the six drops is not enough. Setting it
        // back to white, alpha 1, lets the comb step start within 100 frames.
        GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, -0.2f);
        Play.Do(Rub("Towel", 2, Drops), "frames 100");
        Assert.All(Drops, drop => Assert.True(Alpha(drop) <= 0));
        Assert.Contains("BrushDrag", Play.Show("Towel"));
        Assert.DoesNotContain("BrushDrag", Play.Show("Comb"));
        GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color = Color.white;
        Play.Do("frames 100");
        Assert.Contains("BrushDrag", Play.Show("Comb"));
        Assert.Contains("pos=(-7.45, 0.00, 1.00)", Play.Show("Objects"));
    }
}
