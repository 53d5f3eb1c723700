/*
 * Runs a dress-up scene. Start shows the hair style and colour chosen earlier through GameManager.
 * The player then picks shirts, hats and glasses from three bars, shown one after another as
 * NextScroll advances count. Each pick swaps a sprite loaded from Resources, plays a particle
 * effect and random sounds, and briefly shows the smile. A locked item opens a price panel through
 * a LockClick method, which stores the chosen slot; the matching Buy method reads that slot,
 * spends coins from the "TotalCoins" PlayerPrefs key and saves a per-item unlock flag, so the
 * LockClick call must come first. Start and NextScroll reread those flags to remove locks already
 * bought, and Update shows the coin total every frame.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DressUpMen : MonoBehaviour
{
    /// <summary>
    /// Sprite holders for the character. Start switches on at most one of the four hair objects,
    /// and the Select methods change the sprite or alpha of Glasses, Hats, Shirts and Smile.
    /// </summary>
    public GameObject StraightHair,CurlyHair,GrowHair,TrimHair,Glasses,Hats,Shirts,Smile;
    /// <summary>
    /// SoundsPlay and SoundsMegic pick an index from 0 to 5, so taskArray and SoundsArray each need
    /// at least six entries.
    /// </summary>
    public AudioSource[] SoundsArray,taskArray;
    public GameObject DressBar,HatsBar,GlassBar;
    /// <summary>
    /// Price labels of the shirt, hat and glasses unlock panels, filled by LockClick, LockClickHat
    /// and LockClickGlass in that order.
    /// </summary>
    public Text CoinsText1,CoinsText2,CoinsText3;
    /// <summary>
    /// count tracks which bar NextScroll has reached (0 shirts, 1 hats, 2 glasses). Each slot
    /// remembers which locked item its open panel is for. A slot stays 0 until its LockClick method
    /// runs, and while it is 0 the matching Buy method does nothing.
    /// </summary>
    int count,dressSlot,hatSlot,glassSlot;
    /// <summary>
    /// Lock overlays in slot order, with index 0 covering the item for slot 1: ShirtsLock[0] goes
    /// with key "Dress5", HatsLock[0] with "Hat4" and GlassLock[0] with "Glass4".
    /// </summary>
    public Button[] ShirtsLock,HatsLock,GlassLock;
    public Text CoinsAre;

    
    /// <summary>
    /// Counts the glasses coin rewards paid in this scene. SelectGlasses pays only while it is 0,
    /// so at most once per scene load.
    /// </summary>
    int pesy;

    // Start is called before the first frame update
    void Start()
    {
        // Fixes the camera to a 3:4 width-to-height ratio.
        Camera.main.aspect = 0.75f;
        // Clears the reward amount left from an earlier scene; SelectGlasses sets it again.
        GameManager.Instance.CoinCounter = 0;
        GameObject.Find("ChooseShirt").GetComponent<AudioSource>().Play();

        // Only the first true flag in the order Straight, Curly, Grow, Trim takes effect, and if
        // none is true no hair is shown. The sprite path is the folder name plus ColorType, so a
        // ColorType of 2 loads "StraightHair/2".
        if (GameManager.Instance.Straight == true)
        {
            StraightHair.SetActive(true);
            StraightHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/"+GameManager.Instance.ColorType);
               
        }

        else if (GameManager.Instance.Curly == true)
        {
            CurlyHair.SetActive(true);
            CurlyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("CurlyHair/"+GameManager.Instance.ColorType);
        }
        else if(GameManager.Instance.Grow == true)
        {
            GrowHair.SetActive(true);
            GrowHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GrowHair/"+GameManager.Instance.ColorType);
        } 
        else if (GameManager.Instance.Trim == true)
        {
            TrimHair.SetActive(true);
            // The trim style loads its sprites from the TrimColor folder.
            TrimHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TrimColor/"+GameManager.Instance.ColorType);
        }

  


        //Check if the shrits are unlocked or not..;
        if (PlayerPrefs.GetInt("Dress5") == 1 )
        {
            // GameObject.Find returns only active objects, so the named button must be active at
            // Start or GetComponent is called on null.
            GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[0].gameObject);
        }
        if (PlayerPrefs.GetInt("Dress6") == 1 )
        {
            GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[1].gameObject);
        }
         if (PlayerPrefs.GetInt("Dress7") == 1 )
        {
            GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;
            Destroy(ShirtsLock[2].gameObject);
        }
        
    }
    /// <summary>
    /// num picks the sprite "Glasses/" + num. The method plays effects and two random sounds, makes
    /// the glasses and smile fully opaque, and schedules SmileOff for 1.2 s later.
    /// </summary>
    public void SelectGlasses(int num)
    {
        GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Glasses.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Glasses.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Glasses/" + num);
        // Invoke finds the method by its string name, so renaming SmileOff breaks this without a
        // compile error.
        Invoke("SmileOff", 1.2f);

        // The coin reward runs when the 1 s linear move of the Next object finishes, not at the
        // click itself.
        GameObject.Find("Next").transform.DOLocalMove(new Vector3(312f, 50.08f, 1), 1f).SetEase(Ease.Linear).OnComplete(()

        =>
        {
            if (pesy == 0)
            {
                // Random.Range with ints excludes the upper bound, so the reward is 20 to 29
                // coins, added to the saved total.
                GameManager.Instance.CoinCounter = Random.Range(20, 30);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                // Update rewrites CoinsAre with the total each frame, so this amount stays only
                // until this script's next Update.
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
                // Once pesy is above 0, later tween completions in this scene pay nothing.
                pesy++;
            }
        });
    }
    /// <summary>
    /// Follows the same flow as SelectGlasses with the "hats/" folder and the Particle1 effect. It
    /// gives no coins and moves the NextScroll object to (310, -58) instead of Next.
    /// </summary>
    public void SelectHats(int num)
    {
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Hats.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Hats.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("hats/" + num);
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(310f, -58f, 1), 1f).SetEase(Ease.Linear).OnComplete(()

        =>
        {
          
        });
         Invoke("SmileOff", 1.2f);
    }

    /// <summary>
    /// Same as SelectHats, but with the "shirts/" folder and the Particle5 effect.
    /// </summary>
    public void SelectShirts(int num)
    {
        GameObject.Find("Particle5").GetComponent<ParticleSystem>().Play();
        SoundsMegic();
        SoundsPlay();
        Shirts.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Shirts.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("shirts/" + num);
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(310f, -58f, 1), 1f).SetEase(Ease.Linear).OnComplete(()

        =>
        {
          
        });
         Invoke("SmileOff", 1.2f);
    }
    /// <summary>
    /// Alpha 0 hides the smile but keeps its sprite, so the Select methods can show it again by
    /// restoring alpha 1.
    /// </summary>
    void SmileOff()
    {
        Smile.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    }

    /// <summary>
    /// NextCall and Home both load SelectionScene. Purchases are already written to PlayerPrefs at
    /// this point, so leaving keeps them.
    /// </summary>
    void NextCall()
    {
        SceneManager.LoadScene("SelectionScene");
    }
    void Home()
    {
         SceneManager.LoadScene("SelectionScene");
    }
    /// <summary>
    /// Each call moves one step along shirts, hats, glasses, and from count 3 on nothing changes.
    /// For example, the first call sets count to 1, hides DressBar and shows HatsBar.
    /// </summary>
    void NextScroll()
    {
        count++;
        if (count == 1)
        {
            DressBar.SetActive(false);
            HatsBar.SetActive(true);

            // GameObject.Find returns only active objects, so the hat buttons must be active once
            // HatsBar is on. Key Hat4 pairs with button Hat4 and HatsLock[0], up to Hat7 with
            // HatsLock[3].
            if (PlayerPrefs.GetInt("Hat4") == 1)
            {
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
            }
            if (PlayerPrefs.GetInt("Hat5") == 1)
            {
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
            }
            if (PlayerPrefs.GetInt("Hat6") == 1)
            {
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
            }
            if (PlayerPrefs.GetInt("Hat7") == 1)
            {
                GameObject.Find("Hat7").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[3].gameObject);
            }

            // Moves NextScroll to x 587 after each bar change; SelectHats and SelectShirts move it
            // back to x 310.
            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587f, -58f, 1), 1f).SetEase(Ease.Linear).OnComplete(()

        =>
            {
               

            });
        }
        else if (count == 2)
        {
            // Second step: the hats bar gives way to the glasses bar and the ChooseGlasses sound
            // plays. Glass4 to Glass6 pair with buttons Glasses4 to Glasses6 and GlassLock[0] to
            // [2].
            HatsBar.SetActive(false);
            GlassBar.SetActive(true);
            GameObject.Find("ChooseGlasses").GetComponent<AudioSource>().Play();
            if (PlayerPrefs.GetInt("Glass4") == 1)
            {
                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
            }
            if (PlayerPrefs.GetInt("Glass5") == 1)
            {
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
            }
            if (PlayerPrefs.GetInt("Glass6") == 1)
            {
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
            }

            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587f, -58f, 1), 1f).SetEase(Ease.Linear).OnComplete(()

        =>
            {
            });

        }
    }


 
    /// <summary>
    /// Plays one of the first six taskArray clips at random, since Random.Range(0, 6) yields 0 to
    /// 5.
    /// </summary>
    public void SoundsPlay()
    {
        int rand = Random.Range(0, 6);
       
        Debug.Log(" Sound Played is = " + rand);
         taskArray[rand].Play();
    }
    /// <summary>
    /// Same as SoundsPlay but with SoundsArray. The two picks are independent, so a Select call can
    /// play any pair of clips.
    /// </summary>
    public void SoundsMegic()
    {
        int rand = Random.Range(0, 6);
        
        Debug.Log(" Sound Played is = " + rand);
        SoundsArray[rand].Play();
    }

    /// <summary>
    /// i picks the locked shirt, 1 to 3, priced 70, 90 and 110. It is kept in dressSlot so
    /// BuyDress knows which shirt the open panel refers to. Any other i opens the panel with
    /// CoinsText1 unchanged.
    /// </summary>
    public void LockClick(int i)
    {
        // CoinText is reset before the branch, so an unknown i leaves it at 0.
        GameManager.Instance.CoinText = 0;
        dressSlot = i;
        if( i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }
        else if( i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }
        else if( i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText1.text = GameManager.Instance.CoinText.ToString();
        }

        // Scaling to 1 over 1 s opens the panel; CancelDress and BuyDress scale it back to 0 to
        // close it.
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

            =>
            {
               

            });
    }
    public void CancelDress()
    {
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

            =>
            {
              
            });
    }

    /// <summary>
    /// Reads dressSlot from the last LockClick. A purchase needs more coins than the price, not an
    /// equal amount: with 70 coins slot 1 fails, and with 71 it leaves 1. Any failure, including a
    /// shirt that is already owned, closes the panel and shows NoEnoughCoins.
    /// </summary>
    public void BuyDress()
    {
        if (dressSlot == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 70 && PlayerPrefs.GetInt("Dress5") == 0)
            {
                // This price must match the 70 that LockClick shows, because the two are separate
                // literals.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                // Enables the button now, because the matching check in Start only runs on the
                // next load.
                GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;

                // Destroy the unlock object too
                Destroy(ShirtsLock[0].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Dress5", 1);

                //Close The Panel
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                   
                });

                // FinalSound and Particle3 are shared by every successful purchase of any item
                // type.
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                   
                });

                // NoEnoughCoins stays open until Cross scales it back to 0.
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        // The slot checks are separate ifs, but dressSlot can match only one of them per call.
        if (dressSlot == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 90 && PlayerPrefs.GetInt("Dress6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;

                // Destroy the unlock object too
                Destroy(ShirtsLock[1].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Dress6", 1);

                //Close The Panel
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                    
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                    
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        if (dressSlot == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 110 && PlayerPrefs.GetInt("Dress7") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;

                // Destroy the unlock object too
                Destroy(ShirtsLock[2].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Dress7", 1);

                //Close The Panel
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                   
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                   
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
    }
    /// <summary>
    /// Closes the NoEnoughCoins popup that any Buy method may open.
    /// </summary>
    public void Cross()
    {
        GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

        =>
        {
            

        });
    }

    //For The Hats
    public void LockClickHat(int i)
    {
        // Same as LockClick, but for hats and with a fourth slot at 130. i is kept in hatSlot for
        // BuyHat, and the price goes to CoinsText2.
        GameManager.Instance.CoinText = 0;
        hatSlot = i;
        if (i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 4)
        {
            GameManager.Instance.CoinText = 130;
            CoinsText2.text = GameManager.Instance.CoinText.ToString();
        }

        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

            =>
        {


        });
    }
    public void CancelHat()
    {
        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

            =>
        {

        });
    }

    /// <summary>
    /// Follows the same rules as BuyDress. Slots 1 to 4 cost 70, 90, 110 and 130, and each needs a
    /// strictly larger balance and an unset flag from Hat4 to Hat7. A success enables the matching
    /// button Hat4 to Hat7 and destroys HatsLock[0] to [3].
    /// </summary>
    public void BuyHat()
    {
        if (hatSlot == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 70 && PlayerPrefs.GetInt("Hat4") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;

                // Destroy the unlock object too
                Destroy(HatsLock[0].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Hat4", 1);

                //Close The Panel
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        if (hatSlot == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 90 && PlayerPrefs.GetInt("Hat5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;

                // Destroy the unlock object too
                Destroy(HatsLock[1].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Hat5", 1);

                //Close The Panel
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        if (hatSlot == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 110 && PlayerPrefs.GetInt("Hat6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
               


                // Destroy the unlock object too
                Destroy(HatsLock[2].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Hat6", 1);

                //Close The Panel
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        if (hatSlot == 4)
        {
            // With 200 coins slot 4 passes and leaves 70; with exactly 130 it fails.
            if (PlayerPrefs.GetInt("TotalCoins") > 130 && PlayerPrefs.GetInt("Hat7") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 130);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Hat7").GetComponent<Button>().enabled = true;
                
                // Destroy the unlock object too
                Destroy(HatsLock[3].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Hat7", 1);

                //Close The Panel
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
    }

    //For Glass



    public void LockClickGlass(int i)
    {
        // Glasses have three slots at 70, 90 and 110. i goes to glassSlot for BuyGlass, and the
        // price goes to CoinsText3.
        GameManager.Instance.CoinText = 0;
        glassSlot = i;
        if (i == 1)
        {
            GameManager.Instance.CoinText = 70;
            CoinsText3.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 2)
        {
            GameManager.Instance.CoinText = 90;
            CoinsText3.text = GameManager.Instance.CoinText.ToString();
        }
        else if (i == 3)
        {
            GameManager.Instance.CoinText = 110;
            CoinsText3.text = GameManager.Instance.CoinText.ToString();
        }

        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

            =>
        {


        });
    }
    public void CancelGlass()
    {
        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(()

            =>
        {

        });
    }

    /// <summary>
    /// Follows the same flow as BuyDress, using keys Glass4 to Glass6, buttons Glasses4 to Glasses6
    /// and GlassLock[0] to [2].
    /// </summary>
    public void BuyGlass()
    {
        if (glassSlot == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 70 && PlayerPrefs.GetInt("Glass4") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;

                // Destroy the unlock object too
                Destroy(GlassLock[0].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Glass4", 1);

                //Close The Panel
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        if (glassSlot == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") > 90 && PlayerPrefs.GetInt("Glass5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
               
                

                // Destroy the unlock object too
                Destroy(GlassLock[1].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Glass5", 1);

                //Close The Panel
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
        if (glassSlot == 3)
        {
            // A balance of exactly 110 fails this check and shows NoEnoughCoins.
            if (PlayerPrefs.GetInt("TotalCoins") > 110 && PlayerPrefs.GetInt("Glass6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110);
                print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));

                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                

                // Destroy the unlock object too
                Destroy(GlassLock[2].gameObject);

                //Save Unlock Value 1
                PlayerPrefs.SetInt("Glass6", 1);

                //Close The Panel
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()
                =>
                {
                });

                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(()

                =>
                {

                });

            }

        }
    }
    /// <summary>
    /// Refreshes the coin label from PlayerPrefs every frame, so purchases and rewards show without
    /// any other code updating it. The {0:00} format pads to two digits, so 5 shows as 05 and 123
    /// as 123.
    /// </summary>
    void Update()
    {
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
    }
}
