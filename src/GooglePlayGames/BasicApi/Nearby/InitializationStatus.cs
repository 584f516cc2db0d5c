namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Represents the result of initializing the Google Play Nearby Connections API.
    ///
    /// @see GooglePlayGames.BasicApi.INearbyConnectionClient#Initialize
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization successful.
        /// </summary>
        Success,

        /// <summary>
        /// The Google Play Games app on the device has an update available.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// An error occurred with the Google Play Games app on the device.
        /// </summary>
        InternalError
    }
}
