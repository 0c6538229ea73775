/*
 * Lists the visibility states of an event, hidden or revealed, with explicit values.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2,
    }
}
