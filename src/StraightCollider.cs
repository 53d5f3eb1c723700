/*
 * Tracks the straight-hair cut. Start zeroes StraightCounter, and every entry into the object
 * named StraightCollider first hides the curl, grow and trim hair with their masks, along with
 * Objects 1 to 3. A Mask-tagged collider is then uncovered and counted; any other collider is
 * switched off and the Smoke particles stop.
 */
using UnityEngine;

public class StraightCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameManager.Instance.StraightCounter = 0;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (transform.gameObject.name == "StraightCollider")
        {
            HairCutting.instance.CurlHair.SetActive(false);
            HairCutting.instance.CurlMask.SetActive(false);

            HairCutting.instance.GrowHair.SetActive(false);
            HairCutting.instance.GrowMask.SetActive(false);

            HairCutting.instance.TrimHair.SetActive(false);
            HairCutting.instance.TrimMask.SetActive(false);

            // Only indices 1 to 3 are hidden here; Objects[0] is left as it is.
            HairCutting.instance.Objects[1].SetActive(false);
            HairCutting.instance.Objects[2].SetActive(false);
            HairCutting.instance.Objects[3].SetActive(false);
            if (other.tag == "Mask")
            {
                print("Straight collide");
                if (!GameObject.Find("Smoke").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
                }
                // Turning off the mask reveals the cut area, and turning off its collider makes
                // each mask piece count once.
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.StraightCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
                if (GameObject.Find("Smoke").GetComponent<ParticleSystem>().isPlaying)
                {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
                }
            }

        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
