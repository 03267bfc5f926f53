/*
 * Clips every renderer under this object to the soft-clip rectangle of the nearest parent NGUI
 * panel, optionally narrowed by a second panel, by writing a world-space range and a clip keyword
 * into each material. OnEnable and Start find the panel and, unless needUpdate moves the work into
 * Update every frame, schedule SetParticleClip every half second with InvokeRepeating.
 * SetParticleClip converts each panel's region to world units in CalcClipArea and rewrites
 * materials only when the range differs from the last one written.
 */
using System;
using UnityEngine;


public class ParticleSystemClipper : MonoBehaviour
{
    private UIPanel panel;
    private UIRoot _uiRoot;
    private const string methodName = "SetParticleClip";
    /// <summary>
    /// Last range written to the materials; zero also means nothing has been written yet.
    /// </summary>
    private Vector4 _preRange = Vector4.zero;
    private const float delayTime = 0.0f;
    private const float repeatingTime = 0.5f;
    /// <summary>
    /// 游戏物体中的所有Render
    /// </summary>
    private Renderer[] allRender;
    //比较频繁的控制一般用一个关联panel
    public UIPanel otherPanel;
    // 需要每帧更新
    public bool needUpdate = false;
    private bool _needClip;
    /// <summary>
    /// Scratch vectors reused by CalcClipArea; Vector4 is a struct, so callers receive a copy of
    /// result.
    /// </summary>
    Vector4 nguiArea = Vector4.zero;
    Vector4 result = Vector4.zero;

    void OnEnable()
    {
        panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel != null)
            _needClip = panel.clipping == UIDrawCall.Clipping.SoftClip ? true : false;

        // Resetting the cache and the materials makes the next SetParticleClip write a range even
        // if the panel has not moved.
        _preRange = Vector4.zero;
        SetDefaultState();
        // Drops any earlier schedule before possibly starting a new one.
        CancelInvoke(methodName);
        if(!needUpdate && _needClip && !IsInvoking(methodName))
            InvokeRepeating(methodName, delayTime, repeatingTime);
    }

    void Start()
    {
        panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel != null)
            _needClip = panel.clipping == UIDrawCall.Clipping.SoftClip ? true : false;

        allRender = gameObject.GetComponentsInChildren<Renderer>();
        if (_uiRoot == null)
        {
            _uiRoot = GameObject.FindObjectOfType<UIRoot>();
        }
        if (!needUpdate && _needClip)
            InvokeRepeating(methodName, delayTime, repeatingTime);
    }

    void OnDisable()
    {
        panel = null;
        if (IsInvoking(methodName))
            CancelInvoke(methodName);
    }

    void OnDestroy()
    {
        allRender = null;
    }

    void Update()
    {
        if (needUpdate)
        {
            SetParticleClip();
        }
    }

    public void SetParticleClip()
    {
        if (panel == null)
            return;
        if (_needClip)
        {
            var range = CalcClipArea(panel);
            if (otherPanel != null && otherPanel.clipping == UIDrawCall.Clipping.SoftClip)
            {
                var otherRange = CalcClipArea(otherPanel);
                // Intersects the two rectangles by taking the larger minimum and the smaller
                // maximum; for example x spans -5..5 and -2..8 give -2..5.
                range.x = Math.Max(range.x, otherRange.x);
                range.y = Math.Max(range.y, otherRange.y);
                range.z = Math.Min(range.z, otherRange.z);
                range.w = Math.Min(range.w, otherRange.w);
            }
            
            if (!_preRange.Equals(range))
            {
                _preRange = range;
                //设置特效的裁减区域
                SetParticleSystemState(range, true);
            }
        }
    }

    private Vector4 CalcClipArea(UIPanel tempPanel)
    {
        Vector4 range = tempPanel.finalClipRegion;
        // finalClipRegion is a centre and a size; this turns it into min x, min y, max x, max y,
        // so centre (0,0) with size (200,100) becomes (-100,-50,100,50).
        nguiArea.x = range.x - range.z / 2;
        nguiArea.y = range.y - range.w / 2;
        nguiArea.z = range.x + range.z / 2;
        nguiArea.w = range.y + range.w / 2;
        Vector3 nguiAnchorTrans = tempPanel.transform.position - _uiRoot.transform.position;
        float screenRatio = (float)Screen.width / (float)Screen.height;
        float widthByHeight = screenRatio * 2.0f;
        // UI pixels become world units with the smaller of a width-based and a height-based
        // factor; a manualHeight of 750 gives 2/750, about 0.00267 per pixel, on the height side.
        float perPixel = 2.0f / _uiRoot.manualHeight;
        float pixelByUnit = Mathf.Min(widthByHeight / _uiRoot.manualWidth, perPixel);

        // Adds the panel's offset from the UI root so the rectangle sits at the panel's place in
        // world space.
        result.x = nguiAnchorTrans.x + nguiArea.x * pixelByUnit;
        result.y = nguiAnchorTrans.y + nguiArea.y * pixelByUnit;
        result.z = nguiAnchorTrans.x + nguiArea.z * pixelByUnit;
        result.w = nguiAnchorTrans.y + nguiArea.w * pixelByUnit;
        return result;
    }

    private void SetDefaultState()
    {
        SetParticleSystemState(Vector4.zero, false);
    }

    private void SetParticleSystemState(Vector4 range, bool isEnable)
    {
        // Returns without work before Start has gathered renderers, as on the first OnEnable.
        if (allRender == null || allRender.Length == 0)
            return;
        foreach (Renderer r in allRender)
        {
            // Renderer.materials yields this renderer's own material instances, so the shader
            // values change only here.
            Material[] materials = r.materials;
            foreach (Material m in materials)
            {
                (m).SetVector("_WorldPanelRange", range);
                if (isEnable)
                {
                    (m).SetFloat("_Clip", 1);
                    (m).EnableKeyword("_UIClipOn");
                }
                else
                {
                    (m).SetFloat("_Clip", 0);
                    (m).DisableKeyword("_UIClipOn");
                }
                (m).SetVector("_ClipRange", new Vector4(range.x, range.w, range.z, range.y));
            }
        }
    }
}
