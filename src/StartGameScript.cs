/*
 * Drives the cycle between menu and game. startGame clears leftover balls, enables spawning, fades
 * the main panel out, shows the pause button and score, zeroes the score, records that a game was
 * played and not yet continued, and resets the wheel rotation. Reset stops all balls and spawning,
 * fades the main panel back in, decides whether the continue button shows, and resets the
 * tutorial. SliceScript finds this component on the main camera, alongside SummonBallScript and
 * TutorialScript.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartGameScript : MonoBehaviour {

	[SerializeField] private Transform mainPanel;
	[SerializeField] private Transform pauseButton;
	[SerializeField] private Transform score;
	[SerializeField] private Transform coins;
	[SerializeField] private Transform continueButton;
	[SerializeField] private Transform startGameButton;
	[SerializeField] private Transform wheel;

	public Transform MainPanel
	{
		get
		{
			return mainPanel;
		}
		set
		{
			mainPanel = value;
		}
	}
	
	public Transform PauseButton
	{
		get
		{
			return pauseButton;
		}
		set
		{
			pauseButton = value;
		}
	}
	
	public Transform Score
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
	
	public Transform Coins
	{
		get
		{
			return coins;
		}
		set
		{
			coins = value;
		}
	}
	
	public Transform ContinueButton
	{
		get
		{
			return continueButton;
		}
		set
		{
			continueButton = value;
		}
	}
	
	public Transform StartGameButton
	{
		get
		{
			return startGameButton;
		}
		set
		{
			startGameButton = value;
		}
	}
	
	public Transform Wheel
	{
		get
		{
			return wheel;
		}
		set
		{
			wheel = value;
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void FadeIn(Transform t)
	{
		StartCoroutine(FadeInCR(t));	
	}

	private IEnumerator FadeInCR(Transform t)
	{
		t.gameObject.SetActive(true);
		// Input is turned on only after the fade finishes, and alpha is then set to exactly 1.
		while(t.GetComponent<CanvasGroup>().alpha<1)
		{
			t.GetComponent<CanvasGroup>().alpha+=5*Time.deltaTime;
			yield return new WaitForSeconds(0.01f);
		}
		t.GetComponent<CanvasGroup>().alpha=1;
		t.GetComponent<CanvasGroup>().blocksRaycasts = true;
		t.GetComponent<CanvasGroup>().interactable = true;
		
		StopCoroutine(FadeInCR(t));
		yield return null;	
	}
	
	public void FadeOut(Transform t)
	{
		StartCoroutine(FadeOutCR(t));	
	}

	private IEnumerator FadeOutCR(Transform t)
	{
		while(t.GetComponent<CanvasGroup>().alpha>0)
		{
			t.GetComponent<CanvasGroup>().alpha-=5*Time.deltaTime;
			yield return new WaitForSeconds(0.01f);
		}
		// Input is switched off only after the fade ends, then the panel is deactivated.
		t.GetComponent<CanvasGroup>().alpha=0;
		t.GetComponent<CanvasGroup>().blocksRaycasts = false;
		t.GetComponent<CanvasGroup>().interactable = false;
		t.gameObject.SetActive(false);
		
		
		StopCoroutine(FadeOutCR(t));
		yield return null;	
	}
	
	public void startGame()
	{
		// Balls left over from the previous round are removed before spawning restarts.
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		foreach(GameObject ball in balls)
		{
			if(ball!=null)
			{
				Destroy(ball);
			}
		}
		
		GetComponent<SummonBallScript>().GameStarted = true;
		FadeOut(mainPanel);
		pauseButton.gameObject.SetActive(true);
		score.gameObject.SetActive(true);
		
		// "gameContinued" at 0 and "aGamePlayed" at 1 let Reset show the continue button once this
		// round ends.
		PlayerPrefs.SetInt("gameContinued",0);
		PlayerPrefs.SetInt("aGamePlayed", 1);
		
		// Restores normal time in case the game was left paused.
		Time.timeScale = 1;
		Camera.main.GetComponent<ScoreScript>().Score=0;
		wheel.transform.rotation=Quaternion.identity;
	}
	
	public void Reset()
	{
		// timeScale goes to 0 and back to 1 within this call, so time runs normally after Reset.
		Time.timeScale = 0;
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		foreach(GameObject ball in balls)
		{
			if(ball!=null)
			{
				BallScript bs = ball.GetComponent<BallScript>();
				bs.GameStarted=false;
			}
		}
		Time.timeScale = 1;
		
		SummonBallScript sbs = GetComponent<SummonBallScript>();
		sbs.GameStarted = false;
		
		pauseButton.gameObject.SetActive(false);
		score.gameObject.SetActive(true);
		startGameButton.GetComponent<Button>().interactable=true;
		FadeIn(mainPanel);
		
		// Both keys read 0 when unset, so the continue button stays hidden until a game has been
		// started.
		if(PlayerPrefs.GetInt("aGamePlayed")==1 && PlayerPrefs.GetInt("gameContinued")==0)
		{
			continueButton.gameObject.SetActive(true);
		}
		else
		{
			continueButton.gameObject.SetActive(false);	
		}
		
		GetComponent<TutorialScript>().ResetTutorial();
	}
}
