/*
 * Runs a four-step grooming round (shampoo, shower, towel, comb) by polling sprite alpha values in
 * Update. When a step's sprites reach their target state, Update disables that tool, plays effects
 * and tweens it back, and the tween's completion callback opens the next step. The four bool flags
 * make each completion fire once, and the tools are Object[0] to Object[3] in that order. After
 * the comb, between 20 and 29 coins are added to the TotalCoins PlayerPrefs key. Every scene
 * object is looked up by name with GameObject.Find, so each named object must exist and be active
 * when its line runs.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WashingScene : MonoBehaviour {
 

    /// <summary>
    /// Each flag is set once its step's completion runs, so the per-frame checks in Update do not
    /// run it again while the sprites stay in the finished state.
    /// </summary>
    bool shampooDone;
    bool showerDone;
    bool towelDone;
    bool combDone;

    /// <summary>
    /// Effect sounds; SoundsMegic picks one of the first five, so the array needs at least five
    /// entries.
    /// </summary>
    public AudioSource[] SoundsArray;

    public GameObject [] Object;
    /// <summary>
    /// SoundsPlay picks index 0 to 5, so this array needs at least six entries.
    /// </summary>
    public AudioSource[] taskArray;
    /// <summary>
    /// Coin label; Update rewrites it every frame with the stored total.
    /// </summary>
    public Text CoinsAre;

	void Start ()
    {
        // Forces a 3:4 width-to-height ratio on the main camera.
        Camera.main.aspect = 0.75f;
        // Clears the per-round coin count before the round starts; CombBack sets it again at the
        // end.
        GameManager.Instance.CoinCounter = 0;
        // The animator is enabled before Play so the first hint, ThinkShampo, starts at once.
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShampo");

    }


    public void SoundsPlay()

    {
        // Random.Range with ints excludes the upper bound, so ID is 0 to 5.
        int ID = Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + ID);
        taskArray[ID].Play();
    }

    public void SoundsMegic()

    {
        // The upper bound 5 is exclusive, so ID is 0 to 4.
        int ID = Random.Range(0, 5);
        Debug.Log(" Sound Played is = " + ID);
        SoundsArray[ID].Play();
    }

    /// <summary>
    /// Called once from Update when all eight bubbles are opaque; the shower step opens only after
    /// the one-second elastic tween of the shampoo finishes.
    /// </summary>
    void ShampoBack()
    {

        
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();

        SoundsMegic();
        SoundsPlay();

        Object[0].transform.DOLocalMove(new Vector3(-2.51f, -2.14f, 1f), 1).SetEase(Ease.InOutElastic).OnComplete(() =>
        {

            ShowerTime();
        });

    }

    /// <summary>
    /// Opens the shower step: switches the hint animation, adds drag and press-effect components to
    /// the shower, and enables the shower trigger and the Drop colliders.
    /// </summary>
    private void ShowerTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkShower");

        Object[1].AddComponent<BrushDrag>();
        Object[1].AddComponent<ScaleBtnEffect>();

        GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("ShowerCollider").GetComponent<ShowerCollider>().enabled = true;

        // The loop covers Drop1 to Drop6 inclusive, the six drops the shower check in Update
        // reads; Drop7 is not enabled here.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("Drop" + i).GetComponent<BoxCollider2D>().enabled = true;
        }
    }


    /// <summary>
    /// Called once from Update after all six drops are opaque; moves the shower back over one
    /// second and then opens the towel step.
    /// </summary>
    void ShowerBack()
    {


        GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();

        SoundsMegic();
        SoundsPlay();

        Object[1].transform.DOLocalMove(new Vector3(-0.021f, -2.066f, 1f), 1).SetEase(Ease.Linear).OnComplete(() =>
        {
            TowelTime();
        });

    }


    /// <summary>
    /// Opens the towel step and enables the Drop1 to Drop6 colliders again, since the towel check
    /// in Update waits for those same drops to fade to alpha 0.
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

    /// <summary>
    /// After the towel returns, the whole Objects group slides to x = -7.45 over half a second
    /// before the comb step opens, so CombTime runs about 1.5 seconds after this call.
    /// </summary>
    void TowelBack()
    {


        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();

        SoundsMegic();
        SoundsPlay();
        Object[2].transform.DOLocalMove(new Vector3(2.48f, -2.42f, 1f), 1).SetEase(Ease.Linear).OnComplete(() =>
        {
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-7.45f, 0, 1f), 0.5f).SetEase(Ease.Linear).OnComplete(() =>
           {

               CombTime();
           });
        });

    }

    /// <summary>
    /// Opens the last step; only Hair1's collider is enabled here, while Update's comb check reads
    /// Hair1, Hair2 and Hair22.
    /// </summary>
    void CombTime()
    {
        GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkComb");
        Object[3].AddComponent<BrushDrag>();
        Object[3].AddComponent<ScaleBtnEffect>();

        GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("CombCollider").GetComponent<CombCollider>().enabled = true;

        GameObject.Find("Hair1").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Final step: plays FinalSound in place of a random effect sound, then awards coins after the
    /// comb tween and the Next button tween, one second each.
    /// </summary>
    void CombBack()
    {

        
        GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();

        GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
        SoundsPlay();
        Object[3].transform.DOLocalMove(new Vector3(7.22f, -2.52f, 1f), 1).SetEase(Ease.Linear).OnComplete(() =>
        {

            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1).SetEase(Ease.Linear).OnComplete(() =>
            {

                // Int Random.Range excludes 30, so the award is 20 to 29.
                GameManager.Instance.CoinCounter = Random.Range(20, 30);


                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();

                // GetInt returns 0 when the key is absent, so a first award of, say, 24 stores 24.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // Update overwrites this text on the next frame with the stored total.
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
            });
        });

    }


    /// <summary>
    /// Maps the active scene to its matching hair-cutting scene; any other scene name loads
    /// nothing.
    /// </summary>
    void NextCall()
    {


        if (SceneManager.GetActiveScene().name == "WashingScene")
        {

            SceneManager.LoadScene("HairCutting");
        }

        else if (SceneManager.GetActiveScene().name == "WashingSceneMen2")
        {

            SceneManager.LoadScene("HairCuttingMen2");
        }

        else if (SceneManager.GetActiveScene().name == "WashingSceneMen3")
        {

            SceneManager.LoadScene("HairCuttingMen3");
        }

        
    }


    void Home()
    {

       SceneManager.LoadScene("SelectionScene");

    }


    /// <summary>
    /// Polls every frame. Each of the four blocks below tests one step's sprite alphas and runs
    /// that step's completion once, guarded by its flag. The blocks do not depend on one another,
    /// so step order comes from which tools and colliders the earlier steps enabled.
    /// </summary>
    void Update()
    {
        // {0:00} pads to at least two digits: 7 becomes 07, 125 stays 125.
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
        if (GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a >= 1)
        {

            if (GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a >= 1)
            {

                if (GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a >= 1)
                {

                    if (GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a >= 1)
                    {

                        if (GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a >= 1)
                        {

                            if (GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a >= 1)
                            {


                                if (GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a >= 1)
                                {

                                    // Only this innermost test reads the flag, so the Find calls
                                    // above still run every frame after the step is done.
                                    if (GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a >= 1 && !shampooDone)
                                    {

                                        // Destroy takes effect at the end of the frame; the
                                        // shampoo loses its drag script and 3D collider, and its
                                        // 2D trigger is disabled before it tweens away.
                                        Destroy(Object[0].GetComponent<BrushDrag>());
                                        Destroy(Object[0].GetComponent<BoxCollider>());
                                        GameObject.Find("ShampoCollider").GetComponent<BoxCollider2D>().enabled = false;
                                        ShampoBack();
                                        // Resets the bottle's local rotation to zero while the
                                        // return tween moves it.
                                        Object[0].transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                                        if (GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("ShampoSound").GetComponent<AudioSource>().Stop();
                                        }
                                        // Alpha 0 hides the Arrow sprite; each step's completion
                                        // hides it the same way.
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





        // Shower completion: all six drops fully opaque.
        if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a >= 1)
        {

            if (GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a >= 1)
            {

                if (GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a >= 1)
                {

                    if (GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a >= 1)
                    {

                        if (GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a >= 1)
                        {

                            if (GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a >= 1 && !showerDone)
                            {

                                Destroy(Object[1].GetComponent<BrushDrag>());
                                Destroy(Object[1].GetComponent<BoxCollider>());
                                GameObject.Find("ShowerCollider").GetComponent<BoxCollider2D>().enabled = false;
                                // Stops the water particle system named watr before the shower
                                // tweens back.
                                GameObject.Find("watr").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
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




        // Towel completion: Drop1 to Drop6 at alpha 0 and Drop7 fully opaque, so drops left opaque
        // by the shower must fade back to transparent for this to pass.
        if (GameObject.Find("Drop1").GetComponent<SpriteRenderer>().color.a <= 0)
        {

            if (GameObject.Find("Drop2").GetComponent<SpriteRenderer>().color.a <= 0)
            {

                if (GameObject.Find("Drop3").GetComponent<SpriteRenderer>().color.a <= 0)
                {

                    if (GameObject.Find("Drop4").GetComponent<SpriteRenderer>().color.a <= 0)
                    {

                        if (GameObject.Find("Drop5").GetComponent<SpriteRenderer>().color.a <= 0)
                        {

                            if (GameObject.Find("Drop6").GetComponent<SpriteRenderer>().color.a <= 0)
                            {

                                if (GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color.a >= 1 && !towelDone)
                                {
                                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                                    Destroy(Object[2].GetComponent<BrushDrag>());
                                    Destroy(Object[2].GetComponent<BoxCollider>());
                                    GameObject.Find("TowelCollider").GetComponent<BoxCollider2D>().enabled = false;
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
     



       

        // Comb completion: Hair1 opaque while Hair2 and Hair22 are fully transparent.
        if (GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color.a >= 1)
        {

            if (GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a <= 0)
            {

                if (GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color.a <= 0 && !combDone)
                {


                    Destroy(Object[3].GetComponent<BrushDrag>());
                    Destroy(Object[3].GetComponent<BoxCollider>());
                    // Unlike the earlier steps, the comb also has its ScaleBtnEffect removed.
                    Destroy(Object[3].GetComponent<ScaleBtnEffect>());
                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("CombCollider").GetComponent<BoxCollider2D>().enabled = false;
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
