/*
 * Keeps a coin count loaded from the "coinTotal" preference, 0 if unset, and every frame saves it
 * back and shows it in the linked Text, so changes through CoinCount are stored and displayed
 * within a frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinScoreScript : MonoBehaviour {

	[SerializeField]
	private Transform text;

	private int coinCount;
	private int totalCoins;

	public int CoinCount {
		get {
			return coinCount;
		}
		set {
			coinCount = value;
		}
	}


	void Start () {
		coinCount = PlayerPrefs.GetInt ("coinTotal");
		this.text.GetComponent<Text> ().text = (coinCount + string.Empty);
	}
	
	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt ("coinTotal", coinCount);
		this.text.GetComponent<Text> ().text = (coinCount + string.Empty);
	}
}
