/*
 * Turns scissor contact with Mask-tagged hair tiles into cutting progress: each hit switches the
 * tile off, plays feedback and raises GameManager.Instance.CuttingCounter, which HairCuttingGirl1
 * treats as finished at 50.
 */
using UnityEngine;

public class ScissorCollider : MonoBehaviour {
    int Counter;
    // Use this for initialization
    void Start () {

        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Does anything only when this object is named ScissorCollider.
        if (gameObject.name == "ScissorCollider")
        {
                if (other.tag == "Mask")
                {
                    print("Scissor collide");
                    if (!GameObject.Find("HairParticle").GetComponent<ParticleSystem>().isPlaying)
                    {
                        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Play();
                    }

                    GameObject.Find("ScissorSound").GetComponent<AudioSource>().Play();
                    // Turning off both the mask and its collider keeps a tile from being counted
                    // twice.
                    other.GetComponent<SpriteMask>().enabled = false;
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    GameManager.Instance.CuttingCounter++;
                }
                else
                {
                    // Any other tag disables that object's collider and stops the particles and
                    // the scissor sound.
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("HairParticle").GetComponent<ParticleSystem>().isPlaying)
                    {
                        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                    }

                    GameObject.Find("ScissorSound").GetComponent<AudioSource>().Stop();
                }
            
        }
        
    }
    // Update is called once per frame
    void Update () {
		
        
           
        
    }
}
