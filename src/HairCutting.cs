/*
 * Runs the hair styling scene. Trigger scripts on the tools raise shared counters in GameManager,
 * and Update checks those counters every frame. When cutting reaches its threshold, the scissor is
 * put away and the four tools in Objects 0 to 3 become draggable. When any of those tools reaches
 * its threshold, that tool is stripped and tweened home and the Objects container slides away. A
 * Next control then slides in and coins are added to the TotalCoins player preference. NextCall
 * loads the dye scene that matches the current hair scene, and Home returns to selection.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class HairCutting : MonoBehaviour
{
    public GameObject StraightHair;
    public GameObject WashedHair;
    public GameObject CurlHair;
    public GameObject GrowHair;
    public GameObject TrimHair;
    public GameObject CuttedHair;
    public GameObject CutMask;
    public GameObject StrightMask;
    public GameObject CurlMask;
    public GameObject GrowMask;
    public GameObject TrimMask;

    /// <summary>
    /// Set in Start so trigger scripts such as GrowCollider can reach this component's fields. It
    /// refers to whichever instance ran Start last.
    /// </summary>
    public static HairCutting instance;

    /// <summary>
    /// StraightnerReady adds drag components to indexes 0 to 3, but the Back methods loop over
    /// indexes 0 to 4, so the array needs at least five entries.
    /// </summary>
    public GameObject[] Objects;

    /// <summary>
    /// Guards for the completion blocks in Update. They start false on each new component, so a
    /// reloaded scene can complete each tool again.
    /// </summary>
    bool straightDone = false;
    bool cuttingDone = false;
    bool curlDone = false;
    bool growDone = false;
    bool trimDone = false;

    /// <summary>
    /// Both arrays are indexed with Random.Range(0, 6), which returns 0 to 5, so each array needs
    /// at least six sources.
    /// </summary>
    public AudioSource[] SoundsArray;
    public AudioSource[] taskArray;

    public Text CoinsAre;

    void Start()
    {
        // Assigned before anything else so trigger callbacks in later frames find this component.
        instance = this; 

        GameManager.Instance.CoinCounter = 0;
        // Forces a 3:4 width-to-height view on the main camera, whatever the screen shape.
        Camera.main.aspect = 0.75f;

        // Resets every shared flag and counter. The static GameManager would otherwise keep values
        // from the previous visit, and Update would fire completions immediately.
        GameManager.Instance.Straight = false;
        GameManager.Instance.Curly = false;
        GameManager.Instance.Grow = false;
        GameManager.Instance.Trim = false;
        GameManager.Instance.CuttingCounter = 0;
        GameManager.Instance.StraightCounter = 0;
        GameManager.Instance.CurlyCounter = 0;
        GameManager.Instance.GrowCounter = 0;
        GameManager.Instance.TrimCounter = 0;

    }
    public void SoundsPlay()
    {
        // Integer Random.Range excludes its upper bound, so rand is 0 to 5.
        int rand = Random.Range(0, 6);
         Debug.Log(" Sound Played is = " + rand);
         taskArray[rand].Play();
    }

    public void SoundsMegic()
    {
        int rand = Random.Range(0, 6);
         Debug.Log(" Sound Played is = " + rand);
         SoundsArray[rand].Play();
    }


    /// <summary>
    /// Puts the scissor away as a chain. First it strips the scissor's drag and collider and stops
    /// the cutting effects. It then tweens the scissor to its rest spot over one second. When that
    /// finishes, the cut hair stops using masks and the Objects container slides to x -7.76. Only
    /// after that second tween do the next tools become usable.
    /// </summary>
    public void ScissorBack()
    {
        Destroy(GameObject.Find("scissor1").GetComponent<BrushDrag>());
        Destroy(GameObject.Find("scissor1").GetComponent<BoxCollider>());
        GameObject.Find("ScissorCollider").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Scissor").GetComponent<Animator>().enabled = false;
        GameObject.Find("scissor1").transform.DOLocalMove(new Vector3(-2.41f, -2.71f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate () {
       
        // With maskInteraction set to None, the cut hair renders in full instead of only inside a
        // sprite mask.
        CuttedHair.GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
        GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-7.76f, 0f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate()
        {
            StraightnerReady();
        });
       });
    }

    /// <summary>
    /// Swaps the washed hair and cutting mask for the four style layers and their masks. It also
    /// gives each of Objects 0 to 3 drag and scale components so they can be picked up. It runs
    /// only at the end of ScissorBack's tween chain.
    /// </summary>
    void StraightnerReady()
    {
        WashedHair.SetActive(false);
        CutMask.SetActive(false);
        StrightMask.SetActive(true);
        StraightHair.SetActive(true);
        CurlHair.SetActive(true);
        CurlMask.SetActive(true);
        GrowHair.SetActive(true);
        GrowMask.SetActive(true);
        TrimHair.SetActive(true);
        TrimMask.SetActive(true);
        Objects[0].AddComponent<BrushDrag>();
        Objects[0].AddComponent<ScaleBtnEffect>();
        Objects[1].AddComponent<BrushDrag>();
        Objects[1].AddComponent<ScaleBtnEffect>();
        Objects[2].AddComponent<BrushDrag>();
        Objects[2].AddComponent<ScaleBtnEffect>();
        Objects[3].AddComponent<BrushDrag>();
        Objects[3].AddComponent<ScaleBtnEffect>();
    }

    /// <summary>
    /// Runs once straightening completes. After the tool tweens home, it sets Straight and slides
    /// the container to x -15.73. It strips drag, scale and iTween motion from Objects 0 to 4. It
    /// then brings Next in and awards coins when that tween ends.
    /// </summary>
    void StraightnerBack()
    {
        GameObject.Find("straightner").transform.DOLocalMove(new Vector3(4.86f, -2.35f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
        {
            GameManager.Instance.Straight = true;
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-15.73f, 0f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
            });
            for (int i = 0; i < 5; i++)
            {
                Destroy(Objects[i].GetComponent<BrushDrag>());
                Destroy(Objects[i].GetComponent<ScaleBtnEffect>());
                iTween.Stop(Objects[i]);
            }
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
                // Random.Range(20, 30) gives 20 to 29 coins. The curl, grow and trim paths use
                // Random.Range(4, 6), which gives 4 or 5.
                GameManager.Instance.CoinCounter = Random.Range(20, 30);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // GetInt returns 0 when TotalCoins has never been saved, so the first award starts
                // from zero. For example, a stored 40 plus 25 saves 65.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // Shows the amount just earned, but Update replaces this text with the running
                // total on the next frame.
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                  
            });
        });
    }

    /// <summary>
    /// Same sequence as StraightnerBack for the Roller, setting Curly and awarding 4 or 5 coins.
    /// </summary>
    void CurlerBack()
    {
        GameObject.Find("Roller").transform.DOLocalMove(new Vector3(6.71f, -1.99f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
        {
            GameManager.Instance.Curly = true;
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-15.73f, 0f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
            });
            for (int i = 0; i < 5; i++)
            {
                Destroy(Objects[i].GetComponent<BrushDrag>());
                Destroy(Objects[i].GetComponent<ScaleBtnEffect>());
                iTween.Stop(Objects[i]);
            }
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
                GameManager.Instance.CoinCounter = Random.Range(4, 6);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                  
            });
        });
    }

    /// <summary>
    /// Same sequence for the Grower, setting Grow.
    /// </summary>
    void GrowBack()
    {
        GameObject.Find("Grower").transform.DOLocalMove(new Vector3(8.55f, -2.66f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
        {
            GameManager.Instance.Grow = true;
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-15.73f, 0f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
            });
            for (int i = 0; i < 5; i++)
            {
                Destroy(Objects[i].GetComponent<BrushDrag>());
                Destroy(Objects[i].GetComponent<ScaleBtnEffect>());
                iTween.Stop(Objects[i]);
            }
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
                GameManager.Instance.CoinCounter = Random.Range(4, 6);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                
            });
        });
    }

    /// <summary>
    /// Same sequence for the Trimmer, setting Trim.
    /// </summary>
    void TrimBack()
    {
        GameObject.Find("Trimmer").transform.DOLocalMove(new Vector3(10.63f, -2.52f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
        {
            GameManager.Instance.Trim = true;
            GameObject.Find("Objects").transform.DOLocalMove(new Vector3(-15.73f, 0f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
            });

            for (int i = 0; i < 5; i++)
            {
                Destroy(Objects[i].GetComponent<BrushDrag>());
                Destroy(Objects[i].GetComponent<ScaleBtnEffect>());
                iTween.Stop(Objects[i]);
            }
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(delegate ()
            {
                GameManager.Instance.CoinCounter = Random.Range(4, 6);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                 
            });
        });
    }

    /// <summary>
    /// Maps each hair scene to its dye scene by exact name. Any other active scene name loads
    /// nothing.
    /// </summary>
    void NextCall()
    {
    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "HairCutting")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("DyeScene");
        }
        else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "HairCuttingMen2")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("DyeSceneMen2");
        }
        else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "HairCuttingMen3")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("DyeSceneMen3");
        }
    }

    void Home()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("SelectionScene");
    }

    void Update()
    {
        // The {0:00} format pads to at least two digits, so 7 shows as 07 and 120 stays 120.
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
        // The Done flags make each completion block run once. Without them it would repeat every
        // frame while the counter stays at or above its threshold.
        if (GameManager.Instance.CuttingCounter >= 30 && !cuttingDone)
        {
               // Cutting finishes at 30 counts. This block stops the scissor sound and effects and
               // hides the thinking bubble by scaling it to zero. It then hands off to
               // ScissorBack, whose tweens keep running after this frame.
               GameObject.Find("ScissorSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play(); 
            SoundsPlay();
            GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = false;
            GameObject.Find("ThinkingCutting").transform.localScale = new Vector3(0f, 0f, 0f);
            Destroy(GameObject.Find("scissor1").GetComponent<BrushDrag>());
            WashedHair.SetActive(false);
            CutMask.SetActive(false);
            ScissorBack();
            Debug.Log("Cutting Done");
            cuttingDone = true;
        }
        // Several blocks can run in the same frame if more than one counter crosses its threshold
        // together.
        if (GameManager.Instance.StraightCounter >= 46 && !straightDone)
        {
                // The arrow is hidden with zero alpha rather than deactivated, so later
                // GameObject.Find calls, which only see active objects, still find it.
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
            SoundsPlay();
            GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
            StrightMask.SetActive(false);
            Destroy(Objects[0].GetComponent<ScaleBtnEffect>());
            iTween.Stop(Objects[0]);
            Destroy(Objects[0].GetComponent<BrushDrag>());
            // Removing the trigger script and its collider stops any further counts reaching
            // StraightCounter once it is complete.
            Destroy(GameObject.Find("StraightCollider").GetComponent<StraightCollider>());
            Destroy(GameObject.Find("StraightCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Straight Done");
            StraightnerBack();
            straightDone = true;
            
        }
        if (GameManager.Instance.CurlyCounter >= 46 && !curlDone)
        {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
            SoundsPlay();
            // This path stops the audio on Smoke1, while the straight path stops the Smoke
            // particle system.
            GameObject.Find("Smoke1").GetComponent<AudioSource>().Stop();
            CurlMask.SetActive(false);
            Destroy(Objects[1].GetComponent<BrushDrag>());
            Destroy(Objects[1].GetComponent<ScaleBtnEffect>());
            iTween.Stop(Objects[1]);
            Destroy(GameObject.Find("RollerCollider").GetComponent<RollerCollider>());
            Destroy(GameObject.Find("RollerCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Curl Done");
            CurlerBack();
            curlDone = true;
            
        }
        if (GameManager.Instance.GrowCounter >= 44 && !growDone)
        {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
            SoundsPlay();
            GameObject.Find("GrowParticle").GetComponent<ParticleSystem>().Stop();
            GrowMask.SetActive(false);
            // Turns Objects[2] back to zero rotation over one second.
            Objects[2].transform.DORotate(new Vector3(0, 0, 0), 1f, RotateMode.Fast).OnComplete(delegate ()
            {
            });
            Destroy(Objects[2].GetComponent<ScaleBtnEffect>());
            iTween.Stop(Objects[2]);
            Destroy(Objects[2].GetComponent<BrushDrag>());
            Destroy(GameObject.Find("GrowCollider").GetComponent<GrowCollider>());
            Destroy(GameObject.Find("GrowCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Grow Done");
            GrowBack();
            growDone = true;
        }
        // Trim finishes at 44 counts, like grow. It also stops the trimmer sound and its hair
        // particle before handing off to TrimBack.
        if (GameManager.Instance.TrimCounter >= 44 && !trimDone)
        {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Particle4").GetComponent<ParticleSystem>().Play();
               GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
            SoundsPlay();
            GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
            TrimMask.SetActive(false);
            Destroy(Objects[3].GetComponent<ScaleBtnEffect>());
            iTween.Stop(Objects[3]);
            Destroy(Objects[3].GetComponent<BrushDrag>());
            Destroy(GameObject.Find("TrimCollider").GetComponent<TrimCollider>());
            Destroy(GameObject.Find("TrimCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Trim Done");
            TrimBack();
            trimDone = true;
        }

    }
}
