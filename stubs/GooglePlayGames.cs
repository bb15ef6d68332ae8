// Stand-in for the Google Play Games plug-in (GooglePlayGames): there is no account service here,
// so the local player is signed in, but the answer comes at the end of the frame, as a real sign-in
// answers later; scores and achievements are kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static readonly PlayGamesPlatform Instance = new PlayGamesPlatform ();
		readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long> ();
		readonly HashSet<string> achievements = new HashSet<string> ();

		public static void Activate () { Social.Active = Instance; }

		public ILocalUser localUser { get { return this; } }

		public void Authenticate (Action<bool> callback) { Host.Coroutines.Add (SignIn (callback)); }

		static IEnumerator SignIn (Action<bool> callback)
		{
			callback (true);
			yield break;
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			long best;
			if (!scores.TryGetValue (board, out best) || score > best) {
				scores[board] = score;
			}
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			// Progress is ignored here; Play Games unlocks a standard achievement only at 100.
			achievements.Add (achievementID);
			Console.WriteLine ("achievement " + achievementID);
			callback (true);
		}

		public void ShowLeaderboardUI ()
		{
			foreach (KeyValuePair<string, long> s in scores) {
				Console.WriteLine ("leaderboard " + s.Key + ": " + s.Value);
			}
		}
	}
}
