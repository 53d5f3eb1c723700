/*
 * Handles the character selection screen. Start slides the content list into place, SelectLevel
 * loads one of five washing scenes, and the other handlers open or close popup panels by toggling
 * them active. Click feedback comes from SoundsPlay, which picks a random source among the first
 * five in SoundsArray.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class SelectionScene : MonoBehaviour {
    public AudioSource[] SoundsArray;

    public GameObject Pop1;
    public GameObject Pop2;
    public GameObject Congo;

    public GameObject UnlockAllPanel;
    public GameObject UnlockScene1Penel;
    public GameObject UnlockScene2Penel;

    public GameObject PurchaseFullPop;

    public GameObject RatePanel;
    public GameObject PurchaseHalfPop;
    // Use this for initialization
    void Start () {
        // Forces the same 3:4 view the haircut scene uses.
        Camera.main.aspect = 0.75f;
        // Tweens the content panel to a fixed local position over 2.5 seconds with an elastic
        // ease.
        GameObject.Find("content").transform.DOLocalMove(new Vector3(5.399994f, -416f,1f), 2.5f, false).SetEase(Ease.InOutElastic).OnComplete(() =>
        {

        });
    }
 
    /// <summary>
    /// num values 1 to 5 load WashingScene, WashingSceneGirl1, WashingSceneMen3, WashingSceneGirl2
    /// and WashingSceneMen2 in that order; any other value only plays the click sound.
    /// </summary>
    public void SelectLevel(int num)
    {
        SoundsPlay();
        if (num == 1)
        {

            Debug.Log("Char1  Selection");
            Application.LoadLevel("WashingScene");
        }
        if (num == 2)
        {
            Debug.Log("Char2 Selection");
            Application.LoadLevel("WashingSceneGirl1");
            
        }
        if (num == 3)
        {
            Debug.Log("Char3 Selection");
            Application.LoadLevel("WashingSceneMen3");

        }
        if (num == 4)
        {
            Debug.Log("Char4 Selection");
            Application.LoadLevel("WashingSceneGirl2");

        }
        if (num == 5)
        {
            Debug.Log("Char5Selection");
            Application.LoadLevel("WashingSceneMen2");

        }
    }

    public void SoundsPlay()
    {
        int R;
        // Integer Range excludes 5, so R is 0 to 4.
        R = UnityEngine.Random.Range(0, 5);
        Debug.Log(" Sound Played is = " + R);

        SoundsArray[R].Play();
    }

    public void Home()
    {
        Application.LoadLevel("MainMenu");
    }

    public void CrossPop1()
    {
        Pop1.SetActive(false);
    }
    public void CrossPop2()
    {
        Pop2.SetActive(false);
    }
    public void CrossPopCongo()
    {
        // Closing Congo also fires CongoParticle and a click sound.
        Congo.SetActive(false);
        GameObject.Find("CongoParticle").GetComponent<ParticleSystem>().Play();
        SoundsPlay();
    }

    public void UnlockAll()
    {
        UnlockAllPanel.SetActive(true);
    }
    
    public void CancelAll()
    {
        UnlockAllPanel.SetActive(false);
    }
    public void CancelScene1()
    {
        UnlockScene1Penel.SetActive(false);
    }
    public void CancelScene2()
    {
        UnlockScene2Penel.SetActive(false);
    }

    public void UnlockScene1()
    {
        UnlockScene1Penel.SetActive(true);
    }
    public void UnlockScene2()
    {
        UnlockScene2Penel.SetActive(true);
    }

    public void PurchaseFullNot()
    {
        PurchaseFullPop.SetActive(false);
    }

    public void YesRateApp()
    {
        Debug.Log("Rating Link");
        SoundsPlay();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.barbershop");
    }

    public void NoRateApp()
    {
        SoundsPlay();



        // Unlike in MainMenu, this rate panel is hidden by deactivating it rather than by scaling
        // it down.
        RatePanel.SetActive(false);
    }
    public void PurchaseHalfNot()
    {
        PurchaseHalfPop.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
		
	}
}
