using UnityEngine;

/// <summary>
/// Sits on the scene's camera. Each touch goes to the object whose collider is under it, as
/// OnTouchDown when it begins, OnTouchStay while it moves or stays, and OnTouchUp when it ends, with
/// the point hit.
/// </summary>
public class TouchLogic : MonoBehaviour {

	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(touch.position), out hit)) {
				GameObject recipient = hit.transform.gameObject;
				if (touch.phase == TouchPhase.Began) {
					recipient.SendMessage("OnTouchDown", hit.point, SendMessageOptions.DontRequireReceiver);
				}
				else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
					recipient.SendMessage("OnTouchStay", hit.point, SendMessageOptions.DontRequireReceiver);
				}
				else if (touch.phase == TouchPhase.Ended) {
					recipient.SendMessage("OnTouchUp", hit.point, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
