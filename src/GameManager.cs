/*
 * Holds game-wide state in one lazily created instance whose public flags, counters and positions
 * scene scripts read and write directly. Because the instance lives in a static field, its values
 * survive scene loads. Trigger scripts such as GrowCollider increment the hair counters. The
 * hair-cutting scene zeroes them in its Start and compares them against completion thresholds
 * every frame.
 */
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// Stays null until Instance is first read.
    /// </summary>
    private static GameManager instance = null;

    public Vector3 v_LastPosition = Vector3.zero, v_CurrentPosition = Vector3.zero;

    public bool
        b_FirstTimeGame,
        b_IsFirstTime,
        //for splash screen
        b_ratingDialogShown,

        // MAKEUP
        b_OneDirtDone,
        b_TwoDirtDone,
        b_ThreeDirtDone,
        b_FourDirtDone,
        b_FiveDirtDone,
        b_SixDirtDone,
        b_DirstCompleted,

        // TYRE
        b_SecondTyreDone,
        b_ThirdTyreDone,
        b_FirstTyreDone,
        b_AllTyreDone,

        // SOAP
        b_SoapFirstPos,
        b_SoapCompleted,
        b_SoapUpdateStopper,

        // WATERSHOWER
        b_WaterShowerDone,
        b_WaterShowerFirst,
        b_WaterCompleted,
        b_TowelDone,
        b_TowelCompleted,
        b_ShinerDone,
        b_ShinerCompleted,

        // CRACK
        b_CrackFirstDone,
        b_CrackSecondDone,
        b_AllCrackDone,
        //DIALOG
        b_ExitDialogEnable;

    public bool b_BtnEnabled;

    public int i_TruckNo = 1, i_TruckColorNo = 3, i_SelectedCar = 1, i_SelectedColor = 1, i_SelectedTyre = 1;
    public int  i_SelectedSticker, i_SelectedAddon, i_SelectedLight,i_SelectedSmiley,i_SelectedBg;

    public float f_StickerX, f_StickerY, f_SmileyX, f_SmileyY, f_AddonX, f_AddonY;

    public float f_SoapDummyValue, f_ShowerDummyValue;

    public string s_DialogObjectName = string.Empty;

    public bool isCarrotEnabled;

    public GameObject HandObject;
    public bool Egg1White;
    public bool Egg2Yellow;
    public bool Egg3Grey;
    public bool Egg1D;
    public bool Egg2D;
    public bool Egg3D;

    public int counter;

    public bool Egg4D;
    public bool Egg5D;
    /// <summary>
    /// Progress counts for the hair tools. HairCutting treats a tool as finished when its count
    /// reaches 30 for cutting, 46 for straight and curly, or 44 for grow and trim.
    /// </summary>
    public int StraightCounter = 0, CuttingCounter = 0, CurlyCounter = 0, GrowCounter = 0, TrimCounter = 0;
    public bool Straight = false, Curly = false, Grow = false, Trim = false;

    public int ColorCounter = 0;
    public int ColorType;

    public int CoinText;
    public int CoinCounter;

    /// <summary>
    /// Private, so the only way to obtain the object is through Instance.
    /// </summary>
    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            // Created on first access. Every later read returns the same object, so field values
            // persist until the process ends.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }        
}
