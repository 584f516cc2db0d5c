/*
 * Holds a fixed set of four-color palettes and builds the game's wheel from tinted copies of a
 * slice. Awake fills the palettes and then builds the wheel, which happens before the Start of
 * objects loaded with the scene, so they can already read colors. Update watches the
 * "currentPallet" preference and rebuilds the wheel when it changes to a valid index.
 * getCurrentColors and getPallet hand out copies of a palette's four colors, and each slice also
 * keeps its color on its SliceScript.
 */
using UnityEngine;

public class ColorArrays : MonoBehaviour {
	/// <summary>
	/// The outer index selects a palette; Awake gives palettes 0 to 20 four colors each.
	/// </summary>
	private Color[][] colors;

	private string[] colorPalletNames;

    [SerializeField]
    private int currentPallet;

    [SerializeField]
    private Transform slice;

    [SerializeField]
    private Transform wheel;


    [SerializeField]
	private int numOfPallets = 21;
    /// <summary>
    /// Slice count; with the 45 degree step in createWheel, eight slices close a full circle.
    /// </summary>
    [SerializeField]
    private int numOfSlices = 8;


    public string[] ColorPalletNames {
		get {
			return colorPalletNames;
		}
		set {
			colorPalletNames = value;
		}
	}
	public int CurrentPallet {
		get {
			return currentPallet;
		}
		set {
			currentPallet = value;
		}
	}

	public int NumOfPallets {
		get {
			return numOfPallets;
		}
		set {
			numOfPallets = value;
		}
	}


