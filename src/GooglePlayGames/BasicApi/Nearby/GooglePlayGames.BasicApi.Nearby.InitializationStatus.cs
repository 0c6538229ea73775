/*
 * Lists the initialization outcomes: zero means success, and the other values are failure reasons.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success = 0,
        VersionUpdateRequired = 1,
        InternalError = 2,
    }
}
