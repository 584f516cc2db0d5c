namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The possible states for accepting a quest.
    /// </summary>
    public enum QuestAcceptStatus
    {
        /// <summary>
        /// Successful accept.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Bad input to accepting the quest.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// An internal error occurred on the server while accepting a quest.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// An error occurred while attempting to accept a quest that is no
        /// longer open for acceptance.
        /// </summary>
        QuestNoLongerAvailable = 5,

        /// <summary>
        /// An error occurred while attempting to accept a quest that has not
        /// begun.
        /// </summary>
        QuestNotStarted = 6,

        /// <summary>
        /// The user is not authorized to accept a quest.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// The API sent the request but timed out while waiting for a response.
        /// </summary>
        Timeout = 4
    }
}
