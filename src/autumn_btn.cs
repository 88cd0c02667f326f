/*
 * A tap records map 2 in Game.current_map and loads the ghetto_autumn scene.
 */
using UnityEngine;

public class autumn_btn : MonoBehaviour {

	void OnTouchDown(Vector3 vec) {
        	Game.current_map = 2;
		Application.LoadLevel ("ghetto_autumn");
	}

}
