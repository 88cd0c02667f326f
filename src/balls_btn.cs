/*
 * A tap writes the save file, then loads ball_choose_screen.
 */
using UnityEngine;

public class balls_btn : MonoBehaviour {

	void OnTouchDown(Vector3 vec) {
		SaveLoad.Save();
		Application.LoadLevel ("ball_choose_screen");
	}
}
