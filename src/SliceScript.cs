/*
 * Handles a ball entering one colored slice of the wheel. On a matching color it adds a point,
 * pulses the slice size, frees the ball's coin child and destroys the ball. On a mismatch it
 * destroys the ball, saves "lastScore", raises "bestScore" if beaten, posts the best score to a
 * leaderboard and resets the game through StartGameScript.
 */
using UnityEngine;
using System.Collections;

public class SliceScript : MonoBehaviour {

	private Color[] colors;
	[SerializeField] private Color color;
	private int numOfColors = 4;
	
	public Color Color
	{
		get
		{
			return color;
		}
		set
		{
			 color = value;
		}
	}
	// Use this for initialization
	void Start () {
		colors = Camera.main.GetComponent<ColorArrays>().getCurrentColors();	
		}
	
	// Update is called once per frame
	void Update () {
	
		}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "ball")
		{
			if(other.GetComponent<BallScript>().Color == Color)
			{
				StartCoroutine(animateSize());		
				
				Camera.main.GetComponent<ScoreScript>().Score++;
				
				// GetChild(1) requires the ball to have at least two children, with the second one
				// being the coin. Unparenting it keeps the coin alive when the ball is destroyed.
				GameObject coin = other.transform.GetChild(1).gameObject;
				coin.SetActive(true);
				coin.transform.SetParent(null);	
				
				Destroy(other.gameObject);
			}
			else
			{
				Destroy(other.gameObject);
				
				int lastscore = Camera.main.GetComponent<ScoreScript>().Score;
				PlayerPrefs.SetInt("lastScore", lastscore);
				// "bestScore" reads as 0 when unset, so the first loss with any positive score
				// stores that score.
				int bestscore = PlayerPrefs.GetInt("bestScore");
				if(bestscore < Camera.main.GetComponent<ScoreScript>().Score)
				{
					PlayerPrefs.SetInt("bestScore", Camera.main.GetComponent<ScoreScript>().Score);
				}
				
				//post score
				GooglePlayGamesScript gpgs=Camera.main.GetComponent<GooglePlayGamesScript>();
				// This posts the stored best score, not this round's score.
				gpgs.PostScoreToALeaderboard(gpgs.LEADERBOARD_WITHOUT_VIDEO_AD, PlayerPrefs.GetInt("bestScore"));
				
				Camera.main.GetComponent<StartGameScript>().Reset();
			}
		}
		
	}
	
	private IEnumerator animateColor()
	{
		while(GetComponent<SpriteRenderer>().color.g < color.g+0.3f)
		{
			GetComponent<SpriteRenderer>().color += new Color (0,0.01f,0,0);
			yield return new WaitForSeconds(0.01f);
		}
		
		while(GetComponent<SpriteRenderer>().color.g > color.g)
		{
			GetComponent<SpriteRenderer>().color -= new Color (0,0.01f,0,0);
			yield return new WaitForSeconds(0.01f);
		}
		yield return null;
	}

		private IEnumerator animateSize()
	{
		float delta = 0.015f;
		Vector3 size = GetComponent<Transform>().localScale;
		// Grows by 0.01 every 0.03 s while x is below start + 0.015, which takes two steps
		// (+0.02). It then shrinks in 0.01 steps until x is no longer above the start.
		while(GetComponent<Transform>().localScale.x < size.x + delta)
		{
			GetComponent<Transform>().localScale += new Vector3 (0.01f,0.01f,0.01f);
			yield return new WaitForSeconds(0.03f);
		}
		
		while(GetComponent<Transform>().localScale.x > size.x)
		{
			GetComponent<Transform>().localScale -= new Vector3 (0.01f,0.01f,0.01f);
			yield return new WaitForSeconds(0.03f);
		}
		yield return null;
	}
}
