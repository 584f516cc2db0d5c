using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, through the scenes and commands of the start.
/// </summary>
public class FeatureTests {

	[Fact]
	public void LogoClearsTheContinueStateAndLoadsTheGameAfter346Seconds () {
		Application.Quit ();
		PlayerPrefs.SetInt ("lastScore", 7);
		PlayerPrefs.SetInt ("gameContinued", 1);
		Scenes.Register ();
		Application.LoadLevel (0);
		Player.RunSeconds (3.44f);
		Assert.Equal ("[logo]", Shell.View ());
		Assert.Equal (0, PlayerPrefs.GetInt ("lastScore"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gameContinued"));
		Player.RunSeconds (0.04f);
		Assert.NotNull (Camera.main.GetComponent<StartGameScript> ());
	}

	[Fact]
	public void TutorialAsksForBothSpinsBeforeItsEndButtonStartsSpawning () {
		Play.Start ();
		Assert.Contains ("tutorial: Explain1", Shell.View ());
		Play.Do ("left 0.1", "wait 1");
		Assert.Contains ("LeftArrow (tinted), RightArrow", Shell.View ());
		Assert.DoesNotContain ("RightArrow (tinted)", Shell.View ());
		Assert.False (Scenes.EndTutorialButton.activeSelf);
		Play.Do ("right 0.1", "wait 0.6");
		Assert.True (Scenes.EndTutorialButton.activeInHierarchy);
		Assert.Empty (Play.Balls ());
		Play.Do ("done", "wait 0.1");
		Assert.NotEmpty (Play.Balls ());
	}

	[Fact]
	public void WheelHasEightSlicesOfThePaletteOppositeAlikeAndSpinsBothWays () {
		Play.Start ();
		Color[] palette = Play.Palette (), wheel = Play.Wheel ();
		Assert.Equal (Enumerable.Range (0, 8).Select (i => palette [i % 4]), wheel);
		Play.Do ("left 0.2");
		Assert.Equal (340, Scenes.Wheel.transform.rotation.eulerAngles.z, 0.01);
		Play.Do ("right 0.4");
		Assert.Equal (20, Scenes.Wheel.transform.rotation.eulerAngles.z, 0.01);
	}

	[Fact]
	public void StartButtonClearsTheFieldResetsScoreAndWheelAndSpawnsRisingBalls () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Play.Ball (false);
		GameObject[] left = Play.Balls ();
		Play.Do ("right 0.2", "play", "wait 0.02");
		Assert.DoesNotContain (left, b => b.activeInHierarchy);
		Assert.Equal (0, Camera.main.GetComponent<ScoreScript> ().Score);
		Assert.Equal (0, Scenes.Wheel.transform.rotation.eulerAngles.z);
		Play.Do ("wait 1.4");
		GameObject[] balls = Play.Balls ();
		float[] heights = balls.Select (b => b.transform.position.y).ToArray ();
		Play.Do ("wait 0.1");
		Assert.Equal (2, balls.Length);
		Assert.All (balls, b => Assert.Contains (b.transform.position.x, new [] { -1f, 0, 1 }));
		Assert.All (balls, b => Assert.Contains (b.GetComponent<BallScript> ().Color, Play.Palette ()));
		Assert.All (balls.Select ((b, i) => b.transform.position.y > heights [i]), Assert.True);
	}

	[Fact]
	public void BallOfTheSlicesColourScoresPulsesTheSliceAndFreesItsCoin () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Assert.Equal ("1", Play.Text (Scenes.Score));
		Assert.Contains (GameObject.FindGameObjectsWithTag ("slice"), s => s.transform.localScale.x > 1);
		Assert.Single (GameObject.FindGameObjectsWithTag ("coin"));
	}

