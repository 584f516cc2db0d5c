/*
 * Scales the attached UI element to 0.7 in left landscape and to 1 otherwise, checking at Start
 * and again every frame so an orientation change takes effect at once.
 */
using UnityEngine;

public class ChangeSizeByOrientation : MonoBehaviour {

	
	private void Start () {
		if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
			GetComponent<RectTransform>().localScale = new Vector3(0.7f,0.7f, 0.7f);
		} else {
            GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
	}
	
	private void Update () {
        if (Screen.orientation == ScreenOrientation.LandscapeLeft){
            GetComponent<RectTransform>().localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
        else {
            GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }

}
