using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Slides 0.2 units right of the start position and back, half a second each way, looping
		// forever.
		iTween.MoveTo (gameObject,iTween.Hash ("position",new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y),"easeType",iTween.EaseType.easeOutSine,"time",.5f,"loopType",iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
