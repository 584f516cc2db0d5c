using UnityEngine;

public class CoinScript : BallScript {


	// Use this for initialization
	void Start () {
		Initialize ();
	}
	
	// Update is called once per frame
	void Update () {
		// Moves once per rendered frame, so its speed follows the frame rate.
		Move ();
	}
}
