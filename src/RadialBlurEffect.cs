using UnityEngine;

/// <summary>
/// Camera effect that UIUtil can add by name; the scripts only name its type.
/// </summary>
public class RadialBlurEffect : MonoBehaviour
{
}
