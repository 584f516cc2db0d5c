using System;
using UnityEngine;

/// <summary>
/// The start: does the Unity player's part. It loads scene 0, then reads one command a line from
/// standard input and prints the screen after each; quitting or the end of input saves PlayerPrefs.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Register ();
		Application.LoadLevel (0);
		Console.WriteLine (Shell.View ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (!Shell.Do (line)) {
				return;
			}
			Console.WriteLine (Shell.View ());
		}
		Application.Quit ();
	}
}
