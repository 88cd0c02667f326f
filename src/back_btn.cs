/*
 * A tap loads the ghetto_new scene.
 */
using UnityEngine;

public class back_btn : MonoBehaviour {

	void OnTouchDown(Vector3 vec) {
		Application.LoadLevel ("ghetto_new");
	}
}
