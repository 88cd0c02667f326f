/*
 * Loads the scene named option when touched, replacing the current scene.
 */
using UnityEngine;

public class OptionButton : MonoBehaviour {

	void OnTouchDown(Vector3 vec){
		Application.LoadLevel("option");
	}
}
