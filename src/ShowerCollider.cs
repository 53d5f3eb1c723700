/*
 * Rinses soap off with the shower. Each time a TowelDrop-tagged collider enters the trigger of the
 * object named ShowerCollider, and the drop is not yet fully opaque, water particles and the
 * shower sound play. The drop then becomes 0.2 more opaque, and eight Buble sprites each become
 * 0.09 more transparent. Once the drop's alpha reaches 1, the next entry disables its collider and
 * stops the sound.
 */
using DG.Tweening;
using UnityEngine;

public class ShowerCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // The name check means this component reacts only when it sits on the object called
        // ShowerCollider.
        if (transform.gameObject.name == "ShowerCollider")
        {
            print("Shower collide");
            if (other.tag == "TowelDrop")
            {

                // Starting from alpha 0, about five entries bring the drop to 1. Over those five
                // entries each Buble loses about 0.45 alpha.
                if (other.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    GameObject.Find("watr").GetComponent<ParticleSystem>().Play();
                    // Play is called only when the sound is idle, so repeated entries do not
                    // restart it.
                    if (!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                    }
                    // The RGB channels are forced to white and only the alpha changes.
                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + .2f);
                    GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a - .09f);
                }
                else
                {
                    // Disabling the drop's collider ends further trigger entries from it, so the
                    // rinse cannot continue past full opacity.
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
