namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The possible states of a quest milestone.
    /// </summary>
    public enum MilestoneState
    {
        /// <summary>
        /// The milestone has not started.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// The milestone has not been completed.
        /// </summary>
        NotCompleted = 2,

        /// <summary>
        /// The milestone has been completed.
        /// </summary>
        CompletedNotClaimed = 3,

        /// <summary>
        /// The milestone has been claimed.
        /// </summary>
        Claimed = 4
    }
}
