/*
 * On the first Start in a run, activates Google Play Games as the social platform and signs the
 * user in, ignoring the result. The static Game.login stops later scenes from repeating this.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.SavedGame;


public class GoogleMarket : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
        if (!Game.login)
        {
            Game.login = true;
            Game.next_interstitial = 1;

            // Activate the Google Play Games platform
            PlayGamesPlatform.Activate();
        
                Social.localUser.Authenticate((bool success) => {
                });
        }
    }
}
