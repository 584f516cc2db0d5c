namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Dictates the criteria for results being returned from a data source.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// The client will read from the cache if <strong>either</strong> a
        /// network connection is unavailable or the cached data is considered
        /// fresh (i.e. it was fetched within the expected freshness interval).
        /// This means that stale data may be returned even if a network
        /// connection is available. This is also the default scenario.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// The client must read from the network. If a network connection is
        /// unavailable or the request otherwise fails, then the callback will
        /// receive a a value of <see cref="ResponseStatus.NetworkError"/>.
        /// </summary>
        ReadNetworkOnly,
    }
}
