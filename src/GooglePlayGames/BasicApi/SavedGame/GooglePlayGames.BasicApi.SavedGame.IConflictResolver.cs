/*
 * Declares the handle that a conflict callback uses to pick the winning metadata.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
