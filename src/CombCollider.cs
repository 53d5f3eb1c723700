/*
 * Combs hair through alpha fades whenever the object named "CombCollider" enters a trigger tagged
 * Hair1. Each entry makes the touched hair more opaque and fades Hair2 and Hair22. Once the
 * touched hair reaches full alpha, its collider is switched off and the comb sound stops.
 */
using UnityEngine;

public class CombCollider : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only the object literally named "CombCollider" reacts.
        if (this.gameObject.name == "CombCollider")
        {
            print("Comb collide");
            if (other.tag == "Hair1")
            {
                // Hair33 is set to half alpha on every Hair1 contact, whatever the touched hair's
                // state.
                GameObject.Find("Hair33").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                if (other.GetComponent<SpriteRenderer>().color.a < 1)
                {


                    if (!GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying)
                    {

                        GameObject.Find("CombSound").GetComponent<AudioSource>().Play();
                    }

                    // Each separate trigger entry adds 0.06 alpha. Starting from 0, it takes 17
                    // entries to reach 1.02 and leave this branch.
                    other.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.GetComponent<SpriteRenderer>().color.a + 0.06f);
                    // Hair2 and Hair22 lose 0.09 alpha per entry, so from 1 they reach about 0
                    // after roughly 11 entries.
                    GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a - 0.09f);
                    GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Hair22").GetComponent<SpriteRenderer>().color.a - 0.09f);

                }
                else
                {
                    // The next entry after full alpha disables the hair's BoxCollider2D, so that
                    // hair no longer triggers the comb.
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("CombSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("CombSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }

    }

    void Update () {
	
	}
}
