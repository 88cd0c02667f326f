/*
 * Shows the help panel on the first start while slot 0 of the shared flags is unset, then marks it
 * so later starts skip it. Every touch on the button shows the panel again.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class Help_btn_logic : MonoBehaviour {
	public GameObject help;
	// Use this for initialization
	void Start () {
		if(!Game.balls_opened[0]){
			Game.balls_opened[0] = true;
			help.SetActive(true);
		}
		
	}

	void OnTouchDown(Vector3 vec){
		help.SetActive(true);
	}
}
