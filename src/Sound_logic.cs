/*
 * Shows one of two speaker sprites to match Game.sound. Update keeps them in step with any change,
 * and a tap flips the setting and updates them at once.
 */
using UnityEngine;

public class Sound_logic : MonoBehaviour {
    public SpriteRenderer sound_on;
    public SpriteRenderer sound_off;
    
	void Update () {
		if (Game.sound) {
            	sound_on.enabled = true;
            	sound_off.enabled = false;
            } else {
            	sound_on.enabled = false;
            	sound_off.enabled = true;
            }
	}
	
    void OnTouchDown(Vector3 vec) {
        Game.sound = !Game.sound;
		if (Game.sound) {
        	sound_on.enabled = true;
        	sound_off.enabled = false;
        } else {
        	sound_on.enabled = false;
        	sound_off.enabled = true;
        }
	}
}
