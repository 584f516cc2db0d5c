using UnityEngine;

// this class is used just for the controlling of the wheel. Rotating it either left or right.
public class ButtonActionScript : MonoBehaviour {

	[SerializeField]
	private Transform wheel;

	[SerializeField]
	private float spinSpeed = 2.0f;

	// these variables get set to true and false when the user presses the buttons that control the ball.
	private bool leftIsPressed;
	private bool rightIsPressed;

	// read from the camera on whether the game has started or not
	private bool gameStarted;


	// this function is called when the user presses the left button.
	public void setLeftIsPressed(bool value){
		leftIsPressed = value;
	}

	// this function is called when the user presses the right button.
	public void setRightIsPressed(bool value){
		rightIsPressed = value;
	}

	public void spinLeft(Transform wheel){
		// Negative z turns the wheel clockwise. spinSpeed is degrees per fixed step, scaled by
		// timeScale. Holding both buttons applies both turns, and they cancel.
		wheel.transform.Rotate(new Vector3(0, 0, -(spinSpeed*Time.timeScale)));
		// Tells the tutorial the player has tried this direction.
		Camera.main.GetComponent<TutorialScript> ().WheelSpunLeft = true;

	}

	public void spinRight(Transform wheel){
		wheel.transform.Rotate (new Vector3 (0, 0, spinSpeed*Time.timeScale));
		Camera.main.GetComponent<TutorialScript> ().WheelSpunRight = true;

	}
		

	/// <summary>
	/// Running in FixedUpdate ties the spin rate to physics steps rather than frame rate.
	/// </summary>
	private void FixedUpdate () {
		gameStarted = Camera.main.GetComponent<SummonBallScript>().GameStarted;

		if (leftIsPressed) {
			spinLeft(wheel);
		}

		if (rightIsPressed) {
			spinRight(wheel);
		}
	}
}
