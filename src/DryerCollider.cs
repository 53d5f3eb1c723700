/*
 * Handles the drying step: when a trigger tagged RightBlow or LeftBlow enters the object named
 * DryerCollider, each entry lowers chair2's alpha by 0.09, plays the smoke and blower animation
 * and turns the Dryer sprite toward that side. chair2's alpha is the drying progress that
 * DyeScene.Update watches to end the step. Once that alpha is at or below zero, further entries
 * stop the smoke and shower sound and switch off the entering zone's collider. The handler reads
 * DyeScene.instance, so DyeScene.Start must have run first.
 */
using UnityEngine;

public class DryerCollider : MonoBehaviour {

    void Start() {
     
    }


    void OnTriggerEnter2D(Collider2D other) {
        
        // Only the object named DryerCollider reacts; the same script on any other object ignores
        // every trigger.
        if (gameObject.name == "DryerCollider") {

            if (other.tag == "RightBlow") {
                print("Blower collide");
                // Starting from full alpha, eleven entries leave about 1 − 11×0.09 ≈ 0.01, still
                // above zero, so the twelfth entry subtracts once more to about −0.08.
                if (GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a > 0) {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Play();

                    // The new Color also forces RGB to white, so only the alpha carries progress.
                    GameObject.Find("chair2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a - 0.09f);
                    // Drying hides the grey hair overlay and the six rinse drops Drop1 to Drop6 by
                    // zeroing their alpha.
                    DyeScene.instance.GreyHair.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                    for (int i = 1; i < 7; i++) {
                        GameObject.Find("Drop" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    }
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = true;
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().Play("BlowerAnimLeft");

                    // Positive x scale with a −46.36° tilt is the right-side pose; the LeftBlow
                    // branch mirrors it with negative x scale and +46.36°.
                    GameObject.Find("Dryer").transform.localScale = new Vector3(0.805f, 0.805f, 1);
                    GameObject.Find("Dryer").transform.localRotation = Quaternion.Euler(0, 0, -46.36f);
                }
                else {
                    GameObject.Find("Smoke").GetComponent<ParticleSystem>().Stop();
                    // Disabling the entering zone's BoxCollider2D stops it from firing again once
                    // drying has finished.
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

                    GameObject.Find("chair2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("chair2").GetComponent<SpriteRenderer>().color.a - 0.09f);
                    DyeScene.instance.GreyHair.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    for (int i = 1; i < 7; i++) {
                        GameObject.Find("Drop" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    }
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().enabled = true;
                    GameObject.Find("BlowerAnim").GetComponent<Animator>().Play("BlowerAnim");

                    // Negative x scale flips the dryer sprite horizontally for the left side.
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
