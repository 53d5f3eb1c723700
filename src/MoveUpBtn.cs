using UnityEngine;

public class MoveUpBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Bounces 0.5 units up and back, half a second each way, without end.
        iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.position.y + 0.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
