/*
 * Fades a towel in under the shower. While a TowelDrop-tagged collider's sprite is still partly
 * transparent, each trigger entry plays the water particles and the shower sound and raises the
 * sprite's alpha. Once the sprite is opaque, the towel's collider is switched off and the sound
 * stops.
 */
using UnityEngine;

public class DyeShowerCollider : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only an object named exactly DyeShowerCollider reacts, so this script does nothing on an
        // object with any other name.
        if (this.gameObject.name == "DyeShowerCollider")
        {
            print("Shower collide");

            if (other.tag == "TowelDrop")
            {
                if (other.GetComponent<SpriteRenderer>().color.a < 1f)
                {
                    GameObject.Find("watr").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                    }
                    // Resets RGB to white and adds 0.2 alpha. An alpha of 0.5 goes to about 0.7,
                    // then 0.9, then past 1, and the entry after that takes the else branch.
                    other.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, (other.GetComponent<SpriteRenderer>().color.a + 0.2f));
                }
                else
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
