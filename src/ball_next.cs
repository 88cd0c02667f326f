/*
 * On release, calls Ball_choose.Next and disables both arrow colliders so taps cannot overlap.
 * Frame time is then summed: from 0.52 s Ball_choose.Stop is called each frame, and at 0.7 s the
 * timer resets and both arrows work again.
 */
using UnityEngine;

public class ball_next : MonoBehaviour {
	private float timer = 0;
	private bool move = false;
	public BoxCollider next;
	public BoxCollider prev;

	void OnTouchUp (Vector3 vec) {
		Ball_choose.Next();
		move = true;
		next.enabled = false;
		prev.enabled = false;
	}

	void Update () {

		if (move)
			timer+=Time.deltaTime;
		if (timer > 0.52f)
			Ball_choose.Stop();
		if (timer > 0.7f) {
			timer = 0;
			move = false;
			next.enabled = true;
			prev.enabled = true;
		}
	}
}
