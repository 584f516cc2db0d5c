namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// An interface for handling conflict resolution with saved games.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses the metadata.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
