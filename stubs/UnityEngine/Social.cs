// Stand-in for the Unity engine (not Unity itself): the social API. The default platform is a plain
// local one: sign-in succeeds, it keeps the best score of each board and the progress of each
// achievement, and its boards' screens print what it keeps.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class Local : ISocialPlatform, ILocalUser
	{
		Dictionary<string, long> scores = new Dictionary<string, long>();
		Dictionary<string, double> achievements = new Dictionary<string, double>();

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log(GetType().Name + ": local user signed in");
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			double kept;
			if (!achievements.TryGetValue(achievementID, out kept) || progress > kept)
				achievements[achievementID] = progress;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long kept;
			if (!scores.TryGetValue(board, out kept) || score > kept)
				scores[board] = score;
			callback(true);
		}

		public void ShowAchievementsUI() { Show("achievements", achievements); }

		public void ShowLeaderboardUI() { Show("leaderboards", scores); }

		void Show<T>(string title, Dictionary<string, T> kept)
		{
			var lines = new List<string>();
			foreach (var entry in kept)
				lines.Add(entry.Key + " " + entry.Value);
			Debug.Log(GetType().Name + " " + title + ": " + string.Join(", ", lines));
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active = new Local();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}
