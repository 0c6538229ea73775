/*
 * Lists the leaderboard time windows: daily, weekly and all time.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3,
    }
}
