namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility - reveales or hides the event in the Play Games UI.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event is revealed.
        /// </summary>
        Revealed = 2,

        /// <summary>
        /// The event is hidden.
        /// </summary>
        Hidden = 1
    }
}
