namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// An interface for discovering endpoints.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called when other endpoints have been discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when an endpoint has been lost.
        /// </summary>
        /// <param name="lostEndpointId">Lost endpoint id.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
