namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// The time span of the leaderboard of interest.
    /// </summary>
    public enum LeaderboardTimeSpan {      // Play Game Services native constant
        /// <summary>
        /// Daily scores.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly scores.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time scores.
        /// </summary>
        AllTime = 3,
    }
}
