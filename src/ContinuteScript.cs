using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Resumes a lost game after a rewarded ad, with fade helpers for its UI.
/// </summary>
public class ContinuteScript : MonoBehaviour {

	[SerializeField]
	private Transform startGameButton;

	[SerializeField]
	private Transform pauseButton;

	[SerializeField]
	private Transform TimerNumber;


	// game ID for ad service
	[SerializeField]
	private string gameID = "YOUR_GAME_ID";

	void Awake(){

	}

	// Use this for initialization
	void Start () {
		// The second argument turns on Unity Ads test mode.
		Advertisement.Initialize (gameID, true);
	}

	/// <summary>
	/// Brings back the saved score and ball spawn delta, and removes leftover balls so the resumed
	/// run starts on an empty field.
	/// </summary>
	public void Continue(){
	
		Camera mCam = Camera.main;
		StartGameScript startMenu = mCam.GetComponent<StartGameScript> ();

		mCam.GetComponent<SummonBallScript> ().GameStarted = true;

		startMenu.FadeOut (startMenu.MainPanel);

		this.pauseButton.gameObject.SetActive (true);

		startMenu.Score.gameObject.SetActive (true);

		mCam.GetComponent<SummonBallScript> ().Delta = PlayerPrefs.GetFloat("prevDelta");
		mCam.GetComponent<ScoreScript> ().Score = PlayerPrefs.GetInt ("lastScore");
		GameObject[] temp = GameObject.FindGameObjectsWithTag ("ball");

		foreach (GameObject o in temp) {
			if (o != null) {
				Destroy (o);
			}
		}

		// set to true
		PlayerPrefs.SetInt ("aGamePlayed", 1);
		// gameContinued stays 1 until LogoScript resets it at the next launch.
		PlayerPrefs.SetInt ("gameContinued", 1);
	}

	private IEnumerator Countdown(Transform TimerNumber){	// a whole lot of waffle used to create a countdown timer
		int time = 3;
		TimerNumber.GetComponent<Text> ().text = (time + string.Empty);
		while (time > 0) {
			FadeInAndOut(TimerNumber, 3.5f);
			yield return new WaitForSeconds(1.0f);
			time--;
			TimerNumber.GetComponent<Text> ().text = (time + string.Empty);
		}
		Continue ();	// game should start
		yield return null;
	}

	public void FadeInAndOut(Transform t, float delta){
		StartCoroutine (FadeInAndOutCR (t, delta));


	}

	private IEnumerator FadeInAndOutCR(Transform t, float delta){

		t.gameObject.SetActive (true);
		CanvasGroup cg = t.GetComponent<CanvasGroup>();
		cg.interactable = true;
		cg.blocksRaycasts = true;

		// this will take a while too
		while (cg.alpha < 1.0f) {
			// At delta 3.5 alpha rises 3.5 per second, so a full fade takes about 0.29 seconds.
			// WaitForSeconds counts scaled time.
			cg.alpha += delta * Time.deltaTime;
			yield return new WaitForSeconds(0.01f);
		}

		FadeOut (t, delta);
	}


	public void FadeOut(Transform t, float delta){
		StartCoroutine (FadeOutCR (t, delta));
	}

	private IEnumerator FadeOutCR(Transform t, float delta){
		CanvasGroup cg = t.GetComponent<CanvasGroup>();
		cg.interactable = false;
		cg.blocksRaycasts = false;

		// this will take a while too
		while (cg.alpha > 0.0f) {
			cg.alpha -= delta * Time.deltaTime;
			yield return new WaitForSeconds(0.01f);
		}

		t.gameObject.SetActive (false);
	}


	public void ShowAd(string zone = ""){
	
		startGameButton.GetComponent<Button>().interactable = false;
			

		// An empty zone becomes null, which Unity Ads treats as the default placement.
		if (System.String.Equals (zone, string.Empty)) {
			zone = null;
		}

		ShowOptions options = new ShowOptions ();
		options.resultCallback = AdCallbackhandler;

		// If no ad is ready, nothing is shown, the callback never runs and Start is given back.
		if (Advertisement.IsReady (zone)) {
			Advertisement.Show (zone, options);
		} else {
			startGameButton.GetComponent<Button>().interactable = true;
		}
		
	}


	private void AdCallbackhandler(ShowResult result){
		// Only a finished ad continues the game. Skipped and failed results log and give Start back.
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");
			Continue();
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad skipped. Son, I am dissapointed in you");
			startGameButton.GetComponent<Button>().interactable = true;
			break;
		case ShowResult.Failed:
			Debug.Log ("I swear this has never happened to me before");
			startGameButton.GetComponent<Button>().interactable = true;
			break;
		}
	}


	private IEnumerator WaitForAd(){ 
		float currentTimeScale = Time.timeScale;

		Time.timeScale = 0.0f;
		yield return null;

		while (Advertisement.isShowing) {
			yield return null;
		}

		Time.timeScale = currentTimeScale;
	}


	// Update is called once per frame
	void Update () {
	
	}
}
