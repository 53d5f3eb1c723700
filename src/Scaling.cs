using UnityEngine;

public class Scaling : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A slower pulse to 1.1 scale, two seconds each way, looping forever.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 2f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
