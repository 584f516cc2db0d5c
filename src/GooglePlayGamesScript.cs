/*
 * Sets up Google Play Games as the Unity Social backend, signs the player in, and wraps the
 * leaderboard and achievement UI calls. Every frame it reads the stored best score and reports any
 * achievement whose threshold that score has reached.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


public class GooglePlayGamesScript : MonoBehaviour
{
    
    /// <summary>
    /// These public fields are serialized by Unity, so values set in the Inspector replace these
    /// initializers.
    /// </summary>
    public string ONE_HUNDRED_POINTS = "ACHIEVEMENT_100_POINTS_ID";
    public string FIFTY_POINTS = "ACHIEVEMENT_50_POINTS_ID";
    public string TWO_HUNDRED_POINTS = "ACHIEVEMENT_200_POINTS_ID";
    public string FOUR_HUNDRED_POINTS = "ACHIEVEMENT_400_POINTS_ID";
    public string EIGHT_HUNDRED_POINTS = "ACHIEVEMENT_800_POINTS_ID";
    public string ONE_THOUSAND_POINTS = "ACHIEVEMENT_1000_POINTS_ID";

    public string LEADERBOARD_WITH_VIDEO_AD = "LEADERBOARD_WITH_VIDEO_AD_ID";
    public string LEADERBOARD_WITHOUT_VIDEO_AD = "LEADERBOARD_WITHOUT_VIDEO_AD_ID";


    /// <summary>
    /// The order matters here: the platform is initialized with the config, then activated, and
    /// only then is sign-in requested. Social.localUser then goes through Play Games.
    /// </summary>
    public void Awake()
    {
        // The object is kept across scene loads, so the platform setup and the per-frame
        // achievement checks survive scene changes.
        DontDestroyOnLoad(this);

        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new
                GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        // recommended for debugging:
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        // Activate the Google Play Games platform
        GooglePlayGames.PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("You've successfully logged in");
            }
            else
            {
                Debug.Log("Login failed for some reason");
            }
        });
    }

    // Start is called before the first frame update
    void Start()
    {
        Social.localUser.Authenticate((bool success) =>
        {
           
        });
    }

    public void ShowLeaderBoard()
    {

        Social.ShowLeaderboardUI();
    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }

    /// <summary>
    /// Reports the score to the given leaderboard ID. The result passed to the callback is ignored.
    /// </summary>
    public void PostScoreToALeaderboard(string leaderboard, int score)
    {
        Social.ReportScore(score, leaderboard, (bool success) =>
        {
            
        });
    }

    // Update is called once per frame
    void Update()
    {
        
        
        /////////////////////////////////////////////////
        ///
        /// Unlock the achievements when the best score reaches them
        /// 
        /////////////////////////////////////////////////

        if (PlayerPrefs.GetInt("bestScore") >= 50)
        {
            Social.ReportProgress(FIFTY_POINTS, 100.0, (bool success) =>
            {
                
            });
        }

        // The thresholds are separate ifs, so one high score unlocks every lower tier too. For
        // example, a best score of 450 reports 50, 100, 200 and 400 on every frame. A progress of
        // 100 marks the achievement as complete.
        if (PlayerPrefs.GetInt("bestScore") >= 100)
        {
            
            Social.ReportProgress(ONE_HUNDRED_POINTS, 100.0, (bool success) =>
            {
                
            });
        }

        if (PlayerPrefs.GetInt("bestScore") >= 200)
        {
            Social.ReportProgress(TWO_HUNDRED_POINTS, 100.0f, (bool success) =>
            {
                
            });
        }

        if (PlayerPrefs.GetInt("bestScore") >= 400)
        {
            Social.ReportProgress(FOUR_HUNDRED_POINTS, 100.0f, (bool success) =>
            {
                
            });
        }

        if (PlayerPrefs.GetInt("bestScore") >= 800)
        {
            Social.ReportProgress(EIGHT_HUNDRED_POINTS, 100.0f, (bool success) =>
            {
                
            });
        }

        if (PlayerPrefs.GetInt("bestScore") >= 1000)
        {
            Social.ReportProgress(ONE_THOUSAND_POINTS, 100.0f, (bool success) =>
            {
                
            });
        }

    }
}
