/*
 * A tap hides the object named Options and activates the river game; GameObject.Find returns only
 * active objects, so Options must be active at that moment.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {
	public GameObject options;
    public GameObject river;
    void OnTouchDown(Vector3 vec) {
        options = GameObject.Find("Options");
        options.SetActive(false);
        river.SetActive(true);
    }
}
