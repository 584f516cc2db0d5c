/*
 * Every frame, shows the stored best score in the Text component on this object.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class UpdateBestScore : MonoBehaviour
{
    private bool gameLoadedBefore = true;

    public bool GameLoadedBefore
    {
        get
        {
            return gameLoadedBefore;
        } set
        {
            gameLoadedBefore = value;
        }
    }



    public void updateScore()
    {
        // The key "bestScore" reads as 0 until it is first saved.
        GetComponent<Text>().text = "" + PlayerPrefs.GetInt("bestScore") + "";
    }

    private void Update()
    {
        updateScore();
    }
}