	[Fact]
	public void BallOfAnotherColourEndsTheRoundSavesScoresAndPostsTheBest () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Play.Ball (true);
		Play.Ball (false);
		Assert.Equal (2, PlayerPrefs.GetInt ("lastScore"));
		Assert.Equal (2, PlayerPrefs.GetInt ("bestScore"));
		float[] heights = Play.Balls ().Select (b => b.transform.position.y).ToArray ();
		Play.Do ("wait 1");
		Assert.Equal (heights, Play.Balls ().Select (b => b.transform.position.y));
		Assert.False (Scenes.PauseButton.activeSelf);
		Assert.Contains ("menu: Start, Continue,", Shell.View ());
		Assert.Contains ("LEADERBOARD_WITHOUT_VIDEO_AD_ID: best 2", Play.Output (() => Play.Do ("leaderboard")));
	}

	[Fact]
	public void DeltaShrinksToEightTenthsAtTenPointsAndNoFurther () {
		Play.Start ();
		Play.Tutorial ();
		SummonBallScript summoner = Camera.main.GetComponent<SummonBallScript> ();
		for (int i = 0; i < 9; i++) {
			Play.Ball (true);
		}
		Assert.Equal (1f, summoner.Delta);
		Play.Ball (true);
		Play.Do ("wait 1");
		Assert.Equal (0.8f, summoner.Delta, 0.001);
	}

	[Fact]
	public void PauseFreezesTheBallsAndPausingAgainResumes () {
		Play.Start ();
		Play.Tutorial ();
		Play.Do ("wait 0.5", "pause");
		float y = Play.Balls () [0].transform.position.y;
		Play.Do ("wait 1");
		Assert.Equal (y, Play.Balls () [0].transform.position.y);
		Assert.Contains ("Pause (play), Paused", Shell.View ());
		Play.Do ("pause", "wait 0.1");
		Assert.True (Play.Balls () [0].transform.position.y > y);
		Assert.Contains ("Pause (pause)", Shell.View ());
	}

	[Fact]
	public void ContinueAfterTheAdBringsBackScoreAndDeltaOnAClearedField () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Play.Ball (true);
		Play.Ball (false);
		// What continue brings back is what the round saved as it ended.
		Camera.main.GetComponent<ScoreScript> ().Score = 0;
		Camera.main.GetComponent<SummonBallScript> ().Delta = 0.5f;
		GameObject[] left = Play.Balls ();
		Play.Do ("wait 0.5", "continue", "wait 0.02");
		Assert.DoesNotContain (left, b => b.activeInHierarchy);
		Assert.Equal (2, Camera.main.GetComponent<ScoreScript> ().Score);
		Assert.Equal (1f, Camera.main.GetComponent<SummonBallScript> ().Delta);
		Play.Do ("wait 0.5");
		Assert.False (Scenes.MainPanel.activeSelf);
		Play.Ball (true);
		Assert.Equal ("3", Play.Text (Scenes.Score));
	}

	[Fact]
	public void TappingAFreedCoinSavesItAndRemovesIt () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Play.Do ("coin", "wait 0.02");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("coin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("coinTotal"));
		Assert.Equal ("1", Play.Text (Scenes.Coins));
	}

	[Fact]
	public void ScoreShowsInPlayAndTheMenuShowsBestAndLast () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Play.Ball (true);
		Play.Ball (false);
		Play.Do ("play");
		Play.Ball (true);
		Assert.Equal ("1", Play.Text (Scenes.Score));
		Play.Ball (false);
		Assert.Contains ("Best 2, Last 1", Shell.View ());
	}

	[Fact]
	public void StoreItemUnlockedByTheBestScoreMakesItsPaletteCurrent () {
		Play.Start ();
		PlayerPrefs.SetInt ("bestScore", 10);
		Play.Run ();
		Play.Menu ();
		Play.Do ("store", "wait 0.3");
		Assert.Contains ("store: 0 Palette 0 currently i n use, 1 Palette 1", Shell.View ());
		Assert.Contains ("1 Palette 1 tap to use, 2 Palette 2 go over 20 (locked)", Shell.View ());
		Play.Do ("use 1", "wait 0.02");
		Assert.Equal (1, PlayerPrefs.GetInt ("currentPallet"));
		Color[] palette = Camera.main.GetComponent<ColorArrays> ().getPallet (1);
		Assert.Equal (Enumerable.Range (0, 8).Select (i => palette [i % 4]), Play.Wheel ());
		Assert.Contains ("0 Palette 0 tap to use, 1 Palette 1 currently i n use", Shell.View ());
		Play.Do ("close");
		Assert.DoesNotContain ("store:", Shell.View ());
	}

	[Fact]
	public void SoundToggleMutesAndIsKeptForTheNextRun () {
		Play.Start ();
		Play.Menu ();
		Play.Do ("sound");
		Assert.Equal (1, PlayerPrefs.GetInt ("isMute"));
		Play.Run ();
		Assert.True (Scenes.Mixer.GetFloat ("MasterVolume", out float volume) && volume == -80);
		Play.Menu ();
		Assert.Contains ("Sound (off)", Shell.View ());
		Play.Do ("sound");
		Assert.True (Scenes.Mixer.GetFloat ("MasterVolume", out volume) && volume == 0);
		Assert.Equal (0, PlayerPrefs.GetInt ("isMute"));
	}

	[Fact]
	public void ShareSendsTheLastScoreToTheShareSheet () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (true);
		Play.Ball (false);
		string shared = Play.Output (() => Play.Do ("share"));
		Assert.Contains ("Share sheet: setAction android.content.Intent.ACTION_SEND; setType text/plain; putExtra android.content.Intent.EXTRA_TEXT = I GOT 1 POINTS", shared);
	}

	[Fact]
	public void PlayGamesSignsInAndReportsEachAchievementAtOrUnderTheBest () {
		Play.Start ();
		PlayerPrefs.SetInt ("bestScore", 100);
		Assert.Contains ("You've successfully logged in", Play.Output (Play.Run));
		Assert.IsType<PlayGamesPlatform> (Social.Active);
		Play.Menu ();
		string shown = Play.Output (() => Play.Do ("achievements"));
		Assert.Contains ("ACHIEVEMENT_50_POINTS_ID: 100%", shown);
		Assert.Contains ("ACHIEVEMENT_100_POINTS_ID: 100%", shown);
		Assert.DoesNotContain ("ACHIEVEMENT_200_POINTS_ID", shown);
	}

	[Fact]
	public void BannerIsShownAtTheBottom () {
		Assert.Contains ("BannerView: showing the banner at the Bottom", Play.Output (Play.Start));
	}

	[Fact]
	public void TurningToLandscapeShrinksTheMenu () {
		Play.Start ();
		Play.Menu ();
		Play.Do ("turn", "wait 0.02");
		Assert.Equal (0.7f, Scenes.MainPanel.transform.localScale.x);
		Play.Do ("turn", "wait 0.02");
		Assert.Equal (1f, Scenes.MainPanel.transform.localScale.x);
	}
}
