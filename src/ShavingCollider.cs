/*
 * Counts trim passes: Start zeroes GameManager.Instance.TrimCounter, and each Mask-tagged tile
 * that enters the trigger is switched off and adds one to it, with HairParticle2 running during
 * contact.
 */
using UnityEngine;

public class ShavingCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameManager.Instance.TrimCounter = 0;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Does anything only on an object named TrimCollider, a name that differs from this
        // class's name.
        if (gameObject.name == "TrimCollider")
        {

                if (other.tag == "Mask")
                {
                    print("TrimCollider collide");
                    if (!GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying)
                    {
                        GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Play();
                    }


                    // Turning off both the mask and its collider means each tile adds to
                    // TrimCounter only once.
                    other.GetComponent<SpriteMask>().enabled = false;
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    GameManager.Instance.TrimCounter++;
                }
                else
                {
                    // Objects with any other tag lose their collider and stop the trim particles.
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().isPlaying)
                    {
                        GameObject.Find("HairParticle2").GetComponent<ParticleSystem>().Stop();
                    }

                }
            
        }
        

    }
    // Update is called once per frame
    void Update () {
		
	}
}
