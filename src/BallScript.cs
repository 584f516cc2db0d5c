/*
 * Moves a colored sprite upward each physics step while the game-started flag holds. Initialize,
 * run from Start, takes one of four colors from the camera's current palette and tints the sprite,
 * its first child's sprite and its second child's particles.
 */
using UnityEngine;

public class BallScript : MonoBehaviour {

	[SerializeField]
	private Color[] colors;

	[SerializeField]
	private Color color;

	protected Color trailColor;

	[SerializeField]
	private float speed = 0.05f;

	private bool gameStarted = true;

	public void Initialize(){
		colors = Camera.main.GetComponent<ColorArrays> ().getCurrentColors ();
		// The upper bound is exclusive, so the index is 0 to 3, one per color in a palette.
		int colorIndex = Random.Range(0, 4);
		color = colors[colorIndex];
		GetComponent<SpriteRenderer>().color = color;
		trailColor = GetComponent<SpriteRenderer> ().color;
		// Keeps the ball's RGB but sets alpha to 135/255, about 0.53, so the trail is translucent.
		trailColor = new Color (trailColor.r, trailColor.g, trailColor.b, 135.0f / 255.0f);
		transform.GetChild (0).GetComponent<SpriteRenderer> ().color = trailColor;
		transform.GetChild (1).GetComponent<ParticleSystem> ().startColor = trailColor;
	}

	public Color Color {
		get {
			return color;
		}
		set {
			color = value;
		}
	}

	public Color[] Colors {
		get {
			return colors;
		}
		set {
			colors = value;
		}
	}

	public bool GameStarted {
		get {
			return this.gameStarted;
		}
		set {
			gameStarted = value;
		}
	}

	private void Start(){
		Initialize ();
		
	}

	public void Move(){
		if (gameStarted) {
			// Scaling by Time.timeScale makes the ball stop when time is frozen at 0.
			transform.position = new Vector3(transform.position.x, transform.position.y + speed * Time.timeScale, 0);
		}
	}

	private void FixedUpdate(){
		Move ();

	}
}
