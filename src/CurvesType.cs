using UnityEngine;

/// <summary>
/// No explicit values: Rect is 0, Transform is 1 and FieldOfView is 2.
/// </summary>
public enum CurvesType
{
    /// <summary>
    /// Rect,
    /// </summary>
    Rect,

    /// <summary>
    /// Transform,
    /// </summary>
    Transform,

    /// <summary>
    /// Field Of View
    /// </summary>
    FieldOfView,

    Viewport = Rect,
    ViewPorert = Rect,
}
