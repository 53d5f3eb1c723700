/*
 * Dries the hair with the towel. Each entry of a TowelDrop-tagged collider into the object named
 * TowelCollider, while the drop is visible, plays the towel sound and lowers the drop's alpha by
 * 0.6. Each such entry also raises Drop7 and Hair2 by 0.09 alpha and lowers Hair1 by 0.09. Once
 * the drop is not visible, the next entry disables its collider and stops the sound.
 */
using UnityEngine;

public class TowelCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (transform.gameObject.name == "TowelCollider" && other.tag == "TowelDrop")
        {
            // From alpha 1 the drop goes to 0.4, then to -0.2, so two entries wipe and the third
            // disables it.
            if (other.GetComponent<SpriteRenderer>().color.a > 0)
            {
                print("Towel collide");
                if (!GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TowelSound").GetComponent<AudioSource>().Play();
                }
                other.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, other.GetComponent<SpriteRenderer>().color.a - .6f);
                GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Drop7").GetComponent<SpriteRenderer>().color.a + .09f);
                GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Hair2").GetComponent<SpriteRenderer>().color.a + .09f);
                GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color.a - .09f);
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
                if (GameObject.Find("TowelSound").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("TowelSound").GetComponent<AudioSource>().Stop();
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
