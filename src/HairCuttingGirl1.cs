/*
 * Runs a two-step haircut scene in which scissor cutting is followed by blow drying, and then
 * awards coins. Cutting progress arrives through GameManager.Instance.CuttingCounter, which
 * ScissorCollider raises. Update watches that counter and, at 50, hands off to ScissorBack, whose
 * tween ends by calling BlowerDrag to make the dryer draggable. Drying counts as finished once
 * chair2's sprite alpha reaches zero, which leads to BlowerBack and a coin award added to the
 * TotalCoins preference. Start must zero the shared counters before play, and two flags keep each
 * finish step to a single run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class HairCuttingGirl1 : MonoBehaviour
{
    /// <summary>
    /// Hair layer that ScissorBack hides, together with CutMask, once cutting is finished.
    /// </summary>
    public GameObject WashedHair;
    /// <summary>
    /// Hair layer that stays visible; BlowerBack swaps its sprite for the dried look when the dryer
    /// returns.
    /// </summary>
    public GameObject CuttedHair;
    public GameObject CutMask;

    public static HairCutting instance;



    public GameObject BlowerAnim;
    




    /// <summary>
    /// SoundsPlay picks an index from 0 to 5, so this array needs at least six sources.
    /// </summary>
    public AudioSource[] taskArray;
    /// <summary>
    /// SoundsMegic also picks an index from 0 to 5, so this array needs at least six sources.
    /// </summary>
    public AudioSource[] SoundsArray;
    /// <summary>
    /// Set when the cutting finish block runs, and never cleared anywhere in this script.
    /// </summary>
    private bool cuttingDone;
    private bool dryingDone;

    /// <summary>
    /// Label that Update fills with the stored coin total.
    /// </summary>
    public Text CoinsAre;
    // Start is called before the first frame update
    void Start()
    {
        // Zeroing the shared counters here keeps progress from an earlier scene from counting
        // toward the 50-hit cutting threshold.
        GameManager.Instance.CoinCounter = 0;
        // Forces a 3:4 width-to-height view whatever the screen shape.
        Camera.main.aspect = 0.75f;
        GameManager.Instance.CuttingCounter = 0;
    }




    public void SoundsPlay()
    {
        int R;
        // Range with int arguments excludes the upper bound, so R is 0 to 5.
        R = UnityEngine.Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + R);

        taskArray[R].Play();
    }
    public void SoundsMegic()
    {
        int R;
        R = UnityEngine.Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + R);

        SoundsArray[R].Play();
    }
    public void ScissorBack()
    {
        // Removing the scissor's drag component and collider stops the player moving it, and
        // disabling ScissorCollider stops further counter increments.
        WashedHair.SetActive(false);
        CutMask.SetActive(false);
        Destroy(GameObject.Find("scissor1").GetComponent<BrushDrag>());
        Destroy(GameObject.Find("scissor1").GetComponent<BoxCollider>());
        GameObject.Find("ScissorCollider").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Scissor").GetComponent<Animator>().enabled = false;
        //Hiding Scissor
        GameObject.Find("scissor1").transform.DOLocalMove(new Vector3(-2.5f, -2.57f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() =>
         {
             // BlowerDrag runs only after the scissor has finished its one-second slide off, so
             // the drying phase starts after the scissor is gone.
             BlowerDrag();

         });

    }
    void BlowerDrag()
    {
        // Shows the next prompt, adds drag to the Dryer and enables both side blow colliders,
        // which opens the drying phase.
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think3");
        // BrushDrag and ScaleBtnEffect are added here and removed again in Update's drying finish
        // block.
        GameObject.Find("Dryer").AddComponent<BrushDrag>();
        GameObject.Find("Dryer").AddComponent<ScaleBtnEffect>();
        GameObject.Find("LeftSideBlow").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("RightSideBlow").GetComponent<BoxCollider2D>().enabled = true;

    }
    void BlowerBack()
    {
        // The chain runs in order: the dryer slides back over one second, the hair sprite swaps,
        // the Next button slides in, and then coins are granted.
        GameObject.Find("Dryer").transform.DOLocalMove(new Vector3(2.46f, -2.41f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() =>
        {
            // Resources.Load looks this path up under a Resources folder and returns null if no
            // sprite is found there.
            CuttedHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("colorbowl/BlowerG");
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() =>
            {
                // Integer Range excludes 30, so the award is 20 to 29 coins.
                GameManager.Instance.CoinCounter = UnityEngine.Random.Range(20, 30);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // Adds the award to the persisted total; GetInt returns 0 for an unset key, so a
                // first award of 25 stores 25.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
            });
        });

    }
   

   
    /// <summary>
    /// Picks the dress-up scene that matches the current scene name; any other scene name loads
    /// nothing.
    /// </summary>
    void NextCall()
    {
        if (SceneManager.GetActiveScene().name == "HairCuttingGirl1")
        {
            SceneManager.LoadScene("DressUpGirl1");
        }
        else if (SceneManager.GetActiveScene().name == "HairCuttingGirl2")
        {
            SceneManager.LoadScene("DressUpGirl2");
        }
    }
    void Home()
    {
        SceneManager.LoadScene("SelectionScene");
    }
    // Update is called once per frame
    void Update()
    {
        // Shows the persisted total with at least two digits, so 7 appears as 07 and 125 stays
        // 125.
        CoinsAre.text = String.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
        // cuttingDone makes this block run once. Without it, ScissorBack would be called every
        // frame while the counter stays at 50 or more.
        if (GameManager.Instance.CuttingCounter >= 50 && !cuttingDone)
        {
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
            GameObject.Find("ScissorSound").GetComponent<AudioSource>().Stop();
            SoundsPlay();
            GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = false;
            GameObject.Find("ThinkingCutting").transform.localScale = new Vector3(0f, 0f, 0f);
            // Removing drag here stops the scissor following input at once; ScissorBack then
            // removes its collider and slides it away.
            Destroy(GameObject.Find("scissor1").GetComponent<BrushDrag>());
            ScissorBack();
            Debug.Log("Cutting Done");
            cuttingDone = true;
        }
        // chair2 reaching zero alpha is the signal that drying is finished; dryingDone keeps this
        // block to a single run.
        if (GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a <= 0f && !dryingDone)
        {
            // Freezes the blower animation and strips drag and collider, so the dryer can be set
            // to a fixed pose before BlowerBack moves it.
            GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = false;
            Destroy(GameObject.Find("Dryer").GetComponent<BrushDrag>());
            Destroy(GameObject.Find("Dryer").GetComponent<BoxCollider>());
            // Sorting order 5 draws the dryer above sprites with a lower order in the same layer.
            GameObject.Find("Dryer").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
            GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
            SoundsPlay();
            GameObject.Find("DryerCollider").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Dryer").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            GameObject.Find("Dryer").transform.localScale = new Vector3(0.805f, 0.805f, 0f);
            BlowerAnim.SetActive(false);
            Destroy(GameObject.Find("Dryer").GetComponent<ScaleBtnEffect>());
            // Halts the pulsing scale loop that ScaleBtnEffect started; destroying that component
            // alone does not end a tween that iTween is already running.
            iTween.Stop(GameObject.Find("Dryer"));
            BlowerBack();
            dryingDone = true;
            

        }
    }







}
