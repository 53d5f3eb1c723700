/*
 * Drives the main menu: a first-launch privacy panel, the rate, privacy, store and exit panels,
 * and the move to the selection scene. Panels are shown and hidden by tweening their scale with
 * DOTween, to 0.9 or 1 to show and to zero to hide, rather than by toggling them active. Each
 * button handler first plays a random click sound from SoundsArray. The Privacy preference records
 * that the first-launch panel has already appeared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class MainMenu : MonoBehaviour {
    /// <summary>
    /// SoundsPlay picks indexes 0 to 4, so this array needs at least five sources.
    /// </summary>
    public AudioSource[] SoundsArray;
    // Use this for initialization
    void Start()
    {
        GameManager.Instance.CoinCounter = 0;
        // GetInt with default 0 makes the first launch show the panel, and the flag is then set to
        // 1 so later launches shrink it to zero. A stored value other than 0 or 1 runs neither
        // branch.
        if (PlayerPrefs.GetInt("Privacy", 0) == 0)
        {
            GameObject.Find("PrivacyPanel").transform.DOScale(new Vector3(0.9f, 0.9f, 1f), 0.1f).SetEase(Ease.InOutElastic).OnComplete(() =>
            {
            });
            PlayerPrefs.SetInt("Privacy", 1);
        }

        else if (PlayerPrefs.GetInt("Privacy") == 1)
        {
            GameObject.Find("PrivacyPanel").transform.DOScale(new Vector3(0.0f, 0.0f, 0f), 0.1f).SetEase(Ease.InOutElastic).OnComplete(() =>
            {
            });
        }
    }


    public void ClickButtoPlay()
    {
        SoundsPlay();

        Debug.Log("Play Game");

        Application.LoadLevel("SelectionScene");
    }


    public void Rate()
    {
        SoundsPlay();

        GameObject.Find("RateUsPanel").transform.DOScale(new Vector3(0.9f, 0.9f, 1f), .5f).SetEase(Ease.OutBounce).OnComplete(() =>
        {
            // Once the panel finishes bouncing in, the Yes button pulses between its own scale and
            // 1.1 until NoRateApp stops it.
            iTween.ScaleTo(GameObject.Find("Yes"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        });
    }

    public void YesRateApp()
    {
        Debug.Log("Rating Link");
        SoundsPlay();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.barbershop");
    }

    public void MoreGames()
    {
        Debug.Log("More Link");
        SoundsPlay();

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void NoRateApp()
    {
        SoundsPlay();

        GameObject.Find("RateUsPanel").transform.DOScale(new Vector3(0.0f, 0.0f, 0f), .5f).SetEase(Ease.OutBounce).OnComplete(() =>
        {
            // Stops the pulse started in Rate, which would otherwise keep looping on the hidden
            // button.
            iTween.Stop(GameObject.Find("Yes"));
        });
    }

    public void Privacy()
    {
        SoundsPlay();

        GameObject.Find("PrivacyPanel").transform.DOScale(new Vector3(0.9f, 0.9f, 1f), .5f).SetEase(Ease.OutBounce).OnComplete(() =>
        {
        });
    }

    public void VisitSite()
    {
        Debug.Log("Privacy Link");
        SoundsPlay();

        Application.OpenURL("https://privacy.studio.example/2019/01/our-policy-is-designed-to-help-you.html");
    }
    public void AcceptPrivacy()
    {
        SoundsPlay();

        GameObject.Find("PrivacyPanel").transform.DOScale(new Vector3(0.0f, 0.0f, 0f), .5f).SetEase(Ease.OutBounce).OnComplete(() =>
        {
        });
    }

    public void YesExit()
    {   
       SoundsPlay();

        // Application.Quit has no effect when running in the editor.
        Application.Quit();  
        
       
    }

    public void NoExit()
    {
        SoundsPlay();

        GameObject.Find("ExitPanel").transform.DOScale(new Vector3(0.0f, 0.0f, 0f), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
        {
        });


    }

    public void SoundsPlay()
    {
        int R;
        R = UnityEngine.Random.Range(0, 5);
        Debug.Log(" Sound Played is = " + R);

        SoundsArray[R].Play();
    }

    // Update is called once per frame
    void Update()
    {

        // Escape, which is also the back key on Android, opens the exit panel, and NoExit shrinks
        // it again.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            GameObject.Find("ExitPanel").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.InOutElastic).OnComplete(() =>
            {


            });

        }

    }
}
