/*
 * Declares the handler for a turn-based match, with a flag that says whether to auto-launch it.
 */
using GooglePlayGames;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
