/*
 * Runs a dress-up scene where taps on wardrobe buttons swap the sprites of three outfit layers,
 * each with particles and two random sounds. The sprites load by index from the Resources folders
 * "DressGirl", "bands" and "necklace". NextScroll moves the player from the dress bar to the hats
 * bar and then to the glasses bar, and re-enables items whose ownership flag in PlayerPrefs is 1.
 * Locked items are bought in two steps: a LockClick method records a slot and opens a price panel,
 * then the matching Buy method checks the saved "TotalCoins" balance, deducts the price and saves
 * the ownership flag. The first glasses pick in a scene pays a one-time random coin bonus, and
 * Update shows the saved balance every frame.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DressUpGirl : MonoBehaviour {

    public GameObject Glasses;
    public GameObject Hats;
    public GameObject Shirts, Smile;
    /// <summary>
    /// SoundsMegic and SoundsPlay index these arrays with a random value from 0 to 5, so each array
    /// needs at least six entries.
    /// </summary>
    public AudioSource[] SoundsArray;
    public AudioSource[] taskArray;

    public GameObject DressBar;
    public GameObject HatsBar;
    public GameObject GlassBar;

    /// <summary>
    /// Counts NextScroll calls in this scene: 1 switches to the hats bar, 2 switches to the glasses
    /// bar, and higher values do nothing.
    /// </summary>
    int count;
    public Text CoinsText1;
    public Text CoinsText2;

    public Text CoinsText3;
    /// <summary>
    /// Each of the three slot fields holds the slot (1 to 3) from the last lock click in its
    /// category, and the matching Buy method reads it. pesy counts coin bonuses already paid in
    /// this scene, so SelectGlasses pays at most one.
    /// </summary>
    int dressSlot, hatSlot, glassSlot, pesy = 0;


    /// <summary>
    /// Indexes 0, 1 and 2 of each lock array belong to items 4, 5 and 6 of that category. For
    /// example, ShirtsLock[1] goes with Shirt5 and key "frok5". An entry is destroyed once its item
    /// is owned, so each array needs at least three entries.
    /// </summary>
    public Button[] ShirtsLock;
    public Button[] HatsLock;
    public Button[] GlassLock;

    public Text CoinsAre;

    void Start () {
        // Forces the main camera to a 0.75 width-to-height ratio (3:4, portrait), whatever the
        // screen shape.
        Camera.main.aspect = 0.75f;
        // Resets the shared bonus counter. SelectGlasses sets it again when it pays the bonus.
        GameManager.Instance.CoinCounter = 0;
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install none of these
        // dresses unlock here. The hat and necklace flags are checked later, in NextScroll, when
        // their bars are shown.
        if (PlayerPrefs.GetInt ("frok4") == 1) {
            GameObject.Find ("Shirt4").GetComponent<Button> ().enabled = true;
            Destroy (ShirtsLock [0].gameObject);
        }

        if (PlayerPrefs.GetInt ("frok5") == 1) {
            GameObject.Find ("Shirt5").GetComponent<Button> ().enabled = true;
            Destroy (ShirtsLock [1].gameObject);
        }

        if (PlayerPrefs.GetInt ("frok6") == 1) {
            GameObject.Find ("Shirt6").GetComponent<Button> ().enabled = true;
            Destroy (ShirtsLock [2].gameObject);
        }

    }

    //Getting Glasses and doing stuffs
    public void SelectGlasses(int num){
		// GameObject.Find searches by name on every call and returns only active objects. An
		// active "Particle5" with a ParticleSystem must exist, or this line throws.
		GameObject.Find ("Particle5").GetComponent<ParticleSystem> ().Play ();
        SoundsMegic();
        SoundsPlay();
        // Sets an opaque white tint, so the glasses layer becomes fully visible even if it was
        // transparent before.
        Glasses.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
       


        // The tween lasts one second and the callback runs only when it ends. The sprite change at
        // the end of this method happens right away, and any coin bonus comes a second later.
        GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() => {
           
            // Random.Range with int arguments excludes the upper bound, so the bonus is 20 to 29
            // coins. pesy becomes 1 after the first payout, so later completions in the same scene
            // skip this block, even when several taps queued several callbacks. Example: a bonus
            // of 25 on a saved balance of 40 leaves 65 in "TotalCoins".
            if (pesy == 0) { GameManager.Instance.CoinCounter = UnityEngine.Random.Range(20, 30);
						GameObject.Find ("CoinsParticle").GetComponent<ParticleSystem> ().Play ();
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins")); CoinsAre.text = GameManager.Instance.CoinCounter.ToString(); pesy++;

            } });
        // num picks the sprite by file name; num 3 loads "necklace/3". A missing file makes Load
        // return null, and the renderer then shows nothing.
        Glasses.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("necklace/" + num);
    }


    //Getting Hats and doing stuffs
    public void SelectHats(int num)
    {
		GameObject.Find ("Particle2").GetComponent<ParticleSystem> ().Play ();
        SoundsMegic();
        SoundsPlay();
        // Like SelectGlasses, this makes the hat layer opaque, but hats pay no coin bonus.
        Hats.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);




        // Moves the scroll button to its first position over one second. The empty completion
        // callback has no effect.
        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(310f, -58f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() => { });
        Hats.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("bands/" + num);
    }

    //Getting Shirts and doing stuffs
    public void SelectShirts(int num){
		GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
        SoundsMegic ();
        SoundsPlay ();


        
        // Unlike hats and glasses, this leaves the Shirts renderer colour as it is.
        GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(310f, -58f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() => { });
        Shirts.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("DressGirl/" + num);

    }

    /// <summary>
    /// Sets alpha to 0, which hides the smile sprite and keeps its RGB white.
    /// </summary>
    void SmileOff(){
        Smile.GetComponent <SpriteRenderer >().color = new Color (1, 1, 1, 0);
    }

    /// <summary>
    /// NextCall and Home both load "SelectionScene" in single mode. This replaces the scene and
    /// drops its fields, such as count and pesy.
    /// </summary>
    void NextCall(){
        SceneManager.LoadScene("SelectionScene");
    }
    
    public void SoundsPlay(){
        // Range(0, 6) returns 0 to 5. The chosen index is logged before the sound plays.
        int randSound = UnityEngine.Random.Range(0, 6); Debug.Log(" Sound Played is = " + randSound);
        taskArray[randSound].Play();
    }
    public void SoundsMegic(){
        int randSound = UnityEngine.Random.Range(0, 6);
        Debug.Log(" Sound Played is = " + randSound);
        SoundsArray[randSound].Play();
    }

    void Home(){
        SceneManager.LoadScene("SelectionScene");
    } 

    /// <summary>
    /// Each call advances one step. Nothing in this class resets count, so the sequence runs once
    /// per scene load.
    /// </summary>
    void NextScroll(){
        count++;
        if (count == 1) { 
            // GameObject.Find returns only active objects, so Hat4 to Hat6 must be active once
            // HatsBar is shown, or the lookups below return null.
            DressBar.SetActive(false); HatsBar.SetActive(true);
            if (PlayerPrefs.GetInt("band4") == 1)
            {
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
            }

            if (PlayerPrefs.GetInt("band5") == 1)
            {
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
            }

            if (PlayerPrefs.GetInt("band6") == 1)
            {
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
            }
            // Both steps move the scroll button to the same spot (587, -58), so after the first
            // step it stays there.
            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587f, -58f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() => { }); }

        else if(count == 2){ 
            HatsBar.SetActive(false); GlassBar.SetActive(true);
            // The "neclace" key spelling must match the one BuyGlass writes, or owned necklaces
            // stay locked.
            if (PlayerPrefs.GetInt("neclace4") == 1)
            {
                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
            }

            if (PlayerPrefs.GetInt("neclace5") == 1)
            {
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
            }

            if (PlayerPrefs.GetInt("neclace6") == 1)
            {
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
            }
            GameObject.Find("NextScroll").transform.DOLocalMove(new Vector3(587f, -58f, 1f), 1f, false).SetEase(Ease.Linear).OnComplete(() => { }); }
    }

    #region Shirts Locks
    public void LockClick(int i)
    {
        // CoinText is cleared first, so an i outside 1 to 3 leaves it at 0. The panel still opens,
        // CoinsText1 keeps its old text, and BuyDress then matches no slot.
        GameManager.Instance.CoinText = 0;
        // dressSlot remembers which slot BuyDress should buy. It stays 0 until a lock is clicked,
        // and while it is 0 BuyDress does nothing.
        dressSlot = i;
        // Slot 1 costs 70, slot 2 costs 90 and slot 3 costs 110. BuyDress repeats these numbers,
        // so a price change must be made in both places.
        if (i == 1) { GameManager.Instance.CoinText = 70; CoinsText1.text = GameManager.Instance.CoinText.ToString(); }
        else if (i == 2) { GameManager.Instance.CoinText = 90; CoinsText1.text = GameManager.Instance.CoinText.ToString(); }
        else if (i == 3) { GameManager.Instance.CoinText = 110; CoinsText1.text = GameManager.Instance.CoinText.ToString(); }

        // Grows the panel from scale 0 to full size over one second. CancelDress and the BuyDress
        // paths shrink it back to 0.
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });
    }

    /// <summary>
    /// Hides the panel but keeps dressSlot, so a later BuyDress still uses the last clicked slot.
    /// </summary>
    public void CancelDress()
    {
        GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });
    }

    /// <summary>
    /// Does nothing when dressSlot is 0 or outside 1 to 3. A purchase needs enough coins and an
    /// item not yet owned. If either check fails, the panel closes and NoEnoughCoins opens, even
    /// when the only reason is that the item is already owned.
    /// </summary>
    public void BuyDress() {
        if (dressSlot == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 70 && PlayerPrefs.GetInt("frok4") == 0)
            {
                // The deduction, button enable, lock removal and flag save happen together. On the
                // next load, Start sees frok4 at 1 and unlocks the dress again without charging.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Shirt4").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[0].gameObject);
                PlayerPrefs.SetInt("frok4", 1);
                // Closes in half a second, faster than the one-second opening in LockClick.
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();

            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                // NoEnoughCoins stays open until Cross shrinks it.
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }

        // dressSlot keeps its value after a purchase. A second BuyDress for the same slot fails
        // the ownership check and shows NoEnoughCoins.
        if (dressSlot == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 90 && PlayerPrefs.GetInt("frok5") == 0)
            {
                // Example: with 100 coins, slot 2 leaves 10, while the same 100 coins fail slot 3,
                // which needs 110.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Shirt5").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[1].gameObject);
                PlayerPrefs.SetInt("frok5", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }

        if (dressSlot == 3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 110 && PlayerPrefs.GetInt("frok6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Shirt6").GetComponent<Button>().enabled = true;
                Destroy(ShirtsLock[2].gameObject);
                PlayerPrefs.SetInt("frok6", 1);
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockDressPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }
    }

    public void Cross()
    {

        GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });

    }
    #endregion


    #region Hats Locks

    /// <summary>
    /// This works like LockClick, but for bands: slots 1 to 3 cost 70, 90, 110 and map to Hat4 to
    /// Hat6. hatSlot stays 0 until a lock is clicked.
    /// </summary>
    public void LockClickBands(int i) {
        GameManager.Instance.CoinText = 0;
        hatSlot = i;

        if (i == 1) { GameManager.Instance.CoinText = 70; CoinsText2.text = GameManager.Instance.CoinText.ToString(); }
        else if (i == 2) { GameManager.Instance.CoinText = 90; CoinsText2.text = GameManager.Instance.CoinText.ToString(); }
        else if (i == 3) { GameManager.Instance.CoinText = 110; CoinsText2.text = GameManager.Instance.CoinText.ToString(); }

        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });
    }

    public void CancelHat()
    {

        GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });
    }

    /// <summary>
    /// Uses the same checks and effects as BuyDress, with hatSlot, the band4 to band6 keys, Hat4 to
    /// Hat6 and UnlockHatPanel. NextScroll reads back the flags it saves in its first step.
    /// </summary>
    public void BuyBands() {

        if (hatSlot == 1)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 70 && PlayerPrefs.GetInt("band4") == 0 )
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat4").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[0].gameObject);
                PlayerPrefs.SetInt("band4", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }



        if (hatSlot == 2) {
            if (PlayerPrefs.GetInt("TotalCoins") >= 90&& PlayerPrefs.GetInt("band5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat5").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[1].gameObject);
                PlayerPrefs.SetInt("band5", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }
        if (hatSlot == 3) { if (PlayerPrefs.GetInt("TotalCoins") >= 110 && PlayerPrefs.GetInt("band6") == 0)
            {
                // The check uses >=, so exactly 110 coins is enough and leaves a balance of 0.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Hat6").GetComponent<Button>().enabled = true;
                Destroy(HatsLock[2].gameObject);
                PlayerPrefs.SetInt("band6", 1);
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockHatPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }          }
    }
    #endregion


    #region Glasses Locks

    /// <summary>
    /// This works like LockClick, but for necklaces: slots 1 to 3 cost 70, 90, 110 and map to
    /// Glasses4 to Glasses6 through glassSlot.
    /// </summary>
    public void LockClickNeclace(int i) {
        GameManager.Instance.CoinText = 0;
        glassSlot = i;
        if (i == 1) { GameManager.Instance.CoinText = 70; CoinsText3.text = GameManager.Instance.CoinText.ToString(); }
        else if (i == 2) { GameManager.Instance.CoinText = 90; CoinsText3.text = GameManager.Instance.CoinText.ToString(); }
        else if (i == 3) { GameManager.Instance.CoinText = 110; CoinsText3.text = GameManager.Instance.CoinText.ToString(); }

        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });
    }

    public void CancelGlass()
    {

        GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(() => { });
    }

    /// <summary>
    /// Uses the same checks and effects as BuyDress, with glassSlot, the neclace4 to neclace6 keys,
    /// Glasses4 to Glasses6 and UnlockGlassPanel. NextScroll reads back the flags it saves in its
    /// second step.
    /// </summary>
    public void BuyGlass()
    {
        // The print calls in this method only log progress and do not change the outcome.
        print("Necles buying");
        if (glassSlot == 1)
        {
            print("Necles");

            if (PlayerPrefs.GetInt("TotalCoins") >= 70 && PlayerPrefs.GetInt("neclace4") == 0)
            {
                print("Necles got");
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 70); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Glasses4").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[0].gameObject);
                PlayerPrefs.SetInt("neclace4", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }
        if (glassSlot == 2)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 90 && PlayerPrefs.GetInt("neclace5") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 90); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Glasses5").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[1].gameObject);
                PlayerPrefs.SetInt("neclace5", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }
        if (glassSlot ==3)
        {
            if (PlayerPrefs.GetInt("TotalCoins") >= 110 && PlayerPrefs.GetInt("neclace6") == 0)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 110); print("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                GameObject.Find("Glasses6").GetComponent<Button>().enabled = true;
                Destroy(GlassLock[2].gameObject);
                PlayerPrefs.SetInt("neclace6", 1);
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("FinalSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
            }
            else
            {
                print("Not enough coins");
                GameObject.Find("UnlockGlassPanel").transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });
                GameObject.Find("NoEnoughCoins").transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetEase(Ease.InOutElastic).OnComplete(() => { });

            }
        }
    }


    #endregion
    void Update () {
		
        // "{0:00}" pads to at least two digits, so 5 shows as "05" and 120 as "120". This runs
        // every frame, so within a frame of any change CoinsAre shows the saved balance, including
        // the amount SelectGlasses writes there.
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
	}

}
