/*
 * Plays the body's collision sound at pitch 1 when it hits a Border-tagged object faster than 3
 * with sound enabled. Contacts with Player-tagged objects do nothing.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class Player_logic : MonoBehaviour {
	private AudioSource snd;
	
	void Start () {
		snd = gameObject.GetComponent<AudioSource>();
	}
	void OnCollisionEnter2D(Collision2D obj){
		if (gameObject.rigidbody2D.velocity.magnitude > 3 && Game.sound){
			if(obj.gameObject.tag == "Border"){
				snd.pitch = 1;
				snd.Play();
			}
			else if(obj.gameObject.tag == "Player"){
			}
		}
	}

}
