namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A possible conflict resolution strategy.
    /// </summary>
    public enum ConflictResolutionStrategy {

        /// <summary>
        /// Pick the saved game version with the highest playtime.
        /// </summary>
        UseLongestPlaytime,

        /// <summary>
        /// Pick the original saved game version.
        /// </summary>
        UseOriginal,

        /// <summary>
        /// Pick the unmerged saved game version.
        /// </summary>
        UseUnmerged
    }
}
