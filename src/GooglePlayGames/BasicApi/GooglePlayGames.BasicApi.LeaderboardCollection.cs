/*
 * Selects whether a leaderboard is public or social, with explicit values.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }
}
