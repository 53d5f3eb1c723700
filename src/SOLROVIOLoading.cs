using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the loading bar a fixed step per frame, then opens the main menu once.
/// </summary>
public class SOLROVIOLoading : MonoBehaviour {
	public Slider slider;
	public bool isOK = true;
	// Use this for initialization
	void Start () {
		// Forces a 3:4 view on the main camera.
		Camera.main.aspect = 0.75f;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isOK) {
			// The step is per frame, not per second, so the fill time depends on frame rate: 1 /
			// 0.004 = 250 frames.
			if (slider.value < 1) {
				slider.value += 0.004f;
			} else {
				Debug.Log("else");
				// Cleared before loading so the scene load is requested only once.
				isOK = false;
				Application.LoadLevel("MainMenu");

			}
		} 
	
	}
}
