/*
 * Runs the trimming step of a haircut scene. Start resets the coin counter and shows the hair
 * object for the first style flag set on GameManager.Instance, with its sprite loaded for the
 * current ColorType. It then makes the trimmer draggable. Update watches
 * GameManager.Instance.TrimCounter, which rises as trim mask pieces are cut, and once it reaches
 * 21 it removes the trimming tools a single time. TrimBack then slides the trimmer away and the
 * Next button in, and adds a random coin award to the total saved in PlayerPrefs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShavingScene : MonoBehaviour
{
    public GameObject StraightHair, CurlyHair, GrowHair, TrimHair;

    public GameObject TrimMask;

    /// <summary>
    /// Both arrays are indexed with Random.Range(0, 6), so each needs at least six entries or
    /// playback throws an index error.
    /// </summary>
    public AudioSource[] SoundsArray;     //For Instances
    public AudioSource[] taskArray;       //For Tasks

    private bool trimDone;

    public Text CoinsAre;

    // Start is called before the first frame update
    void Start()
    {
        // Starts the scene with no award; TrimBack sets the real amount when trimming ends.
        GameManager.Instance.CoinCounter = 0;
        // Forces a 3:4 view on the main camera, whatever the screen shape.
        Camera.main.aspect = 0.75f;
        // The flags are checked in order Straight, Curly, Grow, Trim, so only the first true one
        // shows hair; if none is set, no hair object is activated.
        if (GameManager.Instance.Straight)
        {
            StraightHair.SetActive(true);
            StraightHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("StraightHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Curly)
        {
            CurlyHair.SetActive(true);
            CurlyHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("CurlyHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Grow)
        {
            GrowHair.SetActive(true);
            GrowHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GrowHair/" + GameManager.Instance.ColorType);
        }
        else if (GameManager.Instance.Trim)
        {
            TrimHair.SetActive(true);
            // The trim sprite comes from the "TrimColor/" resource folder, not one named after the
            // hair object.
            TrimHair.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TrimColor/" + GameManager.Instance.ColorType);
        }

        // Lets the player drag Trimmer2; Update later destroys this BrushDrag to end dragging.
        TrimDrag();


        // The Animator is enabled before Play because the finish block in Update turns it off.
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = true;
        GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("Think4");

    }

    void TrimDrag()
    {
        GameObject.Find("Trimmer2").AddComponent<BrushDrag>();
    }

    void TrimBack()
    {
        // Moves the trimmer to local (4, -260) over one second. The nested OnComplete callbacks
        // make the smile, the Next button and the coin award happen one after another, not at
        // once.
        GameObject.Find("Trimmer2").transform.DOLocalMove(new Vector3(4f, -260f, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            GameObject.Find("Smile").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Next").transform.DOLocalMove(new Vector3(2.87f, 0.5f, 1), 1f).SetEase(Ease.Linear).OnComplete(() =>
            {
                // The int overload excludes the upper bound, so the award is 20 to 29.
                GameManager.Instance.CoinCounter = Random.Range(20, 30);
                GameObject.Find("CoinsParticle").GetComponent<ParticleSystem>().Play();
                // GetInt returns 0 for a missing key, so the first award starts the total; e.g. 40
                // saved plus 25 awarded stores 65.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.Instance.CoinCounter);
                Debug.Log("PlayerPref coins wala = " + PlayerPrefs.GetInt("TotalCoins"));
                CoinsAre.text = GameManager.Instance.CoinCounter.ToString();
            });
        });
    }

    void NextCall()
    {
        // Maps each shaving scene name to its dress-up scene; any other active scene name loads
        // nothing.
        if (SceneManager.GetActiveScene().name == "ShavingScene")
        {
            SceneManager.LoadScene("DressUpMen");
        }
        else if (SceneManager.GetActiveScene().name == "ShavingSceneMen2")
        {
            SceneManager.LoadScene("DressUpMen2");
        }
        else if (SceneManager.GetActiveScene().name == "ShavingSceneMen4")
        {
            SceneManager.LoadScene("DressUpMen3");
        }
    }

    public void SoundsPlay()
    {
        // Picks an index from 0 to 5, since the int overload excludes 6.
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
    /// Returns to the selection scene.
    /// </summary>
    void Home()
    {
        SceneManager.LoadScene("SelectionScene");
    }
    // Update is called once per frame
    void Update()
    {
        // Shows the saved total padded to two digits (7 becomes 07, 125 stays 125). This runs
        // every frame, so it replaces the text TrimBack writes.
        CoinsAre.text = string.Format("{0:00}", PlayerPrefs.GetInt("TotalCoins"));
        // trimDone makes the finish block run once, even though TrimCounter stays at or
        // above 21.
        if (GameManager.Instance.TrimCounter >= 21 && !trimDone)
        {
            // Hides the arrow by setting its alpha to 0 instead of deactivating it.
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            this.transform.localRotation = Quaternion.Euler(0, 0, 0);

            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().enabled = false;

            GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
            SoundsMegic();
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
            SoundsPlay();
            GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
            TrimMask.SetActive(false);
            // Removing these components stops the trimmer from scaling or being dragged, and stops
            // TrimCollider from receiving any more trigger events.
            Destroy(GameObject.Find("Trimmer2").GetComponent<ScaleBtnEffect>());
            iTween.Stop(GameObject.Find("Trimmer2"));
            Destroy(GameObject.Find("Trimmer2").GetComponent<BrushDrag>());
            Destroy(GameObject.Find("TrimCollider").GetComponent<ShavingCollider>());
            Destroy(GameObject.Find("TrimCollider").GetComponent<BoxCollider2D>());
            Debug.Log("Trim Done");
            // trimDone is set in the same frame the tweens start, so TrimBack runs once.
            TrimBack();
            trimDone = true;
        }
    }
}
