using UnityEngine;

/// <summary>
/// Counts dye brush hits on Mask areas into GameManager.ColorCounter; each mask counts once because
/// its collider is then turned off.
/// </summary>
public class BrushCollider : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (transform.gameObject.name == "BrushCollider")
        {
            if (other.tag == "Mask")
            {
                print("Brush collide");
                if (!GameObject.Find("BrushSound").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("BrushSound").GetComponent<AudioSource>().Play();
                }
                other.GetComponent<SpriteMask>().enabled = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                GameManager.Instance.ColorCounter++;
            }
            else
            {
                other.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
