namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// The possible collection types to display in a leaderboard.
    /// </summary>
    public enum LeaderboardCollection {
        /// <summary>
        /// All players.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Only circled players(friends).
        /// </summary>
        Social = 2,
    }
}
