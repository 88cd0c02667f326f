/*
 * Starts a SCORE game on touch: hides the menu, refills live to 5, zeroes points and shows the
 * lives display.
 */
using UnityEngine;

public class Play_button : MonoBehaviour {
	public GameObject menu;
	public GameObject lives;

	void OnTouchDown(Vector3 vec){
		menu.SetActive(false);
		Jumper.live = 5;
		Jumper.points = 0;
		lives.SetActive(true);
		Game.mode = Game.Modes.SCORE;
	}

}
