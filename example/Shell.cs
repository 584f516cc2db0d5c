/*
 * Turns each input line into one player action and draws the scene as text. Do splits the line
 * into words and reads the second as a number n. For a tap it first asks Tap whether the target is
 * on screen, then calls the method that button's handler would call; wait and the arrow keys
 * instead advance time with Player.RunSeconds. View reads the objects held in Scenes and the
 * tagged slices, balls and coins, printing only what is active.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's side: one command a line, each a tap that calls what that screen button's OnClick
/// calls, or the passing of time; and a short text view of the screen, read from the scene.
/// </summary>
public static class Shell {

	// Runs one command; false once the player quits.
	public static bool Do (string line) {
		// RemoveEmptyEntries lets runs of spaces separate words, and a blank line does nothing.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) {
			return true;
		}
		// A missing or unreadable number leaves n at 0, so wait alone runs no time and use alone
		// picks item 0.
		float.TryParse (word.Length > 1 ? word [1] : "", NumberStyles.Float, CultureInfo.InvariantCulture, out float n);
		// Before the game scene is built the Scenes fields are null, so Tap refuses every button
		// before cam is used.
		Camera cam = Camera.main;
		switch (word [0]) {
		case "wait":
			Player.RunSeconds (n);
			break;
		case "left":
		case "right":
			if (Tap (Scenes.Controls)) {
				ButtonActionScript controls = Scenes.Controls.GetComponent<ButtonActionScript> ();
				Action<bool> press = word [0] == "left" ? controls.setLeftIsPressed : controls.setRightIsPressed;
				// The arrow stays held for n seconds and is then released: left 0.5 holds it for
				// half a second.
				press (true);
				Player.RunSeconds (n);
				press (false);
			}
			break;
		case "done":
			if (Tap (Scenes.EndTutorialButton)) {
				cam.GetComponent<TutorialScript> ().EndTutorial ();
			}
			break;
		case "play":
			if (Tap (Scenes.StartButton)) {
				cam.GetComponent<StartGameScript> ().startGame ();
			}
			break;
		case "pause":
			if (Tap (Scenes.PauseButton)) {
				PauseButtonScript pause = Scenes.PauseButton.GetComponent<PauseButtonScript> ();
				pause.PauseAndUnpause (pause.NewImage);
			}
			break;
		case "continue":
			if (Tap (Scenes.ContinueButton)) {
				Scenes.ContinueButton.GetComponent<ContinuteScript> ().ShowAd ();
			}
			break;
		case "coin":
			// Only active coins are found; with none, Tap gets null and refuses.
			GameObject coin = GameObject.FindGameObjectsWithTag ("coin").FirstOrDefault ();
			if (Tap (coin)) {
				coin.GetComponent<GoldCoinScript> ().CoinClicked ();
			}
			break;
		case "store":
			if (Tap (Scenes.StoreButton)) {
				Scenes.StoreButton.GetComponent<ActivateStore> ().OpenStore ();
			}
			break;
		case "close":
			if (Tap (Scenes.CloseButton)) {
				Scenes.CloseButton.GetComponent<CloseStoreScript> ().closeStore (Scenes.StorePanel.transform);
			}
			break;
		case "use":
			Transform items = Scenes.Content?.transform;
			// The fraction is cut off, so use 1.7 picks item 1; a negative or too large n gives
			// null.
			GameObject item = items != null && n >= 0 && n < items.childCount ? items.GetChild ((int) n).gameObject : null;
			if (Tap (item)) {
				item.GetComponent<StoreSelectionScript> ().buttonAction ();
			}
			break;
		case "sound":
			if (Tap (Scenes.SoundButton)) {
				Scenes.SoundButton.GetComponent<SoundOnOff> ().muteSound ();
			}
			break;
		case "share":
			if (Tap (Scenes.ShareButton)) {
				Scenes.ShareButton.GetComponent<ShareButtonScript> ().shareText ();
			}
			break;
		case "leaderboard":
			// These have no button of their own, so the tap only needs the menu showing.
			if (Tap (Scenes.MainPanel)) {
				cam.GetComponent<GooglePlayGamesScript> ().ShowLeaderBoard ();
			}
			break;
		case "achievements":
			if (Tap (Scenes.MainPanel)) {
				cam.GetComponent<GooglePlayGamesScript> ().ShowAchievements ();
			}
			break;
		case "turn":
			Screen.orientation = Screen.orientation == ScreenOrientation.LandscapeLeft ? ScreenOrientation.Portrait : ScreenOrientation.LandscapeLeft;
			break;
		case "quit":
			Application.Quit ();
			// False ends Program's loop by returning, so Application.Quit is not called a second
			// time there.
			return false;
		default:
			Console.WriteLine ("unknown command: " + word [0]);
			break;
		}
		return true;
	}

	// A button takes a tap only while it is on the screen and interactable.
	static bool Tap (GameObject button) {
		// Objects without a Button, such as Controls, a coin or a store item, need only be active.
		if (button != null && button.activeInHierarchy && (button.GetComponent<Button> () == null || button.GetComponent<Button> ().interactable)) {
			return true;
		}
		Console.WriteLine ("that button is not on the screen");
		return false;
	}

	public static string View () {
		if (Scenes.MainCamera == null || !Scenes.MainCamera.activeInHierarchy) {
			return "[logo]";
		}
		// Colours print as their index in the current palette, found with Color's tolerant Equals;
		// a colour outside it prints c-1.
		Color[] palette = Scenes.MainCamera.GetComponent<ColorArrays> ().getCurrentColors ();
		Func<Color, string> colour = c => "c" + Array.IndexOf (palette, c);
		StringBuilder view = new StringBuilder ();
		Line (view, "screen", Describe, Scenes.Score, Scenes.Coins, Scenes.PauseButton, Scenes.PausePanel);
		// The menu is marked shrunk when its x scale is below 1.
		Line (view, Scenes.MainPanel.transform.localScale.x < 1 ? "menu (shrunk)" : "menu", Describe, Scenes.StartButton, Scenes.ContinueButton, Scenes.Best, Scenes.Last, Scenes.StoreButton, Scenes.SoundButton, Scenes.ShareButton);
		Line (view, "tutorial", Describe, Scenes.Explain1, Scenes.Explain2, Scenes.Divider, Scenes.LeftArrow, Scenes.RightArrow, Scenes.EndTutorialButton);
		Transform items = Scenes.Content.transform;
		if (Scenes.StorePanel.activeInHierarchy) {
			// Each item prints its index followed by Item's text, which starts with a space.
			view.AppendLine ("store: " + string.Join (", ", Enumerable.Range (0, items.childCount).Select (i => i + Item (items.GetChild (i)))));
		}
		view.AppendLine ("wheel " + Scenes.Wheel.transform.rotation.eulerAngles.z.ToString ("0") + "°: " + string.Join (" ", GameObject.FindGameObjectsWithTag ("slice")
			.Select (s => colour (s.GetComponent<SpriteRenderer> ().color) + "@" + s.transform.rotation.eulerAngles.z.ToString ("0"))));
		// Lane is the raw x position; height is rounded to two places.
		Line (view, "balls", b => colour (b.GetComponent<BallScript> ().Color) + " lane " + b.transform.position.x + " at " + b.transform.position.y.ToString ("0.00"), GameObject.FindGameObjectsWithTag ("ball"));
		Line (view, "coins", c => "coin at " + c.transform.position.y.ToString ("0.00"), GameObject.FindGameObjectsWithTag ("coin"));
		return view.ToString ().TrimEnd ();
	}

	static void Line (StringBuilder view, string label, Func<GameObject, string> describe, params GameObject[] shown) {
		// Inactive objects are left out, and a line with none left is not printed at all.
		shown = shown.Where (g => g.activeInHierarchy).ToArray ();
		if (shown.Length > 0) {
			view.AppendLine (label + ": " + string.Join (", ", shown.Select (describe)));
		}
	}

	// A store item's texts, and whether its overlay locks it.
	static string Item (Transform item) {
		string text = "";
		for (int i = 0; i < item.childCount; i++) {
			Transform part = item.GetChild (i);
			// Every Text child adds its text in child order, so Name comes before Use.
			if (part.GetComponent<Text> () != null) {
				text += " " + part.GetComponent<Text> ().text;
			} else if (part.tag == "disableOverlay" && part.gameObject.activeSelf) {
				text += " (locked)";
			}
		}
		return text;
	}

	static string Describe (GameObject g) {
		string text = g.name;
		if (g.GetComponent<Text> () != null) {
			text += " " + g.GetComponent<Text> ().text;
		}
		Image image = g.GetComponent<Image> ();
		if (image != null && image.sprite != null) {
			text += " (" + image.sprite.name + ")";
		}
		// Tinted means any colour other than white, within Color's rounding tolerance.
		if (image != null && image.color != new Color (1, 1, 1)) {
			text += " (tinted)";
		}
		if (g.GetComponent<Button> () != null && !g.GetComponent<Button> ().interactable) {
			text += " (off)";
		}
		return text;
	}
}
