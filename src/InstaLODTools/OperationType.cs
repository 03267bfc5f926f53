/*
 * Chooses between two operation targets, Prefab at zero and Folder at one.
 */
using UnityEngine;

namespace InstaLODTools
{
    public enum OperationType
    {
        Prefab,
        Folder
    }
}
