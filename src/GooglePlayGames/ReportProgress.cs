/*
 * Delegate that reports progress for an ID and calls back with success or failure.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;


    internal delegate void ReportProgress(
        string id,
        double progress,
        System.Action<bool> callback);
}
