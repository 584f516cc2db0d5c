/*
 * Spawns balls at timed intervals while the game runs, and shortens the interval as the score
 * rises.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SummonBallScript : MonoBehaviour
{
    [SerializeField]
    private Transform ball;
    [SerializeField]
    private Transform coin;

    /// <summary>
    /// lastTime marks the most recent spawn. A new ball appears once Time.time is at least delta
    /// seconds past it.
    /// </summary>
    private float lastTime;
    private float currentTime;

    private int score;

    private bool gameStarted;
    private float delta = 1.0f;
    /// <summary>
    /// The interval is only shortened while delta is still above this floor.
    /// </summary>
    private float minDelta = 0.8f;

    public bool GameStarted
    {
        get
        {
            return gameStarted;
        } set
        {
            gameStarted = value;
        }
    }

    public float Delta
    {
        get
        {
            return delta;
        }
        set
        {
            delta = value;
        }
    }

    void Start()
    {
        lastTime = Time.time;

    }

    /// <summary>
    /// Nothing happens here until GameStarted is set. The current delta is written to PlayerPrefs
    /// on every physics step.
    /// </summary>
    private void FixedUpdate()
    {
        if (gameStarted == true)
        {

            PlayerPrefs.SetFloat("prevDelta", delta);
            currentTime = Time.time;


            if (currentTime - lastTime >= delta)
            {
                // The int overload of Random.Range excludes its upper bound, so this gives 0, 1 or
                // 2. The ball therefore spawns at x = -1, 0 or 1, at y = -6.
                int randomNumber = Random.Range(0, 3);
                Instantiate(ball, new Vector3(randomNumber - 1, -6f, 0), Quaternion.identity);
                lastTime = Time.time;
            }

            // Reads the score from the ScoreScript on the main camera. That component must exist.
            score = Camera.main.GetComponent<ScoreScript>().Score;
            // The check runs on every physics step while the score stays on a multiple of 10, so
            // delta keeps dropping by 0.05: 1.0, 0.95, 0.9, 0.85. It stops once delta is no longer
            // above 0.8, which leaves it at about 0.8.
            if (score > 0 && score % 10 == 0 && delta > minDelta)
            {
                delta -= 0.05f;
            }

        }
    }

    /// <summary>
    /// Until the game starts, this keeps refreshing lastTime every 0.1 s. The first spawn after the
    /// start then waits a full delta.
    /// </summary>
    IEnumerator updateLastTime()
    {
        while (gameStarted == false)
        {
            lastTime = Time.time;
            yield return new WaitForSeconds(0.1f);
        }
        yield return null;
    }
}
