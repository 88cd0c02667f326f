/*
 * Sets the basket's hit animation when an object named ball strikes it faster than 3 units per
 * second. timer counts frames, and a hit sets it to -1, so hit stays true for two frames and is
 * cleared on the third. Further hits are ignored until timer is positive again.
 */
using UnityEngine;

public class basket_collider : MonoBehaviour {

	public Animator basket_anim;

	void Start () {
		timer = 0;
	}

	public int timer;

	void Update () {

		if (timer > 0) {
			basket_anim.SetBool ("hit", false);		
		}
		timer++;
	}

	void OnCollisionEnter2D (Collision2D obj) {
		if (obj.gameObject.name == "ball" && timer > 0) {
			if (obj.gameObject.rigidbody2D.velocity.magnitude > 3f) {
				basket_anim.SetBool ("hit", true);
				timer = -1;
			}
		}
	}
}
