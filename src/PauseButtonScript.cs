/*
 * Toggles the game between paused and running. Pausing sets timeScale to 0, swaps the button
 * sprite, shows the pause panel, and clears GameStarted on the main camera's SummonBallScript and
 * on every "ball"-tagged BallScript; unpausing reverses each step. A three-step countdown
 * coroutine sets the same flags back to true after animating a timer number with chained
 * coroutines that fade in and scale up, then fade out and scale down.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PauseButtonScript : MonoBehaviour {

	private bool pause;
	[SerializeField] private Sprite pauseImage;
	[SerializeField] private Sprite newImage;
	[SerializeField] private Transform pausePanel;
	[SerializeField] private Transform TimerNumber;

	public bool Pause
	{
		get
		{
			return pause;
		}
		set
		{
			pause = value;
		}
	}
	
	public Sprite PauseImage
	{
		get
		{
			return pauseImage;
		}
		set
		{
			pauseImage = value;
		}
	}
	
	public Sprite NewImage
	{
		get
		{
			return newImage;
		}
		set
		{
			newImage = value;
		}
	}
	
	public  void PauseAndUnpause(Sprite newImage)
	{
		// The flag flips first, so the branch below applies the new state. The Pause setter
		// changes only the flag and touches neither timeScale nor the UI.
		pause = !pause;
		if(pause)
		{
			Time.timeScale = 0;
			// Pausing uses the sprite passed in, not the NewImage field; unpausing restores the
			// PauseImage field.
			GetComponent<Image>().sprite = newImage;
			
			pausePanel.gameObject.SetActive(true);
			
			GameObject cam = Camera.main.gameObject;
			SummonBallScript sbs = cam.GetComponent<SummonBallScript>();
			sbs.GameStarted = false;
			
			GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
			foreach(GameObject ball in balls)
			{
				if(ball!=null)
				{
					BallScript bs = ball.GetComponent<BallScript>();
					bs.GameStarted=false;
				}
			}
		}
		else
		{
			Time.timeScale = 1;
			pausePanel.gameObject.SetActive(false);
			GetComponent<Image>().sprite = pauseImage;
			
			Camera cam = Camera.main;
			SummonBallScript sbs = cam.GetComponent<SummonBallScript>();
			sbs.GameStarted = true;
			
			GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
			foreach(GameObject ball in balls)
			{
				if(ball!=null)
				{
					BallScript bs = ball.GetComponent<BallScript>();
					bs.GameStarted=true;
				}
			}
		}
	}
	
	IEnumerator Countdown(Transform TimerNumber, Sprite newImage)
	{
		// Counts 3, 2, 1. The text shows 3, then after each one-second wait it drops by one and is
		// redrawn, so after three waits it shows 0 and the loop ends.
		int time = 3;
		
		TimerNumber.GetComponent<Text>().text = time+string.Empty;
		while(time>0)
		{
			// Each tick starts a new fade at 3.5 alpha per second, so a full fade-in takes about
			// 0.29 s.
			FadeInAndOut(TimerNumber, 3.5f);
			yield return new WaitForSeconds(1);
			time--;
			TimerNumber.GetComponent<Text>().text = time+string.Empty;
		}
		
		pausePanel.gameObject.SetActive(false);
		GetComponent<Image>().sprite = pauseImage;
		
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		foreach(GameObject ball in balls)
		{
			if(ball!=null)
			{
				BallScript bs = ball.GetComponent<BallScript>();
				bs.GameStarted=true;
			}
		}
		Camera.main.GetComponent<SummonBallScript>().GameStarted=true;
        yield return null;	
	}
	
	public void FadeInAndOut(Transform t, float delta)
	{
		StartCoroutine(FadeInAndOutCR(t, delta));
	}
	
	IEnumerator FadeInAndOutCR(Transform t, float delta)
	{
		//first fade in here
		t.gameObject.SetActive(true);
		CanvasGroup cg = t.GetComponent<CanvasGroup>();
		cg.interactable = true;
		cg.blocksRaycasts = true;
		
		// Scale is reset to 1 before growing. It grows by 0.1 per step only while scale.x + 0.1 <
		// 1.25, so it goes 1.0, 1.1, 1.2 and stops there.
		t.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
		Vector2 scale = t.GetComponent<RectTransform>().localScale;
		while(cg.alpha < 1)
		{
			cg.alpha +=  delta * Time.deltaTime;
			if(scale.x+0.1f<1.25f)
				t.GetComponent<RectTransform>().localScale +=new Vector3(0.1f, 0.1f);
			scale = t.GetComponent<RectTransform>().localScale;

			yield return new WaitForSeconds(0.01f);
		}
		
		//now fade out here
		FadeOut(t, delta);
	}
	
	public void FadeOut(Transform t, float delta)
	{
		StartCoroutine(FadeOutCR(t, delta));
	}
	
	IEnumerator FadeOutCR(Transform t, float delta)
	{
		CanvasGroup cg = t.GetComponent<CanvasGroup>();
		
		cg.interactable = false;
		cg.blocksRaycasts = false;
		Vector2 scale = t.GetComponent<RectTransform>().localScale;
		while(cg.alpha >0)
		{
			cg.alpha -= delta*Time.deltaTime;
			// Shrinks by 0.1 per step while scale.x + 0.1 > 1.0. From 1.2 it passes 1.1 and 1.0,
			// and it still takes one more step at 1.0, because 1.1 > 1.0.
			if(scale.x+0.1f>1.0f)
				t.GetComponent<RectTransform>().localScale -=new Vector3(0.1f, 0.1f, 0.1f);
			scale = t.GetComponent<RectTransform>().localScale;
			
			yield return new WaitForSeconds(0.01f);
		}
		// The number is deactivated only after its alpha reaches 0.
		t.gameObject.SetActive(false);
	}
}
