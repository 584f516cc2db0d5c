/*
 * Internal contracts for a per-platform client: one factory builds the native platform
 * configuration and a token source.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.Native.Cwrapper;
    using GooglePlayGames.Native.PInvoke;
    using GooglePlayGames.OurUtils;
    using Types = GooglePlayGames.Native.Cwrapper.Types;
    using UnityEngine;

    internal interface IClientImpl
    {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient();
    }

    internal interface TokenClient
    {
        string GetEmail();

        string GetAccessToken();

        /// <summary>
        /// The authorization code and the ID token are each requested for a given server client ID.
        /// </summary>
        string GetAuthorizationCode(string serverClientId);

        string GetIdToken(string serverClientId);
    }
}
