using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is one global state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the start does: example/'s scenes, the stand-in's frames and the start's commands.
/// </summary>
static class Play {

	// A first run: nothing saved, from the logo scene into the game scene.
	public static void Start () {
		Application.Quit ();
		PlayerPrefs.DeleteAll ();
		Run ();
	}

	// The next run, with what the last one (or the test) saved.
	public static void Run () {
		Application.Quit ();
		Scenes.Register ();
		Application.LoadLevel (0);
		Player.RunSeconds (3.5f);
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) {
			Assert.True (Shell.Do (command));
		}
	}

	// Spins both ways and ends the tutorial, with the wheel back where it was; balls then spawn.
	public static void Tutorial () {
		Do ("left 0.1", "right 0.1", "wait 0.6", "done");
	}

	// Through the tutorial and a round lost at once, to the menu.
	public static void Menu () {
		Tutorial ();
		Ball (false);
		Do ("wait 0.5");
	}

	// The oldest ball, once it has its colour, is made to meet a slice of its colour or another
	// one: with the wheel unturned, lane -1 meets slice 2, lane 0 slice 1 and lane 1 slice 0.
	public static void Ball (bool hit) {
		Player.RunFrames (1);
		Until (() => Balls ().Length > 0);
		Player.RunFrames (1);
		GameObject ball = Balls () [0];
		int lane = (int) Math.Round (ball.transform.position.x);
		ball.GetComponent<BallScript> ().Color = Palette () [hit ? 1 - lane : 3];
		Until (() => !ball.activeInHierarchy);
	}

	public static void Until (Func<bool> done) {
		for (int i = 0; i < 2000 && !done (); i++) {
			Player.RunFrames (1);
		}
	}

	public static GameObject[] Balls () {
		return GameObject.FindGameObjectsWithTag ("ball");
	}

	public static Color[] Palette () {
		return Camera.main.GetComponent<ColorArrays> ().getCurrentColors ();
	}

	public static Color[] Wheel () {
		return GameObject.FindGameObjectsWithTag ("slice").Select (s => s.GetComponent<SpriteRenderer> ().color).ToArray ();
	}

	public static string Text (GameObject g) {
		return g.GetComponent<Text> ().text;
	}

	// What the commands print, Debug.Log lines included.
	public static string Output (Action run) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			run ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
