// Stand-in for Google Play Games: PlayGamesPlatform signs in at once and, once activated, is
// Social.Active, keeping each leaderboard's best score and each achievement's progress as the
// local platform does. The types that src/GooglePlayGames/ only names are empty declarations.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : Local {
		public static PlayGamesPlatform Instance { get; private set; }

		public static bool DebugLogEnabled { get; set; }

		// Once a run, as the game calls it: each run starts signed out with nothing reported.
		public static void InitializeInstance (BasicApi.PlayGamesClientConfiguration configuration) {
			Instance = new PlayGamesPlatform ();
		}

		public static void Activate () {
			Social.Active = Instance;
		}

		public override void Authenticate (Action<bool> callback) {
			if (DebugLogEnabled) {
				Debug.Log ("PlayGamesPlatform: signed in");
			}
			callback (true);
		}
	}
}

namespace GooglePlayGames.BasicApi {

	public class PlayGamesClientConfiguration {
		public class Builder {
			public PlayGamesClientConfiguration Build () {
				return new PlayGamesClientConfiguration ();
			}
		}
	}

	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation { }

	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby {

	public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.SavedGame {

	public interface ISavedGameMetadata { }
}

namespace GooglePlayGames.BasicApi.Events {

	public interface IEvent { }
}

namespace GooglePlayGames.Native.Cwrapper {

	public class Types { }
}

namespace GooglePlayGames.Native.PInvoke {

	public class PlatformConfiguration { }
}

namespace GooglePlayGames.OurUtils {

	public class Misc { }
}
