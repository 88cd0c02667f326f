using UnityEngine;

public class Music_logic : MonoBehaviour {

	public SpriteRenderer music_on;
	public SpriteRenderer music_off;
	public AudioSource music;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Game.music){
			music_on.enabled = true;
			music_off.enabled = false;

			music.mute = false;
		}
		else{
			music_on.enabled = false;
			music_off.enabled = true;
			
			music.mute = true;
		}
	}
	void OnTouchDown(Vector3 vec){
		Game.music = !Game.music;
	}

}
