/*
 * Drives the dye and shaving scenes through Play and checks the printed show lines, the
 * PlayerPrefs coin total and the scene each button loads. Each test starts a fresh game with
 * Play.Start. It then sets the haircut style flags with Style before entering a scene, because the
 * expected hair sprites depend on those flags. Drag builds the tool strokes that the scene
 * commands take.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DyeShavingTests
{
    /// <summary>The style flag a haircut leaves set (0 Straight, 1 Curly, 2 Grow, 3 Trim), the others cleared.</summary>
    static void Style(int style)
    {
        var gm = GameManager.Instance;
        // All four flags are written, so a flag left true by an earlier call is cleared, and a
        // style outside 0 to 3 clears every flag.
        gm.Straight = style == 0; gm.Curly = style == 1; gm.Grow = style == 2; gm.Trim = style == 3;
    }

    /// <summary>A drag of the tool over the targets named prefix1..prefixN, repeated.</summary>
    static string Drag(string tool, string prefix, int from, int to, int times = 1) =>
        "drag " + tool + string.Concat(Enumerable.Repeat(string.Concat(Enumerable.Range(from, to - from + 1).Select(i => " " + prefix + i)), times));

    [Fact]
    public void DyeColoursRinsesAndDriesTheHairThenOpensShaving()
    {
        Play.Start();
        Style(0);
        Play.Do("scene DyeScene", "frames 5", "click ColorSelection 3", "frames 70");
        Assert.Contains("sprite=colorbowl/3", Play.Show("BowlLayer"));
        // Drag("Shower2", "Drop", 1, 6, 5) expands to Drop1 to Drop6 repeated five times, thirty
        // contacts in one drag.
        Play.Do(Drag("Brush", "Mask", 1, 46), "frames 70", Drag("Shower2", "Drop", 1, 6, 5), "frames 70");
        Assert.Contains("alpha=1", Play.Show("chair2"));
        Play.Do("drag Dryer" + string.Concat(Enumerable.Repeat(" LeftSideBlow RightSideBlow", 6)), "frames 130");
        Assert.Contains("sprite=StraightHair/3", Play.Show("StraightHair"));
        // The fresh prefs file starts the coins at zero, so the whole award must land between 20
        // and 29.
        Assert.InRange(PlayerPrefs.GetInt("TotalCoins"), 20, 29);
        Assert.Contains("Scene loaded: ShavingScene", Play.Do("click NextCall", "frames 1"));
        // DyeSceneMen3 leads to ShavingSceneMen4, so the target of NextCall depends on the dye
        // scene that is loaded.
        Assert.Contains("Scene loaded: ShavingSceneMen4", Play.Do("scene DyeSceneMen3", "click NextCall", "frames 1"));
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("scene DyeScene", "click Home", "frames 1"));
    }

    [Fact]
    public void DyeBrushIsDoneAtTheStylesThreshold()
    {
        string[] grey = { "StraightHair/Straight", "CurlyHair/curl", "GrowHair/Grow", "TrimColor/Trim" };
        // Straight and Curly need 46 brush strokes and Grow and Trim need 42, indexed by the style
        // passed to Style.
        int[] threshold = { 46, 46, 42, 42 };
        for (int style = 0; style < 4; style++)
        {
            Play.Start();
            Style(style);
            Play.Do("scene DyeScene", "frames 5", "click ColorSelection 1", "frames 70");
            Assert.Contains("sprite=" + grey[style], Play.Show("GreyHair"));
            // Stopping one patch short must not print the done line, and the threshold patch alone
            // must print it. For Grow that means Mask1 to Mask41 first, then Mask42.
            Assert.DoesNotContain("Dye  Done", Play.Do(Drag("Brush", "Mask", 1, threshold[style] - 1), "frames 5"));
            Assert.Contains("Dye  Done", Play.Do(Drag("Brush", "Mask", threshold[style], threshold[style]), "frames 5"));
        }
    }

    [Fact]
    public void ShavingTrimsTwentyOnePatchesThenOpensDressUp()
    {
        Play.Start();
        Style(1);
        // ColorType is set before the scene loads so the test can check that the curly hair
        // appears in colour 5.
        GameManager.Instance.ColorType = 5;
        Play.Do("scene ShavingSceneMen2", "frames 2");
        Assert.Contains("sprite=CurlyHair/5", Play.Show("CurlyHair"));
        Play.Do(Drag("Trimmer2", "Mask", 1, 20), "frames 5");
        Assert.Contains("alpha=0", Play.Show("Smile"));
        // After 20 of the 21 patches the step is still running, yet the trimmer must be back at
        // rotation 0 with its sound stopped once the drag is released.
        Assert.Contains("rot=0 ", Play.Show("Trimmer2"));
        Assert.Contains("AudioSource(stopped)", Play.Show("TrimerSound"));
        Play.Do(Drag("Trimmer2", "Mask", 21, 21), "frames 130");
        Assert.Contains("alpha=1", Play.Show("Smile"));
        Assert.InRange(PlayerPrefs.GetInt("TotalCoins"), 20, 29);
        Assert.Contains("Scene loaded: DressUpMen2", Play.Do("click NextCall", "frames 1"));
        Assert.Contains("Scene loaded: SelectionScene", Play.Do("scene ShavingScene", "click Home", "frames 1"));
    }
}
