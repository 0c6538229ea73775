/*
 * Selects whether leaderboard results start from the top scores or around the player.
 */
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }
}
