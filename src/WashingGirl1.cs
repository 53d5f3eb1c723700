/*
 * Runs a four-step grooming sequence (shampoo, shower, towel, comb) and then awards coins. Update
 * polls the alpha of named sprites every frame, and when a step's sprites reach their target alpha
 * and its done flag is still false, it strips that tool's drag and collider, plays particles and
 * sounds, and tweens the tool back. Each return tween's OnComplete calls the next step's setup
 * method. That method adds BrushDrag and ScaleBtnEffect to the next tool and enables its
 * colliders, so the steps open strictly one after another. After the comb step, a random coin
 * award is added to the total saved in PlayerPrefs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WashingGirl1 : MonoBehaviour
{
    /// <summary>
    /// Each flag latches its step as finished. Update keeps seeing the same completed alphas on
    /// every later frame, and without the flag the completion block would run again each frame.
    /// </summary>
    bool shampooDone;
    bool showerDone;
    bool towelDone;
    bool combDone;
    /// <summary>
    /// SoundsPlay picks indices 0 to 5, so this array needs at least six entries.
    /// </summary>
    public AudioSource[] taskArray;
    /// <summary>
    /// SoundsMegic picks indices 0 to 4, so this array needs at least five entries.
    /// </summary>
    public AudioSource[] SoundsArray;
    /// <summary>
    /// Update overwrites this text every frame with the saved coin total.
    /// </summary>
    public Text CoinsAre;
    // drags are
    // shampo = 0
    // shower = 1
    // towel = 2
    // comb = 3

    public GameObject[] Object;

    void Start()
    {
        // Clears the per-scene award; CombBack sets the real value only after the last step.
        GameManager.Instance.CoinCounter = 0;
        // Forces a 3:4 width-to-height view whatever the screen shape.
        Camera.main.aspect = 0.75f;
        // The animator is enabled before Play so the shampoo prompt shows at once; later steps
        // only switch its state.
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShampo");
    }

   public void SoundsPlay()
    {
        // The integer overload of Random.Range excludes its upper bound, so n is 0 to 5.
        int n = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + n);
        taskArray[n].Play();
    }  
    public void SoundsMegic()
    {
        // With the upper bound excluded, n is 0 to 4.
        int n = Random.Range(0, 5);
        Debug.Log(" Sound Played is = " + n);
        SoundsArray[n].Play();
    }
    void ShampoBack()
    {
        // The shower step opens only in this tween's OnComplete, one second later, so it cannot
        // begin while the shampoo tool is still moving back.
        Object[0].transform.DOLocalMove(new Vector3(-2.51f, -2.14f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => 
        {
            ShowerTime();
        });
    }
    /// <summary>
    /// The shower tool gets its drag components only here, at runtime, so it cannot be dragged
    /// before shampoo is done. Its collider and collider script are switched on together.
    /// </summary>
    void ShowerTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShower");
        Object[1].AddComponent<BrushDrag>();
        Object[1].AddComponent<ScaleBtnEffect>();
        GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("ShowerCollider").GetComponent<ShowerGirlCollider>().enabled = true;
        // Enables the colliders of Drop1 to Drop6, six in all. A missing name makes Find return
        // null and the GetComponent call throw.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("Drop" + i).GetComponent<BoxCollider2D>().enabled = true;
        }
      
    }
    void ShowerBack()
    {
        Object[1].transform.DOLocalMove(new Vector3(-0.021f, -2.066f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            TowelTime();
        });
    }
    /// <summary>
    /// Re-enables the same six drop colliders, because the towel step works on the drops the shower
    /// step filled.
    /// </summary>
    void TowelTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkTowel");
        Object[2].AddComponent<BrushDrag>();
        Object[2].AddComponent<ScaleBtnEffect>();
        GameObject.Find("TowelCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("TowelCollider").GetComponent<TowelCollider>().enabled = true;
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("Drop" + i).GetComponent<BoxCollider2D>().enabled = true;
        }
    }
    void TowelBack()
    {
        // Two tweens run in sequence: the towel returns over one second, then the whole "Objects"
        // root slides to x = -7.45 over half a second. Only then does the comb step open.
        Object[2].transform.DOLocalMove(new Vector3(2.48f, -2.42f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-7.45f, 0, 1f), 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
                CombTime();
            });
        });
      
    }
    void CombTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkComb");
        Object[3].AddComponent<BrushDrag>();
        Object[3].AddComponent<ScaleBtnEffect>();
        GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("CombCollider").GetComponent<CombCollider>().enabled = true;
        // Hair1's collider is enabled together with the comb collider for this step.
        GameObject.Find("Hair1").GetComponent<BoxCollider2D>().enabled = true;
    }


    void CombBack()
    {
        // After the comb returns, "Next" slides into view, and only when that tween ends is the
        // reward granted.
        Object[3].transform.DOLocalMove(new Vector3(7.22f, -2.52f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f).SetEase(Ease.Linear).OnComplete(() =>
            {
                // The range gives 20 to 29. For example, an award of 24 on a stored total of 100
                // saves 124.
                GameManager.Instance.CoinCounter = Random.Range(20, 30);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // GetInt returns 0 for a missing key, so the first award is added to zero.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + (PlayerPrefs.GetInt("TotalCoins")));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();

            });
        });
    }

    /// <summary>
    /// Picks the next scene by the active scene's name; any other name loads nothing.
    /// </summary>
    void NextCall()
    {
        if (SceneManager.GetActiveScene().name == "WashingSceneGirl1")
        {
            SceneManager.LoadScene("HairCuttingGirl1");
        }
        else if (SceneManager.GetActiveScene().name == "WashingSceneGirl2")
        {

            SceneManager.LoadScene("HairCuttingGirl2");
        }
    }
    void Home()
    {
        SceneManager.LoadScene("SelectionScene");
    }



    // Update is called once per frame
    void Update()
    {
        // "{0:00}" pads to at least two digits, so 7 shows as "07" and 123 stays "123".
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));

        // Shampoo counts as done only when all thirteen Buble sprites have alpha of at least 1.
        // The nesting acts as an AND that stops at the first one not yet full, and each Find runs
        // again on every frame.
        if(GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a >= 1f)
        {
            if (GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a >= 1f)
            {
                if (GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a >= 1f)
                {
                    if (GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a >= 1f)
                    {
                        if (GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a >= 1f)
                        {
                            if (GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a >= 1f)
                            {
                                if (GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a >= 1f)
                                {
                                    if (GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a >= 1f)
                                    {
                                        if (GameObject.Find("Buble9").GetComponent<SpriteRenderer>().color.a >= 1f)
                                        {
                                            if (GameObject.Find("Buble10").GetComponent<SpriteRenderer>().color.a >= 1f)
                                            {
                                                if (GameObject.Find("Buble11").GetComponent<SpriteRenderer>().color.a >= 1f)
                                                {
                                                    if (GameObject.Find("Buble12").GetComponent<SpriteRenderer>().color.a >= 1f)
                                                    {
                                                        if (GameObject.Find("Buble13").GetComponent<SpriteRenderer>().color.a >= 1f)
                                                        {
                                                            if (!shampooDone)
                                                            {
                                                                // Resets the tool's rotation before it slides back.
                                                                Object[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
                                                               GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
                                                                SoundsMegic();
                                                                SoundsPlay();
                                                                // Removing BrushDrag and the 3D BoxCollider ends
                                                                // dragging, and the 2D ShampoCollider is switched
                                                                // off. ScaleBtnEffect stays; only the comb step
                                                                // removes it.
                                                                Destroy(Object[0].GetComponent<BrushDrag>());
                                                                Destroy(Object[0].GetComponent<BoxCollider>());
                                                                GameObject.Find("ShampoCollider").GetComponent<BoxCollider2D>().enabled = false;
                                                                // This starts the tween chain that later opens the
                                                                // shower step. The flag set below still blocks the
                                                                // next frame, because the callback runs at least a
                                                                // second later.
                                                                ShampoBack();
                                                                // The shampoo sound is stopped only if it is still
                                                                // playing.
                                                                if (GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying)
                                                                {
                                                                    GameObject.Find("ShampoSound").GetComponent<AudioSource>().Stop();
                                                                }
                                                                // The Arrow is hidden by zero alpha instead of being
                                                                // deactivated. GameObject.Find skips inactive
                                                                // objects, so later steps can still find it this
                                                                // way.
                                                                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                                                                shampooDone = true;
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



        // Shower counts as done when Drop1 to Drop6 are all at full alpha.
        if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a >= 1f)
            {
                    if (GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a >= 1f)
                    {
                        if (GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a >= 1f)
                        {
                            if (GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a >= 1f)
                            {
                                if (GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a >= 1f)
                                {
                                    if (GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a >= 1f)
                                    {
                                        if (!showerDone)
                                        {
                                          Destroy(Object[1].GetComponent<BrushDrag>());
                                          Destroy(Object[1].GetComponent<BoxCollider>());
                                          GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = false;
                                          // Stops the water particles along with disabling the
                                          // shower collider.
                                          GameObject.Find("watr").GetComponent<ParticleSystem>().Stop();
                                          GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                                          GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
                                                                SoundsMegic();
                                                                SoundsPlay();
                                                                // Opens the towel step through ShowerBack's tween
                                                                // callback.
                                                                ShowerBack();
                                          if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                                          {
                                              GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                                          }
                                          showerDone = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
            }

            // Towel counts as done when Drop1 to Drop6 are back at alpha 0 and Drop7 is at full
            // alpha. Every one of the seven checks must pass.
            if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a <= 0f)
            {
                    if (GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        if (GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a <= 0f)
                        {
                            if (GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a <= 0f)
                            {
                                if (GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a <= 0f)
                                {
                                    if (GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a <= 0f)
                                    {
                                        if (GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color.a >= 1f)
                                        {
                                        if (!towelDone)
                                        {
                                          GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                                           GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
                                                                SoundsMegic();
                                                                SoundsPlay();
                                                                Destroy(Object[2].GetComponent<BrushDrag>());
                                           Destroy(Object[2].GetComponent<BoxCollider>());
                                            GameObject.Find("TowelCollider").GetComponent<BoxCollider2D>().enabled = false;
                                            // Starts the return and slide tweens that end by
                                            // opening the comb step.
                                            TowelBack();
                                            if (GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying)
                                            {
                                                GameObject.Find("TowelSound").GetComponent<AudioSource>().Stop();
                                            }
                                            towelDone = true;
                                        }
                                }
                                    }
                                }
                            }
                        }
                    }

            }
            // Comb counts as done when Hair1 is fully shown and both Hair2 and Hair22 are at alpha
            // 0.
            if (GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color.a >= 1f)
            {
                if (GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a <= 0f)
                {
                    if (GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color.a <= 0f)
                    {
                        if (!combDone)
                        {
                            Destroy(Object[3].GetComponent<BrushDrag>());
                            Destroy(Object[3].GetComponent<BoxCollider>());
                            // This is the only step that also removes ScaleBtnEffect from its
                            // tool.
                            Destroy(Object[3].GetComponent<ScaleBtnEffect>());
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            // Hides Hair33 by setting its alpha to 0.
                            GameObject.Find("Hair33").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
                            // FinalSound plays alongside the two random sounds to mark the last
                            // step.
                            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                                    SoundsMegic();
                                    SoundsPlay();
                            GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = false;
                            // CombBack leads to the coin award once its two tweens finish.
                            CombBack();
                            if (GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("CombSound").GetComponent<AudioSource>().Stop();
                            }
                            combDone = true;
                        }
                    }
                }
            }
    }
}
