// The washing scenes: WashingScene, WashingSceneMen2, WashingSceneMen3 (WashingScene) and WashingSceneGirl1,
// WashingSceneGirl2 (WashingGirl1), with the objects their scripts and the tools' contact scripts use.
using UnityEngine;

public static class WashingScenes
{
    public static void Register()
    {
        Engine.Scenes["WashingScene"] = Boy;
        Engine.Scenes["WashingSceneMen2"] = Boy;
        Engine.Scenes["WashingSceneMen3"] = Boy;
        Engine.Scenes["WashingSceneGirl1"] = Girl;
        Engine.Scenes["WashingSceneGirl2"] = Girl;
    }

    static void Boy()
    {
        var washing = Kit.Obj("WashingScene").Add<WashingScene>();
        washing.SoundsArray = Kit.Sounds("MagicSound");
        washing.taskArray = Kit.Sounds("TaskSound");
        washing.CoinsAre = Kit.Label("CoinsAre");
        washing.Object = Room<ShowerCollider>(8);
    }

    static void Girl()
    {
        var washing = Kit.Obj("WashingGirl1").Add<WashingGirl1>();
        washing.SoundsArray = Kit.Sounds("MagicSound");
        washing.taskArray = Kit.Sounds("TaskSound");
        washing.CoinsAre = Kit.Label("CoinsAre");
        washing.Object = Room<ShowerGirlCollider>(13);
    }

    /// <summary>
    /// What both scripts use: the head's foam, drops and hair, the tray of tools (shampoo, shower, towel, comb,
    /// each at the place its step's tween brings it back to), sounds, particles and labels. Returns the tools.
    /// Only the shampoo can be dragged at first; the later steps' colliders start off, and the comb's step
    /// can't end before combing, as Hair22 starts opaque.
    /// </summary>
    static GameObject[] Room<TShower>(int bubbles) where TShower : MonoBehaviour, new()
    {
        Kit.Camera();
        for (int i = 0; i < bubbles; i++)
            Kit.Patch("Buble" + (i + 1), -3 + i % 5 * 1.5f, 4.5f - i / 5 * 1.5f, "Shampo", alpha: 0);
        for (int i = 0; i < 6; i++)
            Kit.Patch("Drop" + (i + 1), -3 + i * 1.2f, 0, "TowelDrop", alpha: 0, colliderOn: false);
        Kit.Patch("Drop7", 0, -4, "TowelDrop", alpha: 0, colliderOn: false);
        Kit.Patch("Hair1", 3, 1.5f, "Hair1", colliderOn: false);
        Kit.Sprite("Hair2", 3, 1.5f, 0);
        Kit.Sprite("Hair22", 3, 1.5f, 1);
        Kit.Sprite("Hair33", 3, 1.5f, 0);

        var objects = Kit.Obj("Objects");
        var shampo = Kit.Tool<ShampoCollider>("Shampo", -2.51f, -2.14f, "ShampoCollider", objects);
        shampo.Add<BrushDrag>();
        shampo.Add<ScaleBtnEffect>();
        var tools = new[] { shampo,
            Kit.Tool<TShower>("Shower", -0.021f, -2.066f, "ShowerCollider", objects, false),
            Kit.Tool<TowelCollider>("Towel", 2.48f, -2.42f, "TowelCollider", objects, false),
            Kit.Tool<CombCollider>("Comb", 7.22f, -2.52f, "CombCollider", objects, false) };

        Kit.Sprite("Arrow", 0, -3.2f, 0);
        Kit.Anim("ThinkingCutting");
        foreach (var name in new[] { "DragSound", "ShampoSound", "ShowerSound", "TowelSound", "CombSound", "FinalSound" })
            Kit.Sound(name);
        foreach (var name in new[] { "Particle1", "Particle2", "Particle3", "Particle5", "CoinsParticle", "watr" })
            Kit.Particle(name);
        Kit.Button("Next", 2.87f, 7);
        Kit.Button("Home", -3, -4.5f);
        return tools;
    }
}
