using UnityEngine;

public class GUIManager : MonoBehaviour {
/* VARIABLES AND PROPERTIES */
/* PUBLIC STATIC */
/* PUBLIC */

/* INTERNAL */	
/* PROTECTED */
	// ATENTION ! Set beautiful screen resolution 
	protected float bwidth = 1024;
	protected float bheight = 768;
/* PRIVATE */
	
	
	
/* PROPERTIES */
/* PUBLIC STATIC */
/* PUBLIC */
	
/* PROTECTED */
	
/* PRIVATE */

	
/* CONSTRUCTORS */	
/* DESTRUCTORS */
/* EVENTS */

/* PUBLIC */
/* PROTECTED */
	// Transform beautiful screen to random
	protected Rect CalculeRectTo(Rect rect) {
	
		// Scales design pixels to screen pixels and flips y to a bottom-left origin. On a
		// 2048x1536 screen, (100,50,200,100) becomes (200,1236,400,200).
		return new Rect() {
			x = rect.x / bwidth * Screen.width,
			y = (bheight - rect.y - rect.height) / bheight * Screen.height,
			width = rect.width / bwidth * Screen.width,
			height = rect.height / bheight * Screen.height,
		};
		
	}
	
	protected Vector2 CalculeVector2(Vector2 vect) {
		return new Vector2() {
			x = vect.x / bwidth * Screen.width,
			y = (bheight - vect.y) / bheight * Screen.height,
		};

	}
	
	
	/// <summary>
	/// Flips y only and does not scale, so the rect must already be in screen pixels.
	/// </summary>
	protected Rect CalculeDebugger(Rect rect) {
		return new Rect() {
			x = rect.x,
			y = Screen.height - rect.y - rect.height,
			width = rect.width,
			height = rect.height,
		};
	}
	
/* PRIVATE */



}
