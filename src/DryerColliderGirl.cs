/*
 * Runs the same drying logic as DryerCollider: RightBlow or LeftBlow triggers entering the object
 * named DryerCollider lower chair2's alpha by 0.09 per entry, play smoke and the blower animation
 * and pose the Dryer toward that side. Unlike DryerCollider, it starts ShowerSound while drying,
 * leaves the grey hair overlay and the drops alone and never reads DyeScene.instance. When
 * chair2's alpha is already at or below zero, entries stop smoke and sound and disable the
 * entering zone's collider.
 */
using UnityEngine;

public class DryerColliderGirl : MonoBehaviour {

    void Start() {

    }


    void OnTriggerEnter2D(Collider2D other) {

        // The name check limits reactions to the object called DryerCollider.
        if (gameObject.name == "DryerCollider") {

            if (other.tag == "RightBlow") {
                print("Blower collide");
                if (GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a > 0) {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
                    // Checking isPlaying first keeps each new entry from restarting the clip from
                    // its beginning.
                    if (!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying) {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                    }
                    // With alpha 1 at the start, twelve entries take it to about −0.08, which
                    // DyeScene.Update treats as drying done.
                    GameObject.Find("chair2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a - 0.09f);
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = true;
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().Play("BlowerAnimLeft");

                    GameObject.Find("Dryer").transform.localScale = new Vector3(0.805f, 0.805f, 1);
                    GameObject.Find("Dryer").transform.localRotation = Quaternion.Euler(0, 0, -46.36f);
                }
                else {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
                    // Turning off the entering zone's collider keeps that side from triggering
                    // again after drying is complete.
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying) {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
            else if (other.tag == "LeftBlow") {
                print("Blower collide");

                if (GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a > 0) {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();
                    if (!GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying) {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Play();
                    }
                    GameObject.Find("chair2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a - 0.09f);

                    GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = true;
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().Play("BlowerAnim");

                    // Negative x scale mirrors the sprite for the left side, paired with a +46.36°
                    // tilt.
                    GameObject.Find("Dryer").transform.localScale = new Vector3(-0.805f, 0.805f, 1);
                    GameObject.Find("Dryer").transform.localRotation = Quaternion.Euler(0, 0, 46.36f);
                }
                else {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
                    other.GetComponent<BoxCollider2D>().enabled = false;
                    if (GameObject.Find("ShowerSound").GetComponent<AudioSource>().isPlaying) {
                        GameObject.Find("ShowerSound").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }
    }

    void Update() {

    }
}
