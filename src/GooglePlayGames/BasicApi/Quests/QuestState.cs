namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The possible states of a quest.
    /// </summary>
    public enum QuestState
    {
        /// <summary>
        /// The quest is not yet started.
        /// </summary>
        Upcoming = 1,

        /// <summary>
        /// The quest is open for acceptance.
        /// </summary>
        Open = 2,

        /// <summary>
        /// The quest has been accepted by the current player.
        /// </summary>
        Accepted = 3,

        /// <summary>
        /// The quest has been completed.
        /// </summary>
        Completed = 4,

        /// <summary>
        /// The quest has expired.
        /// </summary>
        Expired = 5,

        /// <summary>
        /// The quest has failed.
        /// </summary>
        Failed = 6,
    }
}
