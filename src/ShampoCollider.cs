/*
 * Fades in shampoo foam: each time a Shampo-tagged object enters the ShampoCollider trigger, its
 * alpha rises by 0.2 while ShampoSound plays.
 */
using UnityEngine;

public class ShampoCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "ShampoCollider")
        {
            print("Shampo collide");
            if (other.tag == "Shampo")
            {
                // An alpha below 1 means more foam is needed; from 0, about five entries bring it
                // to 1, and the next entry after that disables the collider and stops the sound.
                if (other.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    if (!GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShampoSound").GetComponent<AudioSource>().Play();
                    }


                    // The new Color resets the tint to white and keeps only the raised alpha.
                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + 0.2f);

                }
                else
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("ShampoSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShampoSound").GetComponent<AudioSource>().Stop();
                    }

                }
            }

        }
        
    }

    // Update is called once per frame
    void Update () {
		
        
    }
}
