/*
 * Plays the head's collision sound on fast hits against borders, and sets a shared flag and
 * reports an achievement whenever the ball strikes the head hard.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.Multiplayer;

public class Head_logic : MonoBehaviour {
	private AudioSource snd;
	private float f_timer;
	// Use this for initialization
	void Start () {
		f_timer = 0;
		snd = gameObject.GetComponent<AudioSource>();
	}
	
	void OnCollisionEnter2D(Collision2D obj){
		// The sound needs own speed above 3, a Border tag, an expired cooldown and sound enabled.
		// f_timer starts at 0, so the first sound can only play after Update has pushed it below
		// zero.
		if (gameObject.rigidbody2D.velocity.magnitude > 3 && obj.gameObject.tag == "Border" && f_timer < 0 && Game.sound){
			snd.Play();
			// Half a second of cooldown, counted down by Update.
			f_timer = 0.5f;
		}
		if(obj.gameObject.name == "ball"){
			if(obj.gameObject.rigidbody2D.velocity.magnitude > 3){
				// Each hit of the ball faster than 3 sets slot 13 of the shared flag array and
				// reports full progress again; the empty callback ignores the result.
				Game.balls_opened[13] = true;
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_HEAD_HIT", 100.0, (bool success) => {
				});
			}		
		}
	}
	// Update is called once per frame
	void Update () {
		f_timer -= Time.deltaTime;
	}
}
