/*
 * Holds the current score and redraws it into the score text every frame. On quit it resets the
 * saved "lastScore" to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour {

	private int score;
	[SerializeField] private Transform scoreText;
	
	public int Score
	{
		get
		{
			return score;
		}
		set
		{
			score = value;
		}
	}
	
	void Update()
	{
		scoreText.GetComponent<Text>().text = score+string.Empty;
	}

    private void OnApplicationQuit()
    {
		PlayerPrefs.SetInt("lastScore",0);
	}
}
