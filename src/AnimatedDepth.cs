using UnityEngine;

/// <summary>
/// Runs in edit mode too, so sorting is updated while editing the scene.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(SpriteRenderer))]
public class AnimatedDepth : MonoBehaviour
{
    public int depthOffset = 100;

    /// <summary>
    /// Done in LateUpdate so it uses the position after this frame's movement.
    /// </summary>
    void LateUpdate()
    {
        var sr = GetComponent<SpriteRenderer>();
        // Sprites lower on screen sort in front. For example, y = 1.5 with offset 100 gives -150,
        // within the sprite's own sorting layer.
        sr.sortingOrder = (int)(transform.position.y * -depthOffset);
    }
}
