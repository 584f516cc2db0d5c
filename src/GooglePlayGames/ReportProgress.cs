/*
 * Signature for reporting progress on an ID, with the outcome passed to a bool callback.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
