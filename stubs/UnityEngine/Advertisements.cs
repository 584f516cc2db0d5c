// Stand-in for the Unity Ads service (UnityEngine.Advertisements): a rewarded ad is ready once
// the service is initialized, and Show plays it to its end before calling the result callback.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		static bool initialized;

		// How the next ad ends: Finished, as when the player watches it through; a test may set another.
		public static ShowResult result = ShowResult.Finished;

		public static bool isShowing { get; private set; }

		public static void Initialize (string gameId, bool testMode) {
			initialized = true;
		}

		public static bool IsReady (string placementId) {
			return initialized;
		}

		public static void Show (string placementId, ShowOptions options) {
			isShowing = true;
			Debug.Log ("Advertisement: a rewarded ad plays to its end");
			isShowing = false;
			options.resultCallback (result);
		}
	}
}
