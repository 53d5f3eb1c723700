/*
 * Counts grow strokes. When the object named GrowCollider touches a Grow-tagged piece, it animates
 * the grower, plays its particle, and disables that piece's mask and collider so it is counted
 * only once. It then adds one to the shared GrowCounter, which HairCutting compares against 44.
 */
using UnityEngine;
using DG.Tweening;

public class GrowCollider : MonoBehaviour
{

    void Start()
    {
        // Zeroes the shared counter so progress from an earlier visit to the scene does not carry
        // over.
        GameManager.Instance.GrowCounter = 0;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (this.gameObject.name == "GrowCollider")
        {
        // The other hair layers, their masks and the tools at indexes 0, 1 and 3 are hidden on any
        // entry, before the tag is checked.
        HairCutting.instance.StraightHair.SetActive(false);
        HairCutting.instance.StrightMask.SetActive(false);
        HairCutting.instance.CurlHair.SetActive(false);
        HairCutting.instance.CurlMask.SetActive(false);
        HairCutting.instance.TrimHair.SetActive(false);
        HairCutting.instance.TrimMask.SetActive(false);
        HairCutting.instance.Objects[1].SetActive(false);
        HairCutting.instance.Objects[0].SetActive(false);
        HairCutting.instance.Objects[3].SetActive(false);
            if (other.tag == "Grow")
            {
                print("GrowCollider collide");
                GameObject.Find("Grower").transform.DORotate(new Vector3(0, 0, 53.79f), 0.6f, RotateMode.Fast).SetEase(Ease.InOutElastic).OnComplete(delegate ()
                {
                });
                GameObject.Find("GrowParticle").GetComponent<ParticleSystem>().Play();
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.GrowCounter++;
            }
            else
            {
                 // A non-Grow collider is also switched off so it cannot trigger this again, and
                 // the grow particle stops.
                 other.GetComponent<BoxCollider2D>().enabled = false;
                GameObject.Find("GrowParticle").GetComponent<ParticleSystem>().Stop();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

}
