/*
 * Counts curler passes over hair mask tiles: each trigger from a Mask-tagged object turns that
 * mask off and adds one to GameManager.Instance.CurlyCounter, which Start zeroes.
 */
using UnityEngine;

public class RollerCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameManager.Instance.CurlyCounter = 0;

    }

 
    /// <summary>
    /// Does anything only when this object is named RollerCollider.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "RollerCollider")
        {
            // Every trigger, whatever its tag, hides the straight, grow and trim layers and
            // Objects 0, 2 and 3 through HairCutting.instance, so that instance must already be
            // set.
            HairCutting.instance.StraightHair.SetActive(false);
            HairCutting.instance.StrightMask.SetActive(false);
            HairCutting.instance.GrowHair.SetActive(false);
            HairCutting.instance.GrowMask.SetActive(false);
            HairCutting.instance.TrimHair.SetActive(false);
            HairCutting.instance.TrimMask.SetActive(false);
            HairCutting.instance.Objects[0].SetActive(false);
            HairCutting.instance.Objects[2].SetActive(false);
            HairCutting.instance.Objects[3].SetActive(false);
            if (other.tag == "Mask")
                {
                    print("RollerCollider collide");
                    if (!GameObject.Find("Smoke1").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Smoke1").GetComponent<AudioSource>().Play();
                    }

                    // Turning off both the mask and its collider means each tile can add to
                    // CurlyCounter only once.
                    other.GetComponent<SpriteMask>().enabled = false;
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    GameManager.Instance.CurlyCounter++;
                }
                else
                {
                    // Objects with any other tag lose their collider so they stop triggering, and
                    // the smoke sound stops.
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("Smoke1").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Smoke1").GetComponent<AudioSource>().Stop();
                    }

                }
            
        }
        

    }
    // Update is called once per frame
    void Update () {
		
	}
}
