/*
 * Declares the platform hooks used to create a token client, optionally reset, to build the
 * platform configuration, and to load player stats from a native API client pointer through a
 * status callback.
 */
using System;
using GooglePlayGames.Native;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(bool reset);
        void GetPlayerStats(System.IntPtr apiClient, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
    }
}
