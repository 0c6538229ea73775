/*
 * Lists saved-game request outcomes: positive one means success, and negative values are errors.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success = 1,
        TimeoutError = -1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4,
    }
}
