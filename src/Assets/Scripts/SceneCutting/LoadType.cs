/*
 * Defines two scene load modes: Dynamic at zero and Steady at one.
 */
using UnityEngine;

namespace Assets.Scripts.SceneCutting
{
    public enum LoadType
    {
        Dynamic = 0,
        Steady,
    }
}
