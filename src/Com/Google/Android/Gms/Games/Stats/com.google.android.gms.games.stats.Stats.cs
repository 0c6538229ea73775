using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        /// <summary>
        /// Returns a pending result. forceReload is passed straight through to loadPlayerStats.
        /// </summary>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
    }
}
