namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Interacts with Google Play Games events.
    /// 
    /// An event is an application-defined tally that can be incremented from
    /// the client, e.g. number of monster kills for a monster-hunting app.
    /// Events can be visualized in Google Play Games UI so that players can see
    /// their progress in clients that support it.
    /// 
    /// To get an instance, use <see cref="PlayGamesPlatform.Events" />.
    /// 
    /// Read more about it on <a
    /// href="https://developers.google.com/games/services/common/concepts/events">
    /// Events.</a>
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events.
        /// </summary>
        /// <param name="source">Data source, <see cref="DataSource.ReadCacheOrNetwork"/>
        /// will read from cache and query the server if the cache is old or
        /// <see cref="DataSource.ReadNetworkOnly"/> will query the server.</param>
        /// <param name="callback">Handles the response of the operation.</param>
        /// <seealso cref="DataSource"/>
        /// <seealso cref="ResponseStatus"/>
        /// <seealso cref="IEvent"/>
        void FetchAllEvents(DataSource source,
                System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the event by ID.
        /// </summary>
        /// <param name="source">Data source, <see cref="DataSource.ReadCacheOrNetwork"/>
        /// will read from cache and query the server if the cache is old or
        /// <see cref="DataSource.ReadNetworkOnly"/> will query the server.</param>
        /// <param name="eventId">Event unique ID.</param>
        /// <param name="callback">Handles the response of the operation.</param>
        /// <seealso cref="DataSource"/>
        /// <seealso cref="ResponseStatus"/>
        /// <seealso cref="IEvent"/>
        void FetchEvent(DataSource source, string eventId,
                System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event a number of steps.
        /// 
        /// This is the method used by clients to report the player's progress
        /// toward an event. This method accepts the step increment relative to
        /// the player's last reported progress, e.g. the event is to kill 10
        /// monsters, and the user has killed three new monsters since the
        /// client's last report, you would increment it by 3.
        /// </summary>
        /// <param name="eventId">Event unique ID.</param>
        /// <param name="stepsToIncrement">The increment.</param>
        /// <exception cref="ArgumentException">Thrown if the value is 0.</exception>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