	private void Awake(){
		// Only the outer array is sized here; each palette's inner array is created just before it
		// is filled.
		colors = new Color[numOfPallets][];
		// Components are 0 to 1 floats, written either as a byte value over 255 or directly.
		colors [0] = new Color[4];
		colors [0] [0] = new Color (26f / 255f, 188f / 255f, 156f / 255f);
		colors [0] [1] = new Color (52f / 255f, 127f / 255f, 219f / 255f);
		colors [0] [2] = new Color (89f / 255f, 91f / 255f, 182f / 255f);
		colors [0] [3] = new Color (52f / 255f, 73f / 255f, 94f / 255f);

		colors [1] = new Color[4];
		colors [1] [0] = new Color (31f / 255f, 138f / 255f, 212f / 255f);
		colors [1] [1] = new Color (190f / 255f, 219f / 255f, 57f / 255f);
		colors [1] [2] = new Color (1f, 225f / 255f, 26f / 255f);
		colors [1] [3] = new Color (253f / 255f, 116f / 255f, 0);

		colors [2] = new Color[4];
		colors [2] [0] = new Color (213f / 255f, 15f / 255f, 37f / 255f);
		colors [2] [1] = new Color (51f / 255f, 105f / 255f, 232f / 255f);
		colors [2] [2] = new Color (0, 153f / 255f, 57f / 255f);
		colors [2] [3] = new Color (238f / 255f, 176f / 255f, 17f / 255f);

		colors [3] = new Color[4];
		colors [3] [0] = new Color (235f / 255f, 127f / 255f, 0);
		colors [3] [1] = new Color (243f / 255f, 1f, 226f / 255f);
		colors [3] [2] = new Color (22f / 255f, 149f / 255f, 163f / 255f);
		colors [3] [3] = new Color (34f / 255f, 83f / 255f, 120f / 255f);

		colors [4] = new Color[4];
		colors [4] [0] = new Color (231f / 255f, 76f / 255f, 60f / 255f);
		colors [4] [1] = new Color (236f / 255f, 240f / 255f, 241f / 255f);
		colors [4] [2] = new Color (52f / 255f, 152f / 255f, 219f / 255f);
		colors [4] [3] = new Color (44f / 255f, 62f / 255f, 80f / 255f);

		colors [5] = new Color[4];
		colors [5] [0] = new Color (0.016f, 0.459f, 0.435f);
		colors [5] [1] = new Color (1f, 0.549f, 0);
		colors [5] [2] = new Color (0.851f, 0, 0);
		colors [5] [3] = new Color (0.18f, 0.035f, 0.153f);

		colors [6] = new Color[4];
		colors [6] [0] = new Color (0.557f, 0.157f, 0);
		colors [6] [1] = new Color (1f, 0.69f, 0.231f);
		colors [6] [2] = new Color (1f, 0.941f, 0.647f);
		colors [6] [3] = new Color (0.275f, 0.537f, 0.588f);

		colors [7] = new Color[4];
		colors [7] [0] = new Color (1f, 0.498f, 0.4f);
		colors [7] [1] = new Color (1f, 0.965f, 0.898f);
		colors [7] [2] = new Color (0.494f, 0.808f, 0.992f);
		colors [7] [3] = new Color (0.129f, 0.522f, 0.773f);

		colors [8] = new Color[4];
		colors [8] [0] = new Color (1f, 0.596f, 0);
		colors [8] [1] = new Color (1f, 1f, 1f);
		colors [8] [2] = new Color (0.494f, 0.541f, 0.635f);
		colors [8] [3] = new Color (0.149f, 0.196f, 0.282f);

		colors [9] = new Color[4];
		colors [9] [0] = new Color (0.004f, 0.11f, 0.149f);
		colors [9] [1] = new Color (0.345f, 0.549f, 0.549f);
		colors [9] [2] = new Color (0.957f, 0.796f, 0.537f);
		colors [9] [3] = new Color (0.851f, 0.016f, 0.169f);

		colors [10] = new Color[4];
		colors [10] [0] = new Color (0.643f, 0.604f, 0.529f);
		colors [10] [1] = new Color (0.969f, 0.478f, 0.322f);
		colors [10] [2] = new Color (0.392f, 0.302f, 0.322f);
		colors [10] [3] = new Color (0.2f, 0.145f, 0.196f);

		colors [11] = new Color[4];
		colors [11] [0] = new Color (0.204f, 0.533f, 0.6f);
		colors [11] [1] = new Color (0.949f, 0.922f, 0.78f);
		colors [11] [2] = new Color (0.204f, 0.212f, 0.259f);
		colors [11] [3] = new Color (0.588f, 0.176f, 0.243f);

		colors [12] = new Color[4];
		colors [12] [0] = new Color (0.929f, 0.549f, 0.169f);
		colors [12] [1] = new Color (0.812f, 0.29f, 0.188f);
		colors [12] [2] = new Color (0.569f, 0.067f, 0.275f);
		colors [12] [3] = new Color (0.533f, 0.659f, 0.145f);

		colors [13] = new Color[4];
		colors [13] [0] = new Color (0.804f, 0.173f, 0.141f);
		colors [13] [1] = new Color (0.949f, 0.514f, 0.42f);
		colors [13] [2] = new Color (0.949f, 0.882f, 0.675f);
		colors [13] [3] = new Color (0.388f, 0.651f, 0.624f);

		colors [14] = new Color[4];
		colors [14] [0] = new Color (0.149f, 0.224f, 0.239f);
		colors [14] [1] = new Color (0.251f, 0.384f, 0.486f);
		colors [14] [2] = new Color (0.816f, 0.659f, 0.145f);
		colors [14] [3] = new Color (0.91f, 0.898f, 0.584f);

		colors [15] = new Color[4];
		colors [15] [0] = new Color (0.29f, 0.851f, 0.851f);
		colors [15] [1] = new Color (0.812f, 0.29f, 0.188f);
		colors [15] [2] = new Color (0.961f, 0.647f, 0.012f);
		colors [15] [3] = new Color (0.949f, 0.22f, 0.353f);

		colors [16] = new Color[4];
		colors [16] [0] = new Color (0.937f, 0.906f, 0.745f);
		colors [16] [1] = new Color (0.851f, 0.475f, 0.145f);
		colors [16] [2] = new Color (0.671f, 0.102f, 0.145f);
		colors [16] [3] = new Color (0.004f, 0.204f, 0.251f);

		colors [17] = new Color[4];
		colors [17] [0] = new Color (0.851f, 0.145f, 0.145f);
		colors [17] [1] = new Color (0.949f, 0.361f, 0.02f);
		colors [17] [2] = new Color (0.949f, 0.624f, 0.02f);
		colors [17] [3] = new Color (0.533f, 0.651f, 0.106f);

		colors [18] = new Color[4];
		colors [18] [0] = new Color (1f, 0.835f, 0.588f);
		colors [18] [1] = new Color (0.608f, 0.71f, 0.749f);
		colors [18] [2] = new Color (1f, 0.651f, 0);
		colors [18] [3] = new Color (0.412f, 0.38f, 0.325f);

		colors [19] = new Color[4];
		colors [19] [0] = new Color (0.502f, 0.475f, 0.086f);
		colors [19] [1] = new Color (0.882f, 0.706f, 0.106f);
		colors [19] [2] = new Color (0.773f, 0.384f, 0);
		colors [19] [3] = new Color (0.502f, 0.235f, 0.153f);

		colors [20] = new Color[4];
		colors [20] [0] = new Color (0.941f, 0.678f, 0.267f);
		colors [20] [1] = new Color (0.071f, 0.502f, 0.522f);
		colors [20] [2] = new Color (0.98f, 0.91f, 0.804f);
		colors [20] [3] = new Color (0.78f, 0.251f, 0.161f);

        // Runs after every palette exists, because createWheel reads colors[currentPallet].
        createWheel(slice, numOfSlices, wheel);    // calls the createWheel function to spawn all of the slices into the scene to represent the wheel for the game.
}

