using UnityEngine;

public class GoldCoinScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CoinClicked(){
		Camera.main.GetComponent<CoinScoreScript> ().CoinCount += 1;
		// Destroy(this) removes only this component, after the count has already been raised.
		Destroy (this);
	}
}
