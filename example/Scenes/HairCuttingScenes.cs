// The haircut scenes: HairCutting, HairCuttingMen2, HairCuttingMen3 (HairCutting) and HairCuttingGirl1,
// HairCuttingGirl2 (HairCuttingGirl1), with the objects their scripts and collider scripts use.
using UnityEngine;

public static class HairCuttingScenes
{
    public static void Register()
    {
        Engine.Scenes["HairCutting"] = HairCutting;
        Engine.Scenes["HairCuttingMen2"] = HairCutting;
        Engine.Scenes["HairCuttingMen3"] = HairCutting;
        Engine.Scenes["HairCuttingGirl1"] = HairCuttingGirl;
        Engine.Scenes["HairCuttingGirl2"] = HairCuttingGirl;
    }

    /// <summary>
    /// 30 cut patches over the head; the tray "Objects" waits off screen with its tools at the places their
    /// return tweens name, so it slides them in to rest under the chair; the four style groups start hidden,
    /// each in its own corner, away from the tray's path.
    /// </summary>
    static void HairCutting()
    {
        Kit.Camera();
        var cutting = Kit.Obj("HairCutting").Add<HairCutting>();
        cutting.SoundsArray = Kit.Sounds("MagicSound");
        cutting.taskArray = Kit.Sounds("TaskSound");
        cutting.CoinsAre = Kit.Label("CoinsText");
        Scissor(-2.41f, -2.71f);
        cutting.WashedHair = Kit.Sprite("WashedHair");
        cutting.CuttedHair = Kit.Sprite("CuttedHair");
        cutting.CutMask = Kit.Masks("CutMask", "Cut", 30, -6.75f, 9.5f, "Mask", true);

        var tray = Kit.Obj("Objects");
        cutting.Objects = new[]
        {
            Kit.Tool<StraightCollider>("straightner", 4.86f, -2.35f, "StraightCollider", tray),
            Kit.Tool<RollerCollider>("Roller", 6.71f, -1.99f, "RollerCollider", tray),
            Kit.Tool<GrowCollider>("Grower", 8.55f, -2.66f, "GrowCollider", tray),
            Kit.Tool<TrimCollider>("Trimmer", 10.63f, -2.52f, "TrimCollider", tray),
            Kit.Sprite("Tool5", 12.5f, -2.4f, parent: tray),
        };
        cutting.StraightHair = Kit.Sprite("StraightHair").Hidden();
        cutting.StrightMask = Kit.Masks("StrightMask", "Straight", 46, -16, 18, "Mask", false);
        cutting.CurlHair = Kit.Sprite("CurlHair").Hidden();
        cutting.CurlMask = Kit.Masks("CurlMask", "Curl", 46, 2, 18, "Mask", false);
        cutting.GrowHair = Kit.Sprite("GrowHair").Hidden();
        cutting.GrowMask = Kit.Masks("GrowMask", "Grow", 44, -16, -6, "Grow", false);
        cutting.TrimHair = Kit.Sprite("TrimHair").Hidden();
        cutting.TrimMask = Kit.Masks("TrimMask", "Trim", 44, 2, -6, "Mask", false);

        Kit.Sprite("Arrow", 0, 3, 0);
        Kit.Button("Next", 6, 0.5f);
        Kit.Particle("CoinsParticle");
        foreach (var name in new[] { "Particle1", "Particle2", "Particle3", "Particle4", "Smoke", "GrowParticle", "HairParticle2" })
            Kit.Particle(name);
        Kit.Sound("Smoke1");
        Kit.Sound("TrimerSound");
    }

    /// <summary>
    /// 50 cut patches over the head, then the dryer blows on the two sides of it (their colliders switched on
    /// by the script) until chair2 has faded from alpha 1.
    /// </summary>
    static void HairCuttingGirl()
    {
        Kit.Camera();
        var cutting = Kit.Obj("HairCuttingGirl1").Add<HairCuttingGirl1>();
        cutting.SoundsArray = Kit.Sounds("MagicSound");
        cutting.taskArray = Kit.Sounds("TaskSound");
        cutting.CoinsAre = Kit.Label("CoinsText");
        Scissor(-2.5f, -2.57f);
        cutting.WashedHair = Kit.Sprite("WashedHair");
        cutting.CuttedHair = Kit.Sprite("CuttedHair");
        cutting.CutMask = Kit.Masks("CutMask", "Cut", 50, -6.75f, 9.5f, "Mask", true);

        Kit.Sprite("chair2", 0, -1);
        Kit.Patch("LeftSideBlow", -1.5f, 1, "LeftBlow", colliderOn: false);
        Kit.Patch("RightSideBlow", 1.5f, 1, "RightBlow", colliderOn: false);
        Kit.Tool<DryerColliderGirl>("Dryer", 2.46f, -2.41f, "DryerCollider");
        var blower = Kit.Anim("BlowerAnim");
        blower.enabled = false;
        cutting.BlowerAnim = blower.gameObject;
        Kit.Anim("ThinkingCloud");

        Kit.Button("Next", 6, 0.5f);
        Kit.Particle("CoinsParticle");
        foreach (var name in new[] { "Particle1", "Particle3", "Smoke" })
            Kit.Particle(name);
        Kit.Sound("ShowerSound");
        Kit.Sound("DryerSound");
    }

    /// <summary>scissor1 at its resting place, draggable from the start, and what its drag and cuts find.</summary>
    static void Scissor(float x, float y)
    {
        var scissor = Kit.Tool<ScissorCollider>("scissor1", x, y, "ScissorCollider");
        scissor.Add<BrushDrag>();
        Kit.Anim("Scissor", scissor);
        Kit.Anim("ThinkingCutting");
        Kit.Particle("HairParticle");
        Kit.Sound("ScissorSound");
        Kit.Sound("DragSound");
        Kit.Sound("FinalSound");
    }
}
