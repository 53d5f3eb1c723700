/*
 * Tracks the trim cut. Start zeroes TrimCounter, which ShavingScene watches until it reaches 21.
 * Every entry into the object named TrimCollider makes CuttedHair show only inside masks and hides
 * the straight, curl and grow hair with their masks, along with Objects 0 to 2. A Mask-tagged
 * collider is then uncovered and counted while the HairParticle2 particles play; any other
 * collider is switched off and the particles stop.
 */
using UnityEngine;

public class TrimCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameManager.Instance.TrimCounter = 0;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (transform.gameObject.name == "TrimCollider")
        {
            // VisibleInsideMask makes the cut-hair sprite appear only where sprite masks cover it.
            HairCutting.instance.CuttedHair.GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
            HairCutting.instance.StraightHair.SetActive(false);
            HairCutting.instance.StrightMask.SetActive(false);

            HairCutting.instance.CurlHair.SetActive(false);
            HairCutting.instance.CurlMask.SetActive(false);

            HairCutting.instance.GrowHair.SetActive(false);
            HairCutting.instance.GrowMask.SetActive(false);

            HairCutting.instance.Objects[1].SetActive(false);
            HairCutting.instance.Objects[2].SetActive(false);
            // Objects 0 to 2 are hidden, leaving Objects[3] as it is.
            HairCutting.instance.Objects[0].SetActive(false);
            if (other.tag == "Mask")
            {
                print("TrimCollider collide");
                if (!GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Play();
                }
                // Disabling the mask and its collider keeps each piece from raising TrimCounter
                // more than once.
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.TrimCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
                if (GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
                }
            }

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
