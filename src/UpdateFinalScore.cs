/*
 * Every frame, writes the stored "lastScore" into this object's Text component. It shows 0 until
 * the key is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateFinalScore : MonoBehaviour
{
    private bool gameLoadedBefore = false;

    public bool GameLoadedBefore
    {
        get
        {
            return gameLoadedBefore;
        }
        set
        {
            gameLoadedBefore = value;
        }
    }

    public void updateScore()
    {
        GetComponent<Text>().text = "" + PlayerPrefs.GetInt("lastScore");
    }   

    private void Update()
    {
        updateScore();
    }
}
