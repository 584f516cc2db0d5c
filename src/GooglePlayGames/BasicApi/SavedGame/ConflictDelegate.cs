namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A method signature for conflict resolution.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver,
            ISavedGameMetadata original, byte[] originalData,
            ISavedGameMetadata unmerged, byte[] unmergedData);
}
