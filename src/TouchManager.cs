/*
 * Sends finger touches to 2D colliders. It raycasts each touch's world point and sends
 * OnTouchDown, OnTouchUp, OnTouchStay or OnTouchExit to the hit object, which TouchElements
 * receives. It keeps the objects touched in the last frame it processed, so an object no longer
 * under any finger gets OnTouchExit.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchManager : MonoBehaviour {

	private List<GameObject> touchList = new List<GameObject>();
	private GameObject[] touchesOld;

	private RaycastHit2D hit;

	void Update () {

		// Skips the frame when there are no touches or no main camera.
		if (Input.touchCount > 0 && Camera.main) {

			// Check if pointer is over a GUI element. Assumes one finger touches only.
			if(UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0)){
				return;
			}

			// Check for new touch
			touchesOld = new GameObject[touchList.Count];
			touchList.CopyTo (touchesOld);
			touchList.Clear ();

			foreach (Touch touch in Input.touches) {
				Vector2 pos = Camera.main.ScreenToWorldPoint(touch.position);
				// A zero-direction raycast returns the collider containing the point, if any.
				RaycastHit2D hit = Physics2D.Raycast(pos, Vector2.zero );
				if (hit.collider != null) {
					GameObject recipient = hit.transform.gameObject;
					touchList.Add(recipient);
					if (touch.phase == TouchPhase.Began) {
						recipient.SendMessage("OnTouchDown", touch.position, SendMessageOptions.DontRequireReceiver);
					} 
					if (touch.phase == TouchPhase.Ended) {
						recipient.SendMessage("OnTouchUp", touch.position, SendMessageOptions.DontRequireReceiver);
					} 
					if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
						recipient.SendMessage("OnTouchStay", touch.position, SendMessageOptions.DontRequireReceiver);
					} 
					if (touch.phase == TouchPhase.Canceled) {
						recipient.SendMessage("OnTouchExit", touch.position, SendMessageOptions.DontRequireReceiver);
					}
				}
			}

			// Check for touch exit
			foreach (GameObject g in touchesOld) {
				// The g check skips objects destroyed since last frame.
				if (!touchList.Contains (g) && g) {
					g.SendMessage("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
