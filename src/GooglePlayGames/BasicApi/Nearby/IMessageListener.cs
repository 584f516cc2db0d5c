namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// An interface for handling messages.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a new message is received.
        /// </summary>
        /// <param name="remoteEndpointId">The remote endpoint identifier.</param>
        /// <param name="data">The data message.</param>
        /// <param name="isReliableMessage">The message is reliable if true.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
                bool isReliableMessage);

        /// <summary>
        /// Called when an endpoint is disconnected.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint identifier.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
