/*
 * Returns to the menu on touch: live becomes -1, Jumper goes back to waiting, mode becomes MENU
 * and the menu object is shown.
 */
using UnityEngine;

public class House_btn : MonoBehaviour {
	public GameObject menu;

	void OnTouchDown(Vector3 vec){
		Jumper.live = -1;
		Jumper.state = Jumper.States.waiting;
		Game.mode = Game.Modes.MENU;
		menu.SetActive(true);
	}

}
