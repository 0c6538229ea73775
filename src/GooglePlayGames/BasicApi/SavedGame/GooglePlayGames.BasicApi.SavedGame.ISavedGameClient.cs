using System;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Every operation here is asynchronous and reports through a callback, except Delete, which
    /// takes none and reports no result.
    /// </summary>
    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        /// <summary>
        /// Conflicts go to conflictCallback. completedCallback gets the final status and metadata.
        /// prefetchDataOnConflict decides whether the conflict byte arrays are filled.
        /// </summary>
        void OpenWithManualConflictResolution(string filename, DataSource source, bool prefetchDataOnConflict, ConflictCallback conflictCallback, Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        /// <summary>
        /// maxDisplayedSavedGames is unsigned, so a negative limit cannot be passed.
        /// </summary>
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
        /// <summary>
        /// The metadata change and the new bytes are committed together. The callback returns the
        /// updated metadata.
        /// </summary>
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);
        void Delete(ISavedGameMetadata metadata);
    }
}
