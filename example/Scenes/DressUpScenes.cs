// The dress-up scenes: DressUpMen / DressUpMen2 / DressUpMen3 (DressUpMen) and DressUpGirl1 / DressUpGirl2
// (DressUpGirl), with the objects their scripts use.
using UnityEngine;
using UnityEngine.UI;

public static class DressUpScenes
{
    /// <summary>
    /// Five scene names share two builders, so DressUpMen2 and DressUpMen3 build exactly what
    /// DressUpMen builds.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["DressUpMen"] = DressUpMen;
        Engine.Scenes["DressUpMen2"] = DressUpMen;
        Engine.Scenes["DressUpMen3"] = DressUpMen;
        Engine.Scenes["DressUpGirl1"] = DressUpGirl;
        Engine.Scenes["DressUpGirl2"] = DressUpGirl;
    }

    static void DressUpMen()
    {
        Kit.Camera();
        var dress = Kit.Obj("DressUpMen").Add<DressUpMen>();
        dress.SoundsArray = Kit.Sounds("MagicSound");
        dress.taskArray = Kit.Sounds("TaskSound");
        Kit.Sound("ChooseShirt");
        Kit.Sound("ChooseGlasses");
        // All four hair styles start switched off.
        dress.StraightHair = Kit.Sprite("StraightHair").Hidden();
        dress.CurlyHair = Kit.Sprite("CurlyHair").Hidden();
        dress.GrowHair = Kit.Sprite("GrowHair").Hidden();
        dress.TrimHair = Kit.Sprite("TrimHair").Hidden();
        // Shirts, glasses, hats and smile exist but start fully transparent.
        dress.Shirts = Kit.Sprite("Shirts", alpha: 0);
        dress.Glasses = Kit.Sprite("Glasses", alpha: 0);
        dress.Hats = Kit.Sprite("Hats", alpha: 0);
        dress.Smile = Kit.Sprite("Smile", alpha: 0);
        // With six items, items 4 to 6 are locked, so ShirtsLock gets three buttons.
        dress.DressBar = Bar("DressBar", "Shirt", 6, "ShirtLock", out dress.ShirtsLock);
        // The men's hat bar has seven items, so HatsLock gets four lock buttons.
        dress.HatsBar = Bar("HatsBar", "Hat", 7, "HatLock", out dress.HatsLock);
        dress.GlassBar = Bar("GlassBar", "Glasses", 6, "GlassLock", out dress.GlassLock);
        // Each coin label sits inside its unlock panel, which Kit.Panel creates at scale 0.
        dress.CoinsText1 = Kit.Label("CoinsText1", Kit.Panel("UnlockDressPanel"));
        dress.CoinsText2 = Kit.Label("CoinsText2", Kit.Panel("UnlockHatPanel"));
        dress.CoinsText3 = Kit.Label("CoinsText3", Kit.Panel("UnlockGlassPanel"));
        dress.CoinsAre = Kit.Label("CoinsAre");
        // In this builder, Next is placed at (450, 50.08).
        Shared(450f, 50.08f);
    }

    static void DressUpGirl()
    {
        Kit.Camera();
        var dress = Kit.Obj("DressUpGirl").Add<DressUpGirl>();
        dress.SoundsArray = Kit.Sounds("MagicSound");
        dress.taskArray = Kit.Sounds("TaskSound");
        // Unlike the men's builder, Shirts here starts opaque.
        dress.Shirts = Kit.Sprite("Shirts");
        dress.Glasses = Kit.Sprite("Glasses", alpha: 0);
        dress.Hats = Kit.Sprite("Hats", alpha: 0);
        dress.Smile = Kit.Sprite("Smile", alpha: 0);
        dress.DressBar = Bar("DressBar", "Shirt", 6, "ShirtLock", out dress.ShirtsLock);
        // The girl's hat bar has six items, not seven, so HatsLock gets three buttons.
        dress.HatsBar = Bar("HatsBar", "Hat", 6, "HatLock", out dress.HatsLock);
        dress.GlassBar = Bar("GlassBar", "Glasses", 6, "GlassLock", out dress.GlassLock);
        dress.CoinsText1 = Kit.Label("CoinsText1", Kit.Panel("UnlockDressPanel"));
        dress.CoinsText2 = Kit.Label("CoinsText2", Kit.Panel("UnlockHatPanel"));
        dress.CoinsText3 = Kit.Label("CoinsText3", Kit.Panel("UnlockGlassPanel"));
        dress.CoinsAre = Kit.Label("CoinsAre");
        // Here Next is placed at (5, 0.5) instead.
        Shared(5f, 0.5f);
    }

    /// <summary>
    /// A bar of item buttons prefix1..prefixN; items 4 and up start with their Button off under an enabled lock
    /// button. Only the dress bar shows at first.
    /// </summary>
    static GameObject Bar(string name, string prefix, int count, string lockPrefix, out Button[] locks)
    {
        var bar = Kit.Obj(name);
        // Items 1 to 3 are never locked, so a bar of count items needs count − 3 lock buttons.
        locks = new Button[count - 3];
        for (int i = 1; i <= count; i++)
        {
            // Item i sits at x = 1.5·i inside its bar, so Shirt6 is at x = 9.
            var item = Kit.Button(prefix + i, i * 1.5f, 0, bar);
            if (i < 4) continue;
            item.GetComponent<Button>().enabled = false;
            // Item i's lock is named lockPrefix + (i − 3) and stored at locks[i − 4], so Shirt4
            // gets ShirtLock1 in slot 0; each lock is a child of its item.
            locks[i - 4] = Kit.Button(lockPrefix + (i - 3), parent: item).GetComponent<Button>();
        }
        // The bar's name decides its starting state: DressBar is active, HatsBar and GlassBar
        // start off.
        bar.SetActive(name == "DressBar");
        return bar;
    }

    /// <summary>The objects both scripts find: Next and NextScroll off screen, particles, sounds, NoEnoughCoins.</summary>
    static void Shared(float nextX, float nextY)
    {
        // Only Next takes the caller's position; NextScroll is always placed at (450, −58).
        Kit.Button("Next", nextX, nextY);
        Kit.Button("NextScroll", 450f, -58f);
        foreach (var name in new[] { "Particle1", "Particle2", "Particle3", "Particle5", "CoinsParticle" }) Kit.Particle(name);
        Kit.Sound("FinalSound");
        Kit.Panel("NoEnoughCoins");
    }
}
