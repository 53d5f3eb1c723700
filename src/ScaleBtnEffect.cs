/*
 * Pulses the object's scale toward 1.1 and back every half second in an endless loop.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f,"y", 1.1f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));

    }
}
