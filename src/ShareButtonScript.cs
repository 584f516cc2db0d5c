/*
 * Shares a text message containing the saved "lastScore" through an Android send intent. The
 * intent is built with AndroidJavaClass and AndroidJavaObject and started from the current Unity
 * activity, so the code needs the Android runtime.
 */
using UnityEngine;

public class ShareButtonScript : MonoBehaviour {

	private string body;
	
	public void shareText()
	{
		body = "I GOT "+PlayerPrefs.GetInt("lastScore")+" POINTS IN COLOR SPIN! PLAY THIS COLORFUL GAME. GET IT ON THE PLAYSTORE: https://play.google.com/store/apps/details?id=com.example.colorspin";
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new  AndroidJavaObject("android.content.Intent");
		// setAction, setType and putExtra each return the Intent, hence Call<AndroidJavaObject>.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity",intentObject);
	}	
}
