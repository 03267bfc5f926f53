/*
 * Enumerates five folder categories: None at zero, then Roles, Equip, Scenes and Effect.
 */
using UnityEngine;

namespace InstaLODTools
{
    public enum FolderType
    {
        None,
        Roles,
        Equip,
        Scenes,
        Effect
    }
}
