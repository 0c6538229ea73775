/*
 * Exposes a saved game's metadata: whether it is open, its name, description, cover image URL,
 * total playtime and last-modified time.
 */
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
        string CoverImageURL { get; }
        TimeSpan TotalTimePlayed { get; }
        DateTime LastModifiedTimestamp { get; }
    }
}
