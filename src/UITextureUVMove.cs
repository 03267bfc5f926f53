using UnityEngine;

/// <summary>
/// Scrolls a UITexture's uvRect by speedX and speedY (UV units per second), wrapping at 1.
/// </summary>
public class UITextureUVMove : UISelfComponent
{
    public UITexture uiTexture;
    public float speedX;
    public float speedY;

    void Awake()
    {
        if (uiTexture == null)
        {
            uiTexture = GetComponent<UITexture>();
        }
    }

    void Update()
    {
        if (IsDispose || uiTexture == null)
        {
            return;
        }
        Rect r = uiTexture.uvRect;
        r.x = Mathf.Repeat(r.x + speedX * Time.deltaTime, 1f);
        r.y = Mathf.Repeat(r.y + speedY * Time.deltaTime, 1f);
        uiTexture.uvRect = r;
    }
}
