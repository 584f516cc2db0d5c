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
		// The whole coin goes, after the count has been raised.
		Destroy (gameObject);
	}
}
