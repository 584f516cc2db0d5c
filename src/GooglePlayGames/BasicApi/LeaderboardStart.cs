namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// Where on the leaderboard the UI should orient initially.
    /// </summary>
    public enum LeaderboardStart {          // Play Game Services native constant
        /// <summary>
        /// The top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// The scores around the current player.
        /// </summary>
        PlayerCentered = 2,
    }
}
