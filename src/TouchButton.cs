/*
 * Each frame, walks every active touch, hit-tests any attached GUI texture and raycasts from the
 * main camera by touch phase; only an ending touch sends a message, to this object's components.
 */
using UnityEngine;

public class TouchButton : MonoBehaviour {
	
	public int currTouch = 0;
	Ray ray;
	RaycastHit rayCast;
	
	public void Update() {
		if(Input.touches.Length > 0) {
			for(int i = 0;i < Input.touchCount;i++) {
				// After the loop, currTouch holds the last index visited, which is touchCount
				// minus one.
				currTouch = i;
				if(guiTexture != null) {
					if(guiTexture.HitTest(Input.GetTouch(i).position)) {
						if(Input.GetTouch(i).phase == TouchPhase.Began) {
						}
						if(Input.GetTouch(i).phase == TouchPhase.Ended) {
						}
						if(Input.GetTouch(i).phase == TouchPhase.Moved) {
						}
						if(Input.GetTouch(i).phase == TouchPhase.Stationary) {
						}
					}
				}
				ray = Camera.mainCamera.ScreenPointToRay(Input.GetTouch(i).position);
				switch(Input.GetTouch(i).phase) {
				case TouchPhase.Began:
					if(Physics.Raycast (ray, out rayCast)) {
					}
					break;
				case TouchPhase.Stationary:
					if(Physics.Raycast (ray, out rayCast)) {
					}
					break;
				case TouchPhase.Ended:
					// Sent before the raycast, so it fires whether or not a collider was hit.
					SendMessage("OnTouchEndedAnyWhere");
					if(Physics.Raycast (ray, out rayCast)) {
					}
					break;
				case TouchPhase.Moved:
					if(Physics.Raycast (ray, out rayCast)) {						
						
					}
					break;
				}
			}
		}
	}
}
