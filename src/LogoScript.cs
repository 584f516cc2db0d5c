using UnityEngine;

public class LogoScript : MonoBehaviour {

    private float time;

	// Use this for initialization
	void Start () {

			// Clears the continue state on every launch, so a previous session's score and delta
			// cannot be restored.
			PlayerPrefs.SetInt ("lastScore", 0);
            PlayerPrefs.SetFloat("prevDelta", 0.0f);
			PlayerPrefs.SetInt ("gameContinued", 0);     // this means that we can update these prefs when the app opens to restart it all.
			PlayerPrefs.SetInt ("aGamePlayed", 0);

        time = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
		// time was recorded in Start, so the logo shows for 3.46 seconds before scene index 1
		// loads.
		if (Time.time - time >= 3.46f) {
			Application.LoadLevel (1);
		}
	}
}
