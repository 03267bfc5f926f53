using UnityEngine;

/// <summary>
/// Marks a UI object that the guide mask leaves uncovered; GuideMaskEffectHelper adds it to each
/// target and removes it afterwards.
/// </summary>
public class FocusUIObject : MonoBehaviour
{
}
