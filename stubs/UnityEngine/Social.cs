// Stand-in for Unity's Social API and UnityEngine.SocialPlatforms: Social routes every call to
// Social.Active, which until Play Games is activated is a plain local platform. The local
// platform keeps each leaderboard's best reported score and each achievement's progress, and
// its UIs print them.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public static class Social {
		public static ISocialPlatform Active { get; set; } = new Local ();

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore (score, board, callback);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress (achievementID, progress, callback);
		}

		public static void ShowLeaderboardUI () {
			Active.ShowLeaderboardUI ();
		}

		public static void ShowAchievementsUI () {
			Active.ShowAchievementsUI ();
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI ();
		void ShowAchievementsUI ();
	}

	public class Local : ISocialPlatform, ILocalUser {
		readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long> ();
		readonly SortedDictionary<string, double> progress = new SortedDictionary<string, double> ();

		public ILocalUser localUser { get { return this; } }

		public virtual void Authenticate (Action<bool> callback) {
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (!scores.TryGetValue (board, out long best) || score > best) {
				scores [board] = score;
			}
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			this.progress.TryGetValue (achievementID, out double done);
			this.progress [achievementID] = Math.Max (done, progress);
			callback (true);
		}

		public void ShowLeaderboardUI () {
			Debug.Log ("Leaderboards:" + (scores.Count == 0 ? " none yet" : ""));
			foreach (KeyValuePair<string, long> s in scores) {
				Debug.Log ("  " + s.Key + ": best " + s.Value);
			}
		}

		public void ShowAchievementsUI () {
			Debug.Log ("Achievements:" + (progress.Count == 0 ? " none yet" : ""));
			foreach (KeyValuePair<string, double> a in progress) {
				Debug.Log ("  " + a.Key + ": " + a.Value + "%");
			}
		}
	}
}
