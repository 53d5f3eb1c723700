// The scenes DyeScene, DyeSceneMen2, DyeSceneMen3 (DyeScene) and ShavingScene, ShavingSceneMen2,
// ShavingSceneMen4 (ShavingScene), with the objects their scripts use.
using UnityEngine;

public static class DyeShavingScenes
{
    public static void Register()
    {
        // Six scene names share two builders, which Common sets up alike.
        Engine.Scenes["DyeScene"] = Dye;
        Engine.Scenes["DyeSceneMen2"] = Dye;
        Engine.Scenes["DyeSceneMen3"] = Dye;
        Engine.Scenes["ShavingScene"] = Shaving;
        Engine.Scenes["ShavingSceneMen2"] = Shaving;
        Engine.Scenes["ShavingSceneMen4"] = Shaving;
    }

    /// <summary>The objects both scenes look up by name.</summary>
    static void Common()
    {
        Kit.Camera();
        Kit.Anim("ThinkingCloud");
        // Arrow starts fully transparent.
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
        // The card is at (0, −8); the seven swatches under it run from local x −3 to 3, so Color1
        // is at −3 and Color7 at 3.
        var card = Kit.Sprite("card", 0, -8);
        dye.colors = new tk2dButton[7];
        for (int i = 0; i < 7; i++) dye.colors[i] = Kit.Sprite("Color" + (i + 1), i - 3, 0, 1, card).Add<tk2dButton>();
        Kit.Sprite("BowlLayer", -2.5f, -4, 0);
        // The Brush tool's BrushCollider contact child starts enabled.
        dye.Brush = Kit.Tool<BrushCollider>("Brush", -2.5f, -2.5f, "BrushCollider");
        Kit.Anim("BrushAnim");
        Kit.Sound("BrushSound");
        Kit.Particle("Particle1");

        // The four style groups, 20 apart: hair and mask with the patches the brush must colour.
        dye.StraightHair = Kit.Sprite("StraightHair", 10, 0).Hidden();
        // 46 patches in rows of ten give five rows, the last holding six; the mask group starts
        // switched off.
        dye.StrightMask = Kit.Masks("StrightMask", "Mask", 46, 10, 0, "Mask", false);
        dye.CurlyHair = Kit.Sprite("CurlyHair", 30, 0).Hidden();
        dye.CurlMask = Kit.Masks("CurlMask", "Mask", 46, 30, 0, "Mask", false);
        dye.GrowHair = Kit.Sprite("GrowHair", 50, 0).Hidden();
        // The grow and trim masks hold 42 patches each, still five rows, with two in the last.
        dye.GrowMask = Kit.Masks("GrowMask", "Mask", 42, 50, 0, "Mask", false);
        dye.TrimHair = Kit.Sprite("TrimHair", 70, 0).Hidden();
        dye.TrimMask = Kit.Masks("TrimMask", "Mask", 42, 70, 0, "Mask", false);

        Kit.Tool<DyeShowerCollider>("Shower2", .69f, -2.53f, "DyeShowerCollider");
        Kit.Particle("watr");
        Kit.Sound("ShowerSound");
        // Drop1 to Drop6 run from x −3.75 to 3.75 in steps of 1.5; they start invisible with their
        // colliders off.
        for (int i = 1; i < 7; i++) Kit.Patch("Drop" + i, -3.75f + (i - 1) * 1.5f, 2, "TowelDrop", alpha: 0, colliderOn: false);

        Kit.Tool<DryerCollider>("Dryer", 2.46f, -2.41f, "DryerCollider");
        Kit.Sound("DryerSound");
        Kit.Particle("Smoke");
        // Both blow patches start with their colliders off.
        Kit.Patch("LeftSideBlow", -2, .5f, "LeftBlow", colliderOn: false);
        Kit.Patch("RightSideBlow", 2, .5f, "RightBlow", colliderOn: false);
        Kit.Sprite("chair2", 0, -4);
        // GreyHair is the one hair sprite visible at the start.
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
        // The four hidden styles sit side by side at x −3, −1, 1 and 3.
        shaving.StraightHair = Kit.Sprite("StraightHair", -3, -5).Hidden();
        shaving.CurlyHair = Kit.Sprite("CurlyHair", -1, -5).Hidden();
        shaving.GrowHair = Kit.Sprite("GrowHair", 1, -5).Hidden();
        shaving.TrimHair = Kit.Sprite("TrimHair", 3, -5).Hidden();
        Kit.Sprite("Smile", 0, -1, 0);
        // ScaleBtnEffect goes on the trimmer itself, not on its TrimCollider child.
        Kit.Tool<ShavingCollider>("Trimmer2", 2.5f, -3, "TrimCollider").Add<ScaleBtnEffect>();
        Kit.Sound("TrimerSound");
        Kit.Particle("HairParticle2");
        // The 21 patches start active from (−7, 4); they make two full rows and a third row
        // holding only Mask21, at (−7, 1).
        shaving.TrimMask = Kit.Masks("TrimMask", "Mask", 21, -7, 4, "Mask", true);
    }
}
