/*
 * Lists the outcomes of the selection UI: the positive values are a selection or the user closing
 * the UI, and the negative values are errors.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus
    {
        SavedGameSelected = 1,
        UserClosedUI = 2,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4,
    }
}
