/*
 * Runs the hair-dye scene. Start shows the hair and mask for whichever GameManager style flag is
 * set and slides in the colour card, and a colour pick fills the bowl and hands the brush to the
 * player. Update then polls shared state each frame to close each step: GameManager.ColorCounter
 * for dyeing, the alpha of Drop1 to Drop6 for rinsing and chair2's alpha for drying. Each
 * completion removes the tool's drag and collider components and tweens it home with DOTween, and
 * the OnComplete callback opens the next step. The last step swaps in the dyed hair sprite and
 * adds coins to PlayerPrefs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scene flow is colour pick, then brush, then shower, then dryer, then coins. Each step unlocks
/// the next, and the Done flags make each completion run only once.
/// </summary>
public class DyeScene : MonoBehaviour {
    public GameObject StraightHair;
    public GameObject CurlyHair;
    public GameObject GrowHair;
    public GameObject TrimHair;
    public GameObject GreyHair;
    public AudioSource[] SoundsArray, taskArray;
    public tk2dButton[] colors;
    /// <summary>
    /// Set in Start; the dryer collider script reads GreyHair through it, so it is null until this
    /// scene's Start has run.
    /// </summary>
    public static DyeScene instance;
    public GameObject StrightMask;
    public GameObject CurlMask;
    public GameObject GrowMask;
    public GameObject TrimMask;
    public GameObject Brush;
    public GameObject BlowerAnim;
    /// <summary>
    /// Index of the picked colour, used as a resource name in both the bowl sprite path and the
    /// final hair sprite path.
    /// </summary>
    int color;
    bool dyeDone, rinseDone, dryDone;
    public Text CoinsAre;

    void Start() {
        instance = this;
        // Forces a 3:4 width-to-height ratio on the main camera whatever the screen shape.
        Camera.main.aspect = 0.75f;

        // Both counters live on GameManager.Instance rather than on this object, so they are
        // zeroed here before Update starts reading ColorCounter.
        GameManager.Instance.ColorCounter = 0;
        GameManager.Instance.CoinCounter = 0;
        GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();

        // Only the first flag that is set is used, in the order Straight, Curly, Grow, Trim, and
        // GreyHair takes that style's base sprite so the dryer can hide it later.
        if (GameManager.Instance.Straight) {
            StraightHair.SetActive(true);
            StrightMask.SetActive(true);
            GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/Straight");
        }
        else if (GameManager.Instance.Curly) {
            CurlyHair.SetActive(true);
            CurlMask.SetActive(true);
            GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("CurlyHair/curl");
        }
        else if (GameManager.Instance.Grow) {
            GrowHair.SetActive(true);
            GrowMask.SetActive(true);
            GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GrowHair/Grow");
        }
        else if (GameManager.Instance.Trim) {
            TrimHair.SetActive(true);
            TrimMask.SetActive(true);
            GreyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TrimColor/Trim");
            // A zero scale hides the blower animation for the Trim style while the object stays
            // active.
            BlowerAnim.transform.localScale = new Vector3(0, 0, 0);
        }
        // Colour buttons get their press effect only after the card has finished sliding in; the
        // loop needs colors to hold at least seven buttons, indices 0 to 6.
        GameObject.Find("card").transform.DOLocalMove(new Vector3(-0.04f, -1.66f, 1), 1f).SetEase(Ease.InOutFlash).OnComplete(() => {
            for (int i = 0; i < 7; i++) {
                colors[i].gameObject.AddComponent<ScaleBtnEffect>();
            }

        });
    }
    public void SoundsPlay() {
        int rand;
        // Random.Range with ints excludes the upper bound, so rand is 0 to 5 and only the first
        // six entries of taskArray are ever played.
        rand = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + rand);
        taskArray[rand].Play();
    }
    public void SoundsMegic() {
        int rand;
        // Same 0 to 5 range, here picking from SoundsArray.
        rand = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + rand);
        SoundsArray[rand].Play();
    }
    /// <summary>
    /// num becomes both GameManager.ColorType and a sprite name, so picking 3 loads colorbowl/3 now
    /// and, for straight hair, StraightHair/3 once drying ends.
    /// </summary>
    void ColorSelection(int num) {
        SoundsPlay();
        SoundsMegic();
        color = num;
        GameManager.Instance.ColorType = color;
        // Alpha is set to 1 so the bowl layer becomes visible before its sprite is swapped.
        GameObject.Find("BowlLayer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("BowlLayer").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("colorbowl/" + color);
        // Brushing can begin only once the card has shrunk to zero.
        GameObject.Find("card").transform.DOScale(new Vector3(0, 0, 0), 1f).SetEase(Ease.InOutElastic).OnComplete(() => {
            DyeDrag();
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think1");
        });
    }

    void DyeDrag() {
        // Adding BrushDrag makes the brush draggable; the dye completion block in Update destroys
        // it again.
        Brush.AddComponent<BrushDrag>();
        GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = true;
        GameObject.Find("BrushAnim").GetComponent<Animator>().Play("BrushAnim");
    }
    void BrushBack() {
        // The shower step opens only after the brush is back at its rest position.
        Brush.transform.DOLocalMove(new Vector3(0, 0, 1), 1f).SetEase(Ease.Linear).OnComplete(() => {
            ShowerDrag();
        });
    }
    void ShowerDrag() {
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think2");
        GameObject.Find("Shower2").AddComponent<BrushDrag>();
        GameObject.Find("Shower2").AddComponent<ScaleBtnEffect>();
        // Enabling the colliders on Drop1 to Drop6 opens the rinse step, whose end Update detects
        // through the drops' alpha.
        for (int i = 1; i < 7; i++) {
           GameObject.Find("Drop" + i).GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    void ShowerBack() {
        // The shower returns to (0.69, −2.53) before the dryer step begins.
        GameObject.Find("Shower2").transform.DOLocalMove(new Vector3(.69f, -2.53f, 1), 1f).SetEase(Ease.Linear).OnComplete(() => {
            BlowerDrag();
        });
    }

    void BlowerDrag() {
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think3");
        GameObject.Find("Dryer").AddComponent<BrushDrag>();
        GameObject.Find("Dryer").AddComponent<ScaleBtnEffect>();
        // Both side colliders are enabled so the dryer can blow from either side.
        GameObject.Find("LeftSideBlow").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("RightSideBlow").GetComponent<BoxCollider2D>().enabled = true;

    }


    void BlowerBack() {
        // The hair sprite switches to the picked colour only after the dryer has returned. Here
        // Trim is tested before Grow, the reverse of Start, which matters only if both flags are
        // set.
        GameObject.Find("Dryer").transform.DOLocalMove(new Vector3(2.46f, -2.41f, 1), 1f).SetEase(Ease.Linear).OnComplete(() => {
            if (GameManager.Instance.Straight) {
                StraightHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/" + color);
            }
            else if (GameManager.Instance.Curly) {
                CurlyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("CurlyHair/" + color);
            }
            else if (GameManager.Instance.Trim) {
                TrimHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TrimColor/" + color);
            }
            else if (GameManager.Instance.Grow) {
                GrowHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GrowHair/" + color);
            }

        });
        // Next slides in at the same time as the dryer tween, not after it, and its completion
        // pays out the reward.
        GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1), 1f).SetEase(Ease.Linear).OnComplete(() => {
            // Random.Range(20, 30) with ints yields 20 to 29 coins.
            GameManager.Instance.CoinCounter = Random.Range(20, 30);
            GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
            // GetInt returns 0 when TotalCoins has never been saved, so a first payout of 25
            // stores 25.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
            Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
            // Update rewrites CoinsAre on the next frame with the saved total.
            CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
        });

    }

    /// <summary>
    /// Maps each dye scene to its shaving scene by name; an active scene with any other name loads
    /// nothing.
    /// </summary>
    void NextCall() {
        if (SceneManager.GetActiveScene().name == "DyeScene") {
            SceneManager.LoadScene("ShavingScene");
        }

        else if (SceneManager.GetActiveScene().name == "DyeSceneMen2") {
            SceneManager.LoadScene("ShavingSceneMen2");
        }
        else if (SceneManager.GetActiveScene().name == "DyeSceneMen3") {
            SceneManager.LoadScene("ShavingSceneMen4");
        }
    }
    void Home() {
        SceneManager.LoadScene("SelectionScene");
    }
    void Update() {
        // Shows the saved coin total with at least two digits each frame, e.g. 7 as "07" and 123
        // as "123".
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
        // Straight and Curly count as finished at 46 coloured units, Grow and Trim at 42. Setting
        // dyeDone makes the completion run only once.
        if (GameManager.Instance.Straight && GameManager.Instance.ColorCounter >= 46 && dyeDone == false) {
            // Brush teardown: hides the arrow, levels the brush, stops its sound and animation,
            // removes the drag and collider components so no more colouring can happen, then
            // BrushBack opens the shower step.
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Brush").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sortingOrder = 6;
            GameObject.Find("BrushSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            StrightMask.SetActive(false);
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = false;
            Destroy(Brush.GetComponent<BrushDrag>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BrushCollider>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Dye  Done");
            BrushBack();
            dyeDone = true;
        }
        // Same teardown for curly hair; only the mask that is hidden differs.
        if (GameManager.Instance.Curly && GameManager.Instance.ColorCounter >= 46 && dyeDone == false) {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Brush").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sortingOrder = 6;
            GameObject.Find("BrushSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            CurlMask.SetActive(false);
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = false;
            Destroy(Brush.GetComponent<BrushDrag>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BrushCollider>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Dye  Done");
            BrushBack();
            dyeDone = true;
        }
        // Same teardown as the blocks above, with GrowMask hidden.
        if (GameManager.Instance.Grow && GameManager.Instance.ColorCounter >= 42 && dyeDone == false) {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Brush").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sortingOrder = 6;
            GameObject.Find("BrushSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            GrowMask.SetActive(false);
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = false;
            Destroy(Brush.GetComponent<BrushDrag>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BrushCollider>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Dye  Done");
            BrushBack();
            dyeDone = true;
        }
        // Same teardown as the blocks above, with TrimMask hidden.
        if (GameManager.Instance.Trim && GameManager.Instance.ColorCounter >= 42 && dyeDone == false) {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Brush").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sortingOrder = 6;
            GameObject.Find("BrushSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            SoundsPlay();
            TrimMask.SetActive(false);
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = false;
            Destroy(Brush.GetComponent<BrushDrag>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BrushCollider>());
            Destroy(GameObject.Find("BrushCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Dye  Done");
            BrushBack();
            dyeDone = true;
        }

        // Rinsing is done only when all six drops are fully opaque. rinseDone keeps this block from
        // running again on later frames.
        if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a >= 1) {
            if (GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a >= 1) {
                if (GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a >= 1) {
                    if (GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a >= 1) {
                        if (GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a >= 1) {
                            if (GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a >= 1) {
                                if (rinseDone == false) {
                                    // Shower teardown: removes its drag, 3D BoxCollider and press
                                    // effect, disables the shower hit collider, stops the water
                                    // particles and any iTween motion, then ShowerBack opens the
                                    // dryer step.
                                    GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
                                    SoundsMegic();
                                    SoundsPlay();
                                    Destroy(GameObject.Find("Shower2").GetComponent<BrushDrag>());
                                    Destroy(GameObject.Find("Shower2").GetComponent<BoxCollider>());
                                    GameObject.Find("DyeShowerCollider").GetComponent<BoxCollider2D>().enabled = false;
                                    GameObject.Find("watr").GetComponent<ParticleSystem>().Stop();
                                    GameObject.Find("Shower2").transform.localRotation = Quaternion.Euler(0, 0, -33);
                                    Destroy(GameObject.Find("Shower2").GetComponent<ScaleBtnEffect>());
                                    GameObject.Find("Shower2").GetComponent<SpriteRenderer>().sortingOrder = 5;
                                    iTween.Stop(GameObject.Find("Shower2"));
                                    ShowerBack();
                                    // DryerColliderGirl starts this same sound again while drying.
                                    if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying) {
                                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                                    }
                                    rinseDone = true;
                                }
                            }

                        }
                    }
                }
            }
        }

        // The dryer collider scripts lower chair2's alpha. Reaching zero ends drying, and dryDone
        // makes that happen only once.
        if (GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a <= 0 && dryDone == false) {
            // Drying teardown follows the shower one: the drag, collider, press effect and iTween
            // motion on Dryer are removed, and the trigger on DryerCollider is disabled so the
            // collider scripts stop firing. The dryer is set upright before BlowerBack runs.
            GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Stop();
            SoundsPlay();
            GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = false;
            Destroy(GameObject.Find("Dryer").GetComponent<BrushDrag>());
            Destroy(GameObject.Find("Dryer").GetComponent<BoxCollider>());
            GameObject.Find("Dryer").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("DryerCollider").GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Dryer").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Dryer").transform.localScale = new Vector3(0.805f, 0.805f, 0);
            // BlowerAnim was only scaled to zero for Trim; here it is deactivated for every style.
            BlowerAnim.SetActive(false);
            Destroy(GameObject.Find("Dryer").GetComponent<ScaleBtnEffect>());
            iTween.Stop(GameObject.Find("Dryer"));
            BlowerBack();
            dryDone = true;
        }

    }
}
