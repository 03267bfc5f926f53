/*
 * Pairs a Unity Mesh with a string that holds a hierarchy path.
 */
using UnityEngine;

namespace InstaLODTools
{
    public struct MeshData
    {
        public Mesh Mesh;
        public string HierarchyPath;
    }
}
