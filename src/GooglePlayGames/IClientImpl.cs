/*
 * Platform hooks the Play Games client calls through. They build the native platform configuration
 * from the client configuration, create a token client, place popups, and load player stats with a
 * native API client pointer. Results of the stats load arrive through a callback as a status code
 * plus stats.
 */
using System;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.Native;

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Events;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.BasicApi.Nearby;

    using UnityEngine;

    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        void SetGravityForPopups(System.IntPtr apiClient, GooglePlayGames.BasicApi.Gravity gravity);

        void GetPlayerStats(IntPtr apiClientPtr,
            Action<BasicApi.CommonStatusCodes, BasicApi.PlayerStats> callback);
    }
}
