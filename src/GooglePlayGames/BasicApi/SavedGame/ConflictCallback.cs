/*
 * Callback signature that hands a resolver both conflicting saved-game metadata entries along with
 * their byte data.
 */
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);
}
