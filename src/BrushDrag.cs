/*
 * Lets the player drag a tool sprite with the mouse and snaps it back when released, while
 * switching scene props to match whichever tool was picked up. Start records the sprite's local
 * position and sorting order. OnMouseDown branches on this object's name to raise the sprite, show
 * the arrow, start sounds or animations and pause its iTween motion. OnMouseDrag then makes the
 * sprite follow the cursor. OnMouseUp restores the recorded position and order and reverses the
 * per-tool changes. Listeners can hook the down, move and up steps through the three Action
 * fields.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends the OnMouse callbacks only to objects with a collider, which is why a BoxCollider is
/// required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class BrushDrag : MonoBehaviour
{

    /// <summary>
    /// This is the world-space gap between the sprite and the cursor, taken at press time. Adding
    /// it during a drag stops the sprite jumping so its pivot sits under the cursor.
    /// </summary>
    Vector3 offset;
    Vector3 screenPoint;
    /// <summary>
    /// These are optional listener hooks, each checked for null before it is invoked.
    /// ActionMoveEvent fires only while the "scroller" object is being dragged.
    /// </summary>
    public Action ActionMoveEvent;
    public Action ActionUpEvent;
    public Action ActionDownEvent;

    /// <summary>
    /// This is the rest position in parent space, captured once in Start. Every release returns the
    /// sprite here, however far it was dragged.
    /// </summary>
    Vector3 position;
    bool d1;

    /// <summary>
    /// This is the sorting order before any drag. It is needed because a press can raise the order
    /// to 400, and release writes this value back.
    /// </summary>
    int sortingOrder;
    bool at = false;

    void Start()
    {
        // Both values must be captured before the first click. The GetComponent call also assumes
        // a SpriteRenderer sits on the same object.
        position = this.gameObject.transform.localPosition;
        sortingOrder = this.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
    }

    void OnMouseDown()
    {

        // The cursor is converted to world space using screenPoint.z as depth. The object's
        // position minus that point becomes offset, which OnMouseDrag adds back.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Every tool plays DragSound. Each GameObject.Find here needs its named object in the
        // scene, or the chained GetComponent call throws.
        GameObject.Find("DragSound").GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Shampo")
        {
            // Order 400 draws the held tool above the other sprites until OnMouseUp restores the
            // stored order.
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -50f);
            // Alpha 1 shows the Arrow sprite. OnMouseUp hides it again by setting alpha 0.
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
            // This pauses any iTween animation on the tool so it does not fight the drag. The
            // matching Resume runs on release.
            iTween.Pause(this.gameObject);
        }
        //Shower
        if (gameObject.transform.name == "Shower")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
            iTween.Pause(this.gameObject);
        }

        //Cutting
        if (gameObject.transform.name == "scissor1")
        {
            // The scissor enables and starts its cutting animation, and stops the ThinkingCutting
            // animator rather than playing ThinkFlat. Unlike the other tools it resumes its iTween
            // on press.
            GameObject.Find("Scissor").GetComponent<Animator>().enabled = true;
            GameObject.Find("ScissorSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Scissor").GetComponent<Animator>().Play("ScissorAnim");
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = false;
            iTween.Resume(this.gameObject);
        }


        //Towel
        if (gameObject.transform.name == "Towel")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            iTween.Pause(this.gameObject);
        }

        //Comb
        if (gameObject.transform.name == "Comb")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkFlat");
            iTween.Pause(this.gameObject);
        }

        //Straightner
        if (gameObject.transform.name == "straightner")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
            iTween.Pause(this.gameObject);
        }

        //Grower
        if (gameObject.transform.name == "Grower")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0f);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);

            iTween.Pause(this.gameObject);
        }

        //Roller
        if (gameObject.transform.name == "Roller")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
            iTween.Pause(this.gameObject);
        }

        //Trimmer
        if (gameObject.transform.name == "Trimmer")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
            iTween.Pause(this.gameObject);
        }

        //Brush
        if (gameObject.transform.name == "Brush")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            // Brush stops the separate BrushAnim animator instead of pausing iTween, and release
            // re-enables it.
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = false;
        }
        // Dryer
        if (gameObject.transform.name == "Dryer")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
            GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
            GameObject.Find("DryerSound").GetComponent<AudioSource>().Play();
            iTween.Pause(this.gameObject);
        }
		//Shower2
		if (gameObject.transform.name == "Shower2")
		{
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 400;
			GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, -68f);
	
			iTween.Pause(this.gameObject);
		}

		
//Trimmer2
		if (gameObject.transform.name == "Trimmer2")
		{
			// Trimmer2 tilts to -123.6 degrees but keeps its sorting order, so it is not raised
			// like the other tools.
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, -123.6f);
			GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 1f);
			GameObject.Find("ThinkingCloud").GetComponent<Animator>().Play("ThinkNorml");
			GameObject.Find("TrimerSound").GetComponent<AudioSource>().Play();
		
		}

        // The listener runs after the name-specific setup, so it sees the tool already raised and
        // rotated.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    /// <summary>
    /// This runs every frame while the button is held. The cursor is mapped to world space at the
    /// same depth as in OnMouseDown, and offset is added back.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 newPos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Ordinary tools are placed at world z = 1.
        gameObject.transform.position = new Vector3(newPos.x, newPos.y, 1);
        if (gameObject.transform.name == "scroller")
        {
            // The scroller's x is clamped between 3.66 and 3.66, so it stays at 3.66 and can only
            // slide vertically. Its y is kept within -13.1 to 4.02 and z is 0; for example, a drag
            // to y = 6 places it at 4.02.
            gameObject.transform.position = new Vector3(Mathf.Clamp(newPos.x, 3.66f, 3.66f), Mathf.Clamp(newPos.y, -13.1f, 4.02f), 0);
            if (ActionMoveEvent != null)
            {
                ActionMoveEvent();
            }
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // The sprite snaps back to the Start position before the per-tool cleanup runs.
        gameObject.transform.localPosition = position;
        this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        if (gameObject.transform.name == "Shampo")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0f);
            iTween.Resume(this.gameObject);
        }
        //Shower
        if (gameObject.transform.name == "Shower")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Cutting
        if (gameObject.transform.name == "scissor1")
        {
            // Release re-enables ThinkingCutting and plays ThinkingCutting1, stops the scissor
            // sound, and disables the Scissor animator that the press had enabled.
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().enabled = true;

            GameObject.Find("ScissorSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("ThinkingCutting").GetComponent<Animator>().Play("ThinkingCutting1");
            GameObject.Find("Scissor").GetComponent<Animator>().enabled = false;
            GameObject.Find("Scissor").GetComponent<Animator>().Play("ScissorAnim");
            iTween.Resume(this.gameObject);
        }

        //Towel
        if (gameObject.transform.name == "Towel")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Comb
        if (gameObject.transform.name == "Comb")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Straightner
        if (gameObject.transform.name == "straightner")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Grower
        if (gameObject.transform.name == "Grower")
        {
            GameObject.Find("Grower").transform.localRotation = Quaternion.Euler(0, 0, 0f);
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Roller
        if (gameObject.transform.name == "Roller")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Trimmer
        if (gameObject.transform.name == "Trimmer")
        {
            GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            iTween.Resume(this.gameObject);
        }

        //Brush
        if (gameObject.transform.name == "Brush")
        {
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
            // BrushAnim is re-enabled and its clip is restarted from Play.
            GameObject.Find("BrushAnim").GetComponent<Animator>().enabled = true;
            GameObject.Find("BrushAnim").GetComponent<Animator>().Play("BrushAnim");
        }

        // Dryer
        if (gameObject.transform.name == "Dryer")
        {
            GameObject.Find("DryerSound").GetComponent<AudioSource>().Stop();
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0f);
            iTween.Resume(this.gameObject);
        }
	
		//Trimmer2
		if (gameObject.transform.name == "Trimmer2")
		{
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0f);
			GameObject.Find("TrimerSound").GetComponent<AudioSource>().Stop();

			GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
		}

		//Shower2
		if (gameObject.transform.name == "Shower2")
		{
			// Shower2 rests at -33 degrees after release, not 0, which differs from its -68 degree
			// tilt while held.
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, -33f);
			GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1, 0f);
			iTween.Resume(this.gameObject);
		}
		
		

        // ActionUpEvent fires last, after the position, order and tool state have been restored.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }
    void Update()
    {
     
    }

}
