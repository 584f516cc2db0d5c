/*
 * Builds the game's scenes in code. Register stores Logo and Game in Player.scenes. Game makes the
 * camera that carries the game's scripts, the wheel, the controls and a canvas of panels and
 * buttons, and keeps each in a static field that Shell reads. It then makes the slice, ball and
 * store-item prefabs, and last writes the scripts' fields with Set, once every object they name
 * exists.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code from the game's own scripts as the editor's scene files would hold
/// them: scene 0 the logo, scene 1 the game. Serialized fields are set before Awake.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Only Game assigns these, so they are null until the game scene is built; Shell.View shows
	/// the logo while MainCamera is null or inactive.
	/// </summary>
	public static GameObject MainCamera, Wheel, Controls, MainPanel, StartButton, ContinueButton, Best, Last, StoreButton,
		SoundButton, ShareButton, Score, Coins, PauseButton, PausePanel, StorePanel, Content, CloseButton,
		TutorialPanel, Explain1, Explain2, Divider, EndTutorialButton, LeftArrow, RightArrow, GamePanel;
	public static AudioMixer Mixer;

	public static void Register () {
		Player.scenes = new Action[] { Logo, Game };
	}

	static void Logo () {
		// The tag lets Camera.main find this camera.
		Make ("Main Camera", null, typeof (Camera), typeof (LogoScript)).tag = "MainCamera";
	}

	static void Game () {
		// All the game's logic scripts share this object, so Shell reaches them through
		// Camera.main.
		MainCamera = Make ("Main Camera", null, typeof (Camera), typeof (ColorArrays), typeof (SummonBallScript), typeof (ScoreScript),
			typeof (StartGameScript), typeof (TutorialScript), typeof (CoinScoreScript), typeof (GooglePlayGamesScript),
			typeof (CreateStoreScript), typeof (AdmobScript));
		MainCamera.tag = "MainCamera";
		// A bare transform; ColorArrays, StartGameScript and ButtonActionScript all receive it as
		// their wheel field.
		Wheel = Make ("Wheel", null);
		Controls = Make ("Controls", null, typeof (ButtonActionScript));

		// A child counts as active in hierarchy only while every parent is active, so the panels
		// below hide their own children.
		Transform canvas = Ui ("Canvas", null).transform;
		MainPanel = Ui ("Menu", canvas, typeof (CanvasGroup), typeof (ChangeSizeByOrientation));
		StartButton = Ui ("Start", MainPanel.transform, typeof (Button));
		// Of the canvas children, Score, Pause, Paused, StorePanel and Tutorial start hidden; the
		// menu, Coins and GamePanel start shown.
		ContinueButton = Hidden (Ui ("Continue", MainPanel.transform, typeof (Button), typeof (ContinuteScript)));
		Best = Ui ("Best", MainPanel.transform, typeof (Text), typeof (UpdateBestScore));
		Last = Ui ("Last", MainPanel.transform, typeof (Text), typeof (UpdateFinalScore));
		StoreButton = Ui ("Store", MainPanel.transform, typeof (ActivateStore));
		SoundButton = Ui ("Sound", MainPanel.transform, typeof (Image), typeof (SoundOnOff));
		ShareButton = Ui ("Share", MainPanel.transform, typeof (ShareButtonScript));
		Score = Hidden (Ui ("Score", canvas, typeof (Text)));
		Coins = Ui ("Coins", canvas, typeof (Text));
		PauseButton = Hidden (Ui ("Pause", canvas, typeof (Image), typeof (PauseButtonScript)));
		PausePanel = Hidden (Ui ("Paused", canvas));
		StorePanel = Hidden (Ui ("StorePanel", canvas, typeof (CanvasGroup)));
		Content = Ui ("Content", StorePanel.transform);
		CloseButton = Ui ("Close", StorePanel.transform, typeof (CloseStoreScript));
		TutorialPanel = Hidden (Ui ("Tutorial", canvas, typeof (CanvasGroup)));
		// These sit hidden inside an already hidden panel, so showing the tutorial panel alone
		// does not show them.
		Explain1 = Hidden (Ui ("Explain1", TutorialPanel.transform, typeof (CanvasGroup)));
		Explain2 = Hidden (Ui ("Explain2", TutorialPanel.transform, typeof (CanvasGroup)));
		Divider = Ui ("Divider", TutorialPanel.transform);
		EndTutorialButton = Hidden (Ui ("End", TutorialPanel.transform, typeof (Button)));
		LeftArrow = Ui ("LeftArrow", TutorialPanel.transform, typeof (Image));
		RightArrow = Ui ("RightArrow", TutorialPanel.transform, typeof (Image));
		GamePanel = Ui ("GamePanel", canvas, typeof (CanvasGroup));

		// Prefabs. A slice's trigger sits on the wheel's rim, below the centre before the slice
		// turns, so a ball rising in a lane meets the slice turned toward it.
		GameObject slice = Make ("Slice", null, typeof (SpriteRenderer), typeof (SliceScript), typeof (CircleCollider2D));
		slice.tag = "slice";
		CircleCollider2D rim = slice.GetComponent<CircleCollider2D> ();
		rim.isTrigger = true;
		// Overlaps passes this offset through the slice's TransformPoint, so the trigger follows
		// the slice's turn.
		rim.offset = new Vector2 (0, -1.414f);
		rim.radius = 0.4f;
		Player.Prefab (slice);

		GameObject ball = Make ("Ball", null, typeof (SpriteRenderer), typeof (BallScript), typeof (CircleCollider2D));
		ball.tag = "ball";
		// Against a slice's 0.4, the circles touch when their centres are closer than 0.2 + 0.4 =
		// 0.6 at scale 1.
		ball.GetComponent<CircleCollider2D> ().radius = 0.2f;
		Make ("Trail", ball.transform, typeof (SpriteRenderer));
		// FindGameObjectsWithTag returns active objects only, so Shell's coin command finds no
		// coin until one is active.
		GameObject coin = Hidden (Make ("Coin", ball.transform, typeof (SpriteRenderer), typeof (ParticleSystem), typeof (CoinScript), typeof (GoldCoinScript)));
		coin.tag = "coin";
		Make ("Trail", coin.transform, typeof (SpriteRenderer));
		Make ("Particles", coin.transform, typeof (ParticleSystem));
		Player.Prefab (ball);

		GameObject item = Ui ("Item", null, typeof (StoreSelectionScript));
		item.tag = "storeItem";
		for (int i = 0; i < 4; i++) {
			Ui ("Color", item.transform, typeof (Image)).tag = "color";
		}
		Ui ("Name", item.transform, typeof (Text)).tag = "palletName";
		GameObject useText = Ui ("Use", item.transform, typeof (Text));
		useText.tag = "useText";
		GameObject overlay = Ui ("Locked", item.transform);
		overlay.tag = "disableOverlay";
		// Shell.Item reports an item as locked while this overlay is itself active.
		Set (item.GetComponent<StoreSelectionScript> (), "useText", useText.transform, "disabledOverlay", overlay.transform);
		Player.Prefab (item);

		int pallets = MainCamera.GetComponent<ColorArrays> ().NumOfPallets;
		Set (MainCamera.GetComponent<ColorArrays> (), "slice", slice.transform, "wheel", Wheel.transform, "numOfSlices", 8);
		Set (MainCamera.GetComponent<SummonBallScript> (), "ball", ball.transform);
		Set (MainCamera.GetComponent<ScoreScript> (), "scoreText", Score.transform);
		Set (MainCamera.GetComponent<StartGameScript> (), "mainPanel", MainPanel.transform, "pauseButton", PauseButton.transform,
			"score", Score.transform, "coins", Coins.transform, "continueButton", ContinueButton.transform,
			"startGameButton", StartButton.transform, "wheel", Wheel.transform);
		Set (MainCamera.GetComponent<TutorialScript> (), "Explain1", Explain1.transform, "Explain2", Explain2.transform,
			"Divider", Divider.transform, "EndTutorialButton", EndTutorialButton.transform, "GamePanel", GamePanel.transform,
			"TutorialPanel", TutorialPanel.transform, "StartGameButton", StartButton.transform, "PauseButton", PauseButton.transform,
			"LeftArrow", LeftArrow.transform, "RightArrow", RightArrow.transform);
		Set (MainCamera.GetComponent<CoinScoreScript> (), "text", Coins.transform);
		// Arrays are indexed by palette: with 3 palettes, the names run Palette 0 to 2, the IDs
		// palette0 to palette2, wasPurchased is true, false, false, scoreLimits is 0, 10, 20, and
		// isBeingUsed is all false.
		Set (MainCamera.GetComponent<CreateStoreScript> (), "content", Content.transform, "storeItem", item.transform,
			"palletNames", Enumerable.Range (0, pallets).Select (i => "Palette " + i).ToArray (),
			"IDs", Enumerable.Range (0, pallets).Select (i => "palette" + i).ToArray (),
			"isBeingUsed", new bool [pallets], "wasPurchased", Enumerable.Range (0, pallets).Select (i => i == 0).ToArray (),
			"scoreLimits", Enumerable.Range (0, pallets).Select (i => i * 10).ToArray ());
		Set (Controls.GetComponent<ButtonActionScript> (), "wheel", Wheel.transform);
		Set (ContinueButton.GetComponent<ContinuteScript> (), "startGameButton", StartButton.transform, "pauseButton", PauseButton.transform);
		Set (StoreButton.GetComponent<ActivateStore> (), "storePanel", StorePanel.transform);
		// Assigning Mixer inside the call makes Scenes.Mixer and SoundOnOff share one mixer;
		// Shell.Describe prints the sprite names in brackets.
		Set (SoundButton.GetComponent<SoundOnOff> (), "SoundOn", new Sprite { name = "on" }, "SoundOff", new Sprite { name = "off" }, "am", Mixer = new AudioMixer ());
		// Set first, so pauseImage below is this same Sprite object.
		PauseButton.GetComponent<Image> ().sprite = new Sprite { name = "pause" };
		Set (PauseButton.GetComponent<PauseButtonScript> (), "pauseImage", PauseButton.GetComponent<Image> ().sprite, "newImage", new Sprite { name = "play" },
			"pausePanel", PausePanel.transform);
	}

	/// <summary>
	/// Components are added in the order given, after the transform; SetParent with false keeps the
	/// child's local position, rotation and scale.
	/// </summary>
	static GameObject Make (string name, Transform parent, params Type[] components) {
		GameObject go = new GameObject (name, components);
		if (parent != null) {
			go.transform.SetParent (parent, false);
		}
		return go;
	}

	static GameObject Ui (string name, Transform parent, params Type[] components) {
		// RectTransform is only a marker: the GameObject constructor makes the transform a
		// RectTransform and does not add it again.
		return Make (name, parent, components.Prepend (typeof (RectTransform)).ToArray ());
	}

	// Inactive, and see-through where a script fades it in.
	static GameObject Hidden (GameObject go) {
		// Objects without a CanvasGroup, such as Continue or Pause, are only made inactive.
		go.SetActive (false);
		if (go.GetComponent<CanvasGroup> () != null) {
			go.GetComponent<CanvasGroup> ().alpha = 0;
		}
		return go;
	}

	// Sets fields by name, private ones included, as the editor sets serialized fields.
	static void Set (object target, params object[] fields) {
		// Fields come as name, value pairs: an odd count makes fields[i + 1] throw, and a name
		// GetField cannot find on the target's type, a base class's private field included, gives
		// null, so the call throws.
		for (int i = 0; i < fields.Length; i += 2) {
			target.GetType ().GetField ((string) fields [i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).SetValue (target, fields [i + 1]);
		}
	}
}
