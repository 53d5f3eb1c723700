/*
 * Makes a button wobble by tilting it 5 degrees and ping-ponging its z rotation to -5.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	
	void Start () {
		this.gameObject.transform.Rotate (new Vector3 (0, 0, 5));
		iTween.RotateTo (this.gameObject, iTween.Hash ("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 15f, "easeType", iTween.EaseType.linear));
	}


	void Update () {
	
	}
}
