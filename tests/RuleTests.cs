using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The rules and branches the features rest on, related cases grouped.
/// </summary>
public class RuleTests {

	[Fact]
	public void ContinueIsOfferedAfterARoundButNotAfterAContinuedOne () {
		Play.Start ();
		Play.Tutorial ();
		Play.Ball (false);
		Assert.True (Scenes.ContinueButton.activeSelf);
		Play.Do ("wait 0.5", "continue");
		Play.Ball (false);
		Assert.False (Scenes.ContinueButton.activeSelf);
		Play.Do ("wait 0.5", "play");
		Play.Ball (false);
		Assert.True (Scenes.ContinueButton.activeSelf);
	}

	[Fact]
	public void AnAdThatIsSkippedOrFailsDoesNotContinueAndLeavesStartTappable () {
		try {
			foreach (ShowResult result in new [] { ShowResult.Skipped, ShowResult.Failed }) {
				Play.Start ();
				Play.Tutorial ();
				Play.Ball (false);
				Advertisement.result = result;
				Play.Do ("wait 0.5", "continue", "wait 0.5");
				Assert.False (Camera.main.GetComponent<SummonBallScript> ().GameStarted);
				Assert.True (Scenes.MainPanel.activeSelf);
				Assert.False (Scenes.PauseButton.activeSelf);
				Assert.Contains ("menu: Start, Continue,", Shell.View ());
			}
		} finally {
			Advertisement.result = ShowResult.Finished;
		}
	}

	[Fact]
	public void TappingALockedStoreItemDoesNothing () {
		Play.Start ();
		Play.Menu ();
		Play.Do ("store", "wait 0.3", "use 1", "wait 0.02");
		Assert.Equal (0, PlayerPrefs.GetInt ("currentPallet"));
		Assert.Contains ("1 Palette 1 go over 10 (locked)", Shell.View ());
		Assert.Equal (Play.Palette (), Camera.main.GetComponent<ColorArrays> ().getPallet (0));
	}

	[Fact]
	public void ABestScoreAtALimitUnlocksThatItemForGood () {
		Play.Start ();
		PlayerPrefs.SetInt ("bestScore", 10);
		Play.Run ();
		Play.Menu ();
		Play.Do ("store", "wait 0.3");
		Assert.Contains ("1 Palette 1 tap to use, 2 Palette 2 go over 20 (locked)", Shell.View ());
		PlayerPrefs.SetInt ("bestScore", 0);
		Play.Run ();
		Play.Menu ();
		Play.Do ("store", "wait 0.3");
		Assert.Contains ("1 Palette 1 tap to use, 2 Palette 2 go over 20 (locked)", Shell.View ());
	}

	[Fact]
	public void ASavedPaletteAtOrPastThePaletteCountIsIgnored () {
		Play.Start ();
		PlayerPrefs.SetInt ("currentPallet", 21);
		Play.Run ();
		ColorArrays colors = Camera.main.GetComponent<ColorArrays> ();
		Assert.Equal (colors.getPallet (0), Play.Palette ());
		PlayerPrefs.SetInt ("currentPallet", 20);
		Play.Do ("wait 0.02");
		Assert.Equal (colors.getPallet (20), Play.Palette ());
		Assert.Equal (Enumerable.Range (0, 8).Select (i => colors.getPallet (20) [i % 4]), Play.Wheel ());
	}
}
