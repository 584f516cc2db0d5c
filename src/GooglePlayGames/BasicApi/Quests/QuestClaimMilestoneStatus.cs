namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The possible states for claiming a quest milestone.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary>
        /// Successful milestone claim.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Bad input to milestone claim.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// An internal error occurred on the server while claiming a quest.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// An error occurred when attempting to claim an already claimed
        /// quest milestone.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        /// The user is not authorized to accept a quest.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// The API sent the request but timed out while waiting for a response.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// The quest milestone claim failed (but may still be retried).
        /// </summary>
        MilestoneClaimFailed = 6
    }
}
