/*
 * Selects remeshing by Percentage, at zero, or by AbsoluteCount, at one.
 */
using UnityEngine;

namespace InstaLODTools
{
    public enum ReMeshType
    {
        Percentage,
        AbsoluteCount
    }
}
