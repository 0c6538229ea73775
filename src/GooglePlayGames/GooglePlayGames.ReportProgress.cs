/*
 * Declares the callback for reporting progress on an id, which receives a success flag.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
