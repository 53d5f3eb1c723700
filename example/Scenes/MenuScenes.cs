// The scenes Loading, MainMenu and SelectionScene, with the objects their scripts use.
using UnityEngine;
using UnityEngine.UI;

public static class MenuScenes
{
    public static void Register()
    {
        // Loading is the scene Host.Start loads first.
        Engine.Scenes["Loading"] = Loading;
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["SelectionScene"] = SelectionScene;
    }

    static void Loading()
    {
        Kit.Camera();
        // The loading script is given a fresh Slider to drive.
        var loading = Kit.Obj("Loading").Add<SOLROVIOLoading>();
        loading.slider = Kit.Obj("Slider").Add<Slider>();
        // The ads object is built only in this scene.
        AdsObject.Build();
    }

    static void MainMenu()
    {
        Kit.Camera();
        var menu = Kit.Obj("MainMenu").Add<MainMenu>();
        // The menu gets six click sounds, one for each random index.
        menu.SoundsArray = Kit.Sounds("ClickSound");
        Kit.Button("Play").Add<ButtonEffect>();
        Kit.Button("RateButton").Add<Scaling>();
        // The privacy, rate-us and exit panels all start at scale 0.
        Kit.Panel("PrivacyPanel");
        // Yes is created inside RateUsPanel, so it scales with that panel.
        Kit.Button("Yes", parent: Kit.Panel("RateUsPanel"));
        Kit.Panel("ExitPanel");
    }

    static void SelectionScene()
    {
        Kit.Camera();
        var selection = Kit.Obj("SelectionScene").Add<SelectionScene>();
        selection.SoundsArray = Kit.Sounds("ClickSound");
        // content is an empty object that the selection script can find by name.
        Kit.Obj("content");
        Kit.Button("Home");
        Kit.Button("LeftArrow", -3, 0).Add<LeftArrowEffect>();
        Kit.Button("UpArrow", 0, -4).Add<MoveUpBtn>();
        Kit.Particle("CongoParticle");
        // These sprites start visible and opaque unless switched off below.
        selection.Pop1 = Kit.Sprite("Pop1");
        selection.Pop2 = Kit.Sprite("Pop2");
        selection.Congo = Kit.Sprite("Congo");
        selection.PurchaseFullPop = Kit.Sprite("PurchaseFullPop");
        selection.PurchaseHalfPop = Kit.Sprite("PurchaseHalfPop");
        selection.RatePanel = Kit.Sprite("RatePanel");
        selection.UnlockAllPanel = Kit.Sprite("UnlockAllPanel");
        selection.UnlockScene1Penel = Kit.Sprite("UnlockScene1Penel");
        selection.UnlockScene2Penel = Kit.Sprite("UnlockScene2Penel");
        // Of the panels, only the three unlock panels start switched off.
        selection.UnlockAllPanel.SetActive(false);
        selection.UnlockScene1Penel.SetActive(false);
        selection.UnlockScene2Penel.SetActive(false);
    }
}