	// creates the physical wheel of the game
	public void createWheel(Transform slice, int numOfSlices, Transform wheel){
		// Destroy takes effect at the end of the frame, so old slices can briefly exist alongside
		// the new ones.
		GameObject[] temp = GameObject.FindGameObjectsWithTag ("slice");    // to ensure that if the wheel is being created more than once(which in soome cases it is), then
																				// it destroys the wheel it was just created so we can start fresh
		foreach (GameObject o in temp) {
			if (o != null) {
				Destroy (o);
			}
		}

		int index = 0;
		for (int i = 0; i < numOfSlices; i++) {
            // Each slice is rotated 45 degrees less than the one before: i = 0 gives 45, i = 1
            // gives 0, i = 7 gives -270, so eight slices cover 360 degrees.
            Transform newSlice = Instantiate(slice, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 45 - (45 * i)));

			// The color index wraps at half the slice count, so with eight slices the colors run
			// 0,1,2,3,0,1,2,3 and slices four apart, which face each other across the wheel, share
			// a color.
			if (index == numOfSlices / 2) {
				index = 0;
			}

			Color color = colors[currentPallet][index];
			newSlice.gameObject.GetComponent<SpriteRenderer>().color = color;
			// The same color goes to the renderer for display and to SliceScript, which keeps it
			// as the slice's color.
			newSlice.gameObject.GetComponent<SliceScript> ().Color = color;

			// Passing false keeps the local position and rotation given at creation, so each
			// slice's angle is relative to the wheel's current rotation.
			newSlice.SetParent(wheel, false);		// snap it to the wheel...at the correct index
			index++;

		}
	}
	
	/// <summary>
	/// Reads the stored palette choice every frame; a value at or above NumOfPallets is ignored and
	/// the wheel keeps its current palette.
	/// </summary>
	void Update () {
		if (currentPallet != PlayerPrefs.GetInt ("currentPallet")) {
			if (PlayerPrefs.GetInt ("currentPallet") < NumOfPallets) {
				currentPallet = PlayerPrefs.GetInt ("currentPallet");

				// Rebuilding destroys the old slices and tints new ones, so a palette change shows
				// on the wheel within the frame.
				createWheel (slice, numOfSlices, wheel);
			}
		}

	}

	public int getNumOfSlices(){
		return this.numOfSlices;
	}
	
	/// <summary>
	/// Returns a new four-element array; Color is a struct, so changes to the result leave the
	/// stored palette untouched.
	/// </summary>
	public Color[] getCurrentColors(){
		Color[] temp = new Color[4];
		for (int i = 0; i < 4; i++) {
			temp [i] = colors [currentPallet] [i];
		}
		return temp;
	}

	/// <summary>
	/// Same copy as getCurrentColors but for any palette index, so callers can read a palette other
	/// than the active one.
	/// </summary>
	public Color[] getPallet(int index){
		Color[] temp = new Color[4];
		for (int i = 0; i < 4; i++) {
			temp [i] = colors [index] [i];
		}
		return temp;
	}
}
