// The scenes DyeScene, DyeSceneMen2, DyeSceneMen3 (DyeScene) and ShavingScene, ShavingSceneMen2,
// ShavingSceneMen4 (ShavingScene), with the objects their scripts use.
using UnityEngine;

public static class DyeShavingScenes
{
    public static void Register()
    {
        Engine.Scenes["DyeScene"] = Dye;
        Engine.Scenes["DyeSceneMen2"] = Dye;
        Engine.Scenes["DyeSceneMen3"] = Dye;
        Engine.Scenes["ShavingScene"] = Shaving;
        Engine.Scenes["ShavingSceneMen2"] = Shaving;
        Engine.Scenes["ShavingSceneMen4"] = Shaving;
    }

    /// <summary>A hair sprite that Start switches on for the chosen style.</summary>
    static GameObject Hair(string name, float x, float y)
    {
        var hair = Kit.Sprite(name, x, y);
        hair.SetActive(false);
        return hair;
    }

    /// <summary>A switched-off mask holding count "Mask" patches Mask1..MaskN.</summary>
    static GameObject Mask(string name, float x, float y, int count)
    {
        var mask = Kit.Obj(name, x, y);
        Kit.Patches("Mask", count, 0, 0, "Mask", mask, mask: true);
        mask.SetActive(false);
        return mask;
    }

    /// <summary>The objects both scenes look up by name.</summary>
    static void Common()
    {
        Kit.Camera();
        Kit.Anim("ThinkingCloud");
        Kit.Sprite("Arrow", 0, 0, 0);
        Kit.Sound("DragSound");
        Kit.Particle("Particle2");
        Kit.Particle("CoinsParticle");
        Kit.Button("Next", 2.87f, 8);
    }

    static void Dye()
    {
        Common();
        var dye = Kit.Obj("DyeScene").Add<DyeScene>();
        dye.SoundsArray = Kit.Sounds("MagicSound");
        dye.taskArray = Kit.Sounds("TaskSound");
        dye.CoinsAre = Kit.Label("CoinsText");
        var card = Kit.Sprite("card", 0, -8);
        dye.colors = new tk2dButton[7];
        for (int i = 0; i < 7; i++) dye.colors[i] = Kit.Sprite("Color" + (i + 1), i - 3, 0, 1, card).Add<tk2dButton>();
        Kit.Sprite("BowlLayer", -2.5f, -4, 0);
        dye.Brush = Kit.Tool<BrushCollider>("Brush", -2.5f, -2.5f, "BrushCollider");
        Kit.Anim("BrushAnim");
        Kit.Sound("BrushSound");
        Kit.Particle("Particle1");

        // The four style groups, 20 apart: hair and mask with the patches the brush must colour.
        dye.StraightHair = Hair("StraightHair", 10, 0);
        dye.StrightMask = Mask("StrightMask", 10, 0, 46);
        dye.CurlyHair = Hair("CurlyHair", 30, 0);
        dye.CurlMask = Mask("CurlMask", 30, 0, 46);
        dye.GrowHair = Hair("GrowHair", 50, 0);
        dye.GrowMask = Mask("GrowMask", 50, 0, 42);
        dye.TrimHair = Hair("TrimHair", 70, 0);
        dye.TrimMask = Mask("TrimMask", 70, 0, 42);

        Kit.Tool<DyeShowerCollider>("Shower2", .69f, -2.53f, "DyeShowerCollider");
        Kit.Particle("watr");
        Kit.Sound("ShowerSound");
        for (int i = 1; i < 7; i++) Kit.Patch("Drop" + i, -3.75f + (i - 1) * 1.5f, 2, "TowelDrop", alpha: 0, colliderOn: false);

        Kit.Tool<DryerCollider>("Dryer", 2.46f, -2.41f, "DryerCollider");
        Kit.Sound("DryerSound");
        Kit.Particle("Smoke");
        Kit.Patch("LeftSideBlow", -2, .5f, "LeftBlow", colliderOn: false);
        Kit.Patch("RightSideBlow", 2, .5f, "RightBlow", colliderOn: false);
        Kit.Sprite("chair2", 0, -4);
        dye.GreyHair = Kit.Sprite("GreyHair", 0, 4);
        dye.BlowerAnim = Kit.Anim("BlowerAnim").gameObject;
        Kit.Sound("FinalSound");
        Kit.Particle("Particle5");
    }

    static void Shaving()
    {
        Common();
        var shaving = Kit.Obj("ShavingScene").Add<ShavingScene>();
        shaving.SoundsArray = Kit.Sounds("MagicSound");
        shaving.taskArray = Kit.Sounds("TaskSound");
        shaving.CoinsAre = Kit.Label("CoinsText");
        shaving.StraightHair = Hair("StraightHair", -3, -5);
        shaving.CurlyHair = Hair("CurlyHair", -1, -5);
        shaving.GrowHair = Hair("GrowHair", 1, -5);
        shaving.TrimHair = Hair("TrimHair", 3, -5);
        Kit.Sprite("Smile", 0, -1, 0);
        Kit.Tool<ShavingCollider>("Trimmer2", 2.5f, -3, "TrimCollider").Add<ScaleBtnEffect>();
        Kit.Sound("TrimerSound");
        Kit.Particle("HairParticle2");
        shaving.TrimMask = Kit.Obj("TrimMask", -7, 4);
        Kit.Patches("Mask", 21, 0, 0, "Mask", shaving.TrimMask, mask: true);
    }
}
