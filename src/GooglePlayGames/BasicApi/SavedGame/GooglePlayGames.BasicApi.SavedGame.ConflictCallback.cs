namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Gets metadata and bytes for both conflicting versions. The resolver must be told which
    /// metadata wins.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}
