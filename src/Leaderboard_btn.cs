/*
 * Opens the platform's leaderboard UI through Unity's Social API when touched.
 */
using UnityEngine;

public class Leaderboard_btn : MonoBehaviour {

	void OnTouchDown(Vector3 vec){
		Social.ShowLeaderboardUI();
	}
}
