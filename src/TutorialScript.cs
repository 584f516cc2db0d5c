/*
 * Runs a first-play tutorial. It fades UI panels in and out, slides the explanation panels upward,
 * and pauses the ball spawner. WaitForSpinOfWheel polls the two flags, which other code sets
 * through the WheelSpunLeft and WheelSpunRight properties. Once both are true, it moves on to the
 * second explanation and shows the end button. EndTutorial restarts spawning and stores
 * "aGamePlayed" so the tutorial is skipped later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour
{
    [SerializeField]
    private Transform Explain1;
    [SerializeField]
    private Transform Explain2;
    [SerializeField]
    private Transform Divider;
    [SerializeField]
    private Transform EndTutorialButton;

    [SerializeField]
    private Transform GamePanel;
    [SerializeField]
    private Transform TutorialPanel;
    [SerializeField]
    private Transform StartGameButton;
    [SerializeField]
    private Transform PauseButton;

    [SerializeField]
    private Transform LeftArrow;
    [SerializeField]
    private Transform RightArrow;

    bool wheelSpunLeft = false;
    bool wheelSpunRight = false;

    public bool WheelSpunLeft
    {
        get
        {
            return wheelSpunLeft;
        }
        set
        {
            wheelSpunLeft = value;
        }
    }

    public bool WheelSpunRight
    {
        get
        {
            return wheelSpunRight;
        }
        set
        {
            wheelSpunRight = value;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing. The tutorial therefore runs until
        // EndTutorial stores 1.
        if (PlayerPrefs.GetInt("aGamePlayed") == 0)
        {
            RunTutorial();
        }
    }

    // Update is called once per frame
    void Update()
    {



    }

    public void FadeIn(Transform t, float delta)
    {

        StartCoroutine(FadeInCR(t, delta));
    }

    /// <summary>
    /// The transform must carry a CanvasGroup. Alpha rises by delta times Time.deltaTime about
    /// every 0.01 s until it reaches 1. For example, with delta 5 and a 0.016 s frame, each step
    /// adds 0.08.
    /// </summary>
    IEnumerator FadeInCR(Transform t, float delta)
    {
        t.gameObject.SetActive(true);

        CanvasGroup cg = t.GetComponent<CanvasGroup>();
        cg.interactable = true;
        cg.blocksRaycasts = true;
        while (cg.alpha < 1)
        {
            cg.alpha += delta * Time.deltaTime;
            yield return new WaitForSeconds(1f / 100f);
        }
    }

    public void FadeOut(Transform t, float delta)
    {

        StartCoroutine(FadeOutCR(t, delta));
    }

    /// <summary>
    /// This mirrors the fade-in, but turns off interaction first so the panel ignores input while
    /// it fades. The object is deactivated only after alpha reaches 0.
    /// </summary>
    IEnumerator FadeOutCR(Transform t, float delta)
    {
        CanvasGroup cg = t.GetComponent<CanvasGroup>();
        cg.interactable = false;
        cg.blocksRaycasts = false;
        while (cg.alpha > 0)
        {
            cg.alpha -= delta * Time.deltaTime;
            yield return new WaitForSeconds(1f / 100f);
        }
        t.gameObject.SetActive(false);
    }


    /// <summary>
    /// StartGameScript.startGame runs first. The spawner is then disabled and its flag cleared, so
    /// no balls appear while the tutorial is shown. The wheel-spin watcher starts last.
    /// </summary>
    public void RunTutorial()
    {
        FadeIn(TutorialPanel, 5);
        FadeIn(Explain1, 2.5f);
        startMoveTransition(Explain1, new Vector2(0, -900), new Vector2(0, -420));

        FadeOut(GamePanel, 5);
        TutorialPanel.gameObject.SetActive(true);
        Divider.gameObject.SetActive(true);

        Camera.main.GetComponent<StartGameScript>().startGame();
        PauseButton.gameObject.SetActive(false);

        GetComponent<SummonBallScript>().GameStarted = false;
        GetComponent<SummonBallScript>().enabled = false;


        StartCoroutine(WaitForSpinOfWheel());

        MoveTransition(Explain1, new Vector3(0, -900, 0), new Vector3(0, -420, 0));

    }

    /// <summary>
    /// The spawner is re-enabled before its flag is set, so FixedUpdate runs and spawns again. The
    /// spin flags are reset so a later run starts clean.
    /// </summary>
    public void EndTutorial()
    {
        FadeOut(Explain2, 1.5f);
        startMoveTransition(Explain2, new Vector2(0, -300), new Vector2(0, 65));
        GetComponent<SummonBallScript>().enabled = true;
        GetComponent<SummonBallScript>().GameStarted = true;
        StopCoroutine("waitForSpinOfWheel");
        FadeOut(TutorialPanel, 1.5f);
        PauseButton.gameObject.SetActive(true);

        EndTutorialButton.gameObject.SetActive(false);
        PlayerPrefs.SetInt("aGamePlayed", 1);
        wheelSpunLeft = false;
        wheelSpunRight = false;
    }

    /// <summary>
    /// Puts the wheel stage back: it shows the divider and arrows, turns the arrows white again,
    /// clears both flags and fades out the second explanation.
    /// </summary>
    public void ResetTutorial()
    {
        Divider.gameObject.SetActive(true);
        LeftArrow.gameObject.SetActive(true);
        RightArrow.gameObject.SetActive(true);
        LeftArrow.GetComponent<Image>().color = new Color(1, 1, 1);
        RightArrow.GetComponent<Image>().color = new Color(1, 1, 1);
        EndTutorialButton.gameObject.SetActive(false);
        wheelSpunLeft = false;
        wheelSpunRight = false;
        FadeOut(Explain2, 1.5f);
    }

    void startMoveTransition(Transform t, Vector2 startPos, Vector2 endPos)
    {
        StartCoroutine(MoveTransition(t, startPos, endPos));
    }

    /// <summary>
    /// Moves only upward, jumping to startPos and then adding 7.5 on y about every 0.01 s. The last
    /// step can overshoot: -300 to 65 takes 49 steps and ends at 67.5, while -900 to -420 lands
    /// exactly after 64 steps. If endPos is below startPos, the transform stays at startPos.
    /// </summary>
    IEnumerator MoveTransition(Transform t, Vector2 startPos, Vector2 endPos)
    {
        t.GetComponent<RectTransform>().anchoredPosition = startPos;
        while (t.GetComponent<RectTransform>().anchoredPosition.y < endPos.y)
        {
            t.GetComponent<RectTransform>().anchoredPosition += new Vector2(0, 7.5f);
            yield return new WaitForSeconds(1f / 100f);
        }
    }


    IEnumerator WaitForSpinOfWheel()
    {
        while (true)
        {
            if (wheelSpunLeft == true)
            {
                // The arrow for the side already spun is tinted a half-transparent teal.
                LeftArrow.GetComponent<Image>().color = new Color(26f / 255f, 188f / 255f, 156f / 255f, 0.5f);
            }
            if (wheelSpunRight == true)
            {
                RightArrow.GetComponent<Image>().color = new Color(26f / 255f, 188f / 255f, 156f / 255f, 0.5f);
            }

            // After both sides are spun, a 0.5 s pause keeps both tinted arrows visible before the
            // panels change.
            if (wheelSpunLeft == true && wheelSpunRight == true)
            {
                yield return new WaitForSeconds(500f / 1000f);
                break;
            }
            yield return new WaitForSeconds(1 / 100f);
        }
        Divider.gameObject.SetActive(false);
        LeftArrow.gameObject.SetActive(false);
        RightArrow.gameObject.SetActive(false);
        FadeOut(Explain1, 1.5f);
        startMoveTransition(Explain1, new Vector2(0, -420), new Vector2(0, 0));
        FadeIn(Explain2, 1.5f);
        startMoveTransition(Explain2, new Vector2(0, -600), new Vector2(0, -300));
        EndTutorialButton.gameObject.SetActive(true);
        yield return null;
    }
}
