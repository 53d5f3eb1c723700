/*
 * Rinses soap with the shower in the same way as the eight-bubble rinse, but fades thirteen Buble
 * sprites. An entry by a TowelDrop-tagged collider into the object named ShowerCollider plays
 * water particles and the shower sound while the drop's alpha is below 1. Each such entry raises
 * the drop's alpha by 0.2 and lowers every Buble alpha by 0.09. When the drop is fully opaque, the
 * next entry disables its collider and stops the sound.
 */
using DG.Tweening;
using UnityEngine;

public class ShowerGirlCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // The component only reacts when its object is named ShowerCollider; on any other object
        // it does nothing.
        if (transform.gameObject.name == "ShowerCollider")
        {
            print("Shower collide");
            if (other.tag == "TowelDrop")
            {

                // From alpha 0, roughly five entries pass before this branch stops, so each Buble
                // drops about 0.45 in alpha.
                if (other.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    GameObject.Find("watr").GetComponent<ParticleSystem>().Play();
                    // The sound is started only when it is idle, which keeps repeated entries from
                    // cutting it off and restarting it.
                    if (!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                    }
                    // Only the alpha carries over; red, green and blue are reset to 1.
                    other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a + .2f);
                    GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble1").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble2").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble3").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble4").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble5").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble6").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble7").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble8").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble9").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble9").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble10").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble10").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble11").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble11").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble12").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble12").GetComponent<SpriteRenderer>().color.a - .09f);
                    GameObject.Find("Buble13").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Buble13").GetComponent<SpriteRenderer>().color.a - .09f);
                }
                else
                {
                    // With its collider off, the drop stops producing entries here, which ends the
                    // rinse.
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
