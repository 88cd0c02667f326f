// Stand-in for the Play Games plugin (not the plugin itself): the sign-in service is not rebuilt, so
// the platform is the engine stand-in's local one under this name.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : UnityEngine.SocialPlatforms.Local
	{
		public static void Activate() { Social.Active = new PlayGamesPlatform(); }
	}
}

namespace GooglePlayGames.BasicApi { }
namespace GooglePlayGames.BasicApi.Multiplayer { }
namespace GooglePlayGames.BasicApi.SavedGame { }
