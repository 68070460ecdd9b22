// Stand-in for the Google Play Games sign-in service: a local player, its leaderboard scores
// and achievements in memory, and the pages that show them printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	/// <summary>Sign-in stand-in: a local player, the best score of each board and the achievements reached, in memory.</summary>
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static bool DebugLogEnabled;
		readonly Dictionary<string, long> best = new Dictionary<string, long> ();
		readonly List<string> reached = new List<string> ();

		public static void Activate () => Social.Active = new PlayGamesPlatform ();

		public ILocalUser localUser => this;
		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			if (DebugLogEnabled) Console.WriteLine ("Play Games: local player signed in");
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (authenticated && (!best.TryGetValue (board, out long old) || score > old)) best [board] = score;
			callback (authenticated);
		}

		public void ReportProgress (string achievement, double progress, Action<bool> callback) {
			if (authenticated && progress >= 100 && !reached.Contains (achievement)) reached.Add (achievement);
			callback (authenticated);
		}

		public void ShowLeaderboardUI (string board) =>
			Console.WriteLine ("Leaderboard " + board + ": " + (best.TryGetValue (board, out long score) ? "best " + score : "no score"));

		public void ShowAchievementsUI () =>
			Console.WriteLine ("Achievements: " + (reached.Count == 0 ? "none" : string.Join (", ", reached)));
	}
}

namespace GooglePlayGames.BasicApi {
	/// <summary>Empty: the scripts name this namespace in using lines and use nothing in it.</summary>
	public static class BasicApiPlaceholder { }
}
