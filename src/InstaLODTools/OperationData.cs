/*
 * Groups an operation type with a list of selected prefab GameObjects and a list of selected
 * folder strings.
 */
using System.Collections.Generic;
using UnityEngine;

namespace InstaLODTools
{
    public struct OperationData
    {
        public OperationType OperationType;

        public List<GameObject> SelectedPrefab;

        public List<string> SelectedFolders;
    }
}
