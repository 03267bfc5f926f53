// Stand-in for NGUI's UIPanel (with the fork's effect-depth anchors) and UIRoot: panels keep their
// widgets, clip region and depth, batch the widgets into draw calls with render queues each frame,
// and the root scales the UI to its active height. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    public enum RenderQueue
    {
        Automatic,
        StartAt,
        Explicit,
    }

    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate Material OnCreateMaterial(UIWidget widget, Material mat);

    public static List<UIPanel> list = new List<UIPanel>();

    public OnGeometryUpdated onGeometryUpdated;
    public OnClippingMoved onClipMove;

    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;
    public bool softBorderPadding = true;

    [NonSerialized] public List<UIWidget> widgets = new List<UIWidget>();
    [NonSerialized] public List<UIDrawCall> drawCalls = new List<UIDrawCall>();

    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;
    [SerializeField] int mDepth = 0;

    /// <summary>The fork's effect anchors, whose render queues follow this panel's draw calls.</summary>
    readonly List<EffectUIDepthAnchor> mEffectDepths = new List<EffectUIDepthAnchor>();
    bool mRebuild = true;

    public int depth
    {
        get { return mDepth; }
        set
        {
            if (mDepth != value)
            {
                mDepth = value;
                list.Sort(CompareFunc);
            }
        }
    }

    public UIDrawCall.Clipping clipping
    {
        get { return mClipping; }
        set { mClipping = value; }
    }

    /// <summary>Centre x, y and size z, w of the clip region before the offset.</summary>
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set
        {
            if (mClipRange != value)
            {
                mClipRange = value;
                UIScrollView sv = GetComponent<UIScrollView>();
                if (sv != null)
                {
                    sv.InvalidateBounds();
                }
                if (onClipMove != null)
                {
                    onClipMove(this);
                }
            }
        }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (mClipOffset != value)
            {
                mClipOffset = value;
                if (onClipMove != null)
                {
                    onClipMove(this);
                }
            }
        }
    }

    public Vector2 clipSoftness
    {
        get { return mClipSoftness; }
        set { mClipSoftness = value; }
    }

    /// <summary>The clip region with its offset; without clipping, the screen around the panel.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            Vector2 size = GetViewSize();
            if (mClipping != UIDrawCall.Clipping.None)
            {
                return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, size.x, size.y);
            }
            return new Vector4(0f, 0f, size.x, size.y);
        }
    }

    public Vector2 GetViewSize()
    {
        if (mClipping != UIDrawCall.Clipping.None)
        {
            return new Vector2(mClipRange.z, mClipRange.w);
        }
        Vector2 size = NGUITools.screenSize;
        UIRoot rt = root;
        if (rt != null)
        {
            size *= rt.pixelSizeAdjustment;
        }
        return size;
    }

    public Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z, y0 = cr.y - 0.5f * cr.w, x1 = x0 + cr.z, y1 = y0 + cr.w;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; i++)
            {
                c[i] = transform.TransformPoint(c[i]);
            }
            return c;
        }
    }

    /// <summary>The offset that moves the rectangle (in panel space) inside the clip region.</summary>
    public virtual Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float ox = cr.z * 0.5f, oy = cr.w * 0.5f;
        Vector2 minArea = new Vector2(cr.x - ox, cr.y - oy);
        Vector2 maxArea = new Vector2(cr.x + ox, cr.y + oy);
        if (softBorderPadding && mClipping == UIDrawCall.Clipping.SoftClip)
        {
            minArea += mClipSoftness;
            maxArea -= mClipSoftness;
        }
        return NGUIMath.ConstrainRect(min, max, minArea, maxArea);
    }

    public static int CompareFunc(UIPanel a, UIPanel b)
    {
        if (a == b) return 0;
        if (a.mDepth != b.mDepth) return a.mDepth < b.mDepth ? -1 : 1;
        return a.GetInstanceID() < b.GetInstanceID() ? -1 : 1;
    }

    public void AddWidget(UIWidget w)
    {
        if (!widgets.Contains(w))
        {
            widgets.Add(w);
            SortWidgets();
        }
    }

    public void RemoveWidget(UIWidget w)
    {
        if (widgets.Remove(w))
        {
            w.drawCall = null;
            mRebuild = true;
        }
    }

    public void SortWidgets()
    {
        List<UIWidget> sorted = new List<UIWidget>(widgets);
        sorted.Sort((a, b) => a.depth != b.depth ? a.depth.CompareTo(b.depth) : widgets.IndexOf(a).CompareTo(widgets.IndexOf(b)));
        widgets.Clear();
        widgets.AddRange(sorted);
        mRebuild = true;
    }

    public void SetDirty()
    {
        mRebuild = true;
    }

    /// <summary>Registers an effect whose render queue follows its widget's draw call (fork).</summary>
    public void AddUIEffectDepth(EffectUIDepthAnchor anchor)
    {
        if (anchor != null && !mEffectDepths.Contains(anchor))
        {
            mEffectDepths.Add(anchor);
        }
    }

    public void RemoveUIEffectDepth(EffectUIDepthAnchor anchor)
    {
        mEffectDepths.Remove(anchor);
    }

    protected override void OnRectEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
            list.Sort(CompareFunc);
        }
        foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
        {
            w.ParentHasChanged();
        }
    }

    protected override void OnRectDisable()
    {
        list.Remove(this);
        foreach (UIWidget w in widgets.ToArray())
        {
            w.RemoveFromPanel();
        }
        foreach (UIDrawCall dc in drawCalls)
        {
            if (dc != null)
            {
                Destroy(dc.gameObject);
            }
        }
        drawCalls.Clear();
    }

    void LateUpdate()
    {
        // The first panel updates them all, in depth order.
        if (list.Count == 0 || list[0] != this)
        {
            return;
        }
        int rq = 3000;
        foreach (UIPanel p in list.ToArray())
        {
            if (p.renderQueue == RenderQueue.Automatic)
            {
                p.startingRenderQueue = rq;
                p.UpdateSelf();
                rq += p.drawCalls.Count;
            }
            else
            {
                p.UpdateSelf();
                rq = Mathf.Max(rq, p.startingRenderQueue + (p.renderQueue == RenderQueue.Explicit ? 1 : p.drawCalls.Count));
            }
        }
    }

    /// <summary>
    /// Batches the widgets in depth order: neighbours with the same material and texture share a
    /// draw call; each draw call gets the next render queue.
    /// </summary>
    void UpdateSelf()
    {
        int count = 0;
        UIDrawCall dc = null;
        foreach (UIWidget w in widgets)
        {
            Material mat = w.material;
            Texture tex = w.mainTexture;
            if (!w.isActiveAndEnabled || (mat == null && tex == null))
            {
                w.drawCall = null;
                continue;
            }
            if (dc == null || dc.baseMaterial != mat || dc.mainTexture != tex)
            {
                if (count == drawCalls.Count)
                {
                    drawCalls.Add(UIDrawCall.Create(this));
                }
                dc = drawCalls[count++];
                dc.baseMaterial = mat;
                dc.mainTexture = tex;
                dc.depthStart = w.depth;
                dc.widgetCount = 0;
            }
            dc.depthEnd = w.depth;
            dc.widgetCount++;
            w.drawCall = dc;
        }
        while (drawCalls.Count > count)
        {
            Destroy(drawCalls[count].gameObject);
            drawCalls.RemoveAt(count);
        }
        for (int i = 0; i < drawCalls.Count; i++)
        {
            drawCalls[i].renderQueue = renderQueue == RenderQueue.Explicit ? startingRenderQueue : startingRenderQueue + i;
        }
        foreach (EffectUIDepthAnchor anchor in mEffectDepths.ToArray())
        {
            if (anchor != null)
            {
                anchor.UpdateRenderQueue();
            }
        }
        if (mRebuild)
        {
            mRebuild = false;
            if (onGeometryUpdated != null)
            {
                onGeometryUpdated();
            }
        }
    }
}

/// <summary>The top of a UI: scales itself so that activeHeight UI units fill the screen's height.</summary>
public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        Flexible,
        Constrained,
        ConstrainedOnMobiles,
    }

    public static List<UIRoot> list = new List<UIRoot>();

    public Scaling scalingStyle = Scaling.Flexible;
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool fitWidth = false;
    public bool fitHeight = true;

    public Scaling activeScaling
    {
        get
        {
            if (scalingStyle == Scaling.ConstrainedOnMobiles)
            {
                return Application.isMobilePlatform ? Scaling.Constrained : Scaling.Flexible;
            }
            return scalingStyle;
        }
    }

    /// <summary>How many UI units the screen is tall.</summary>
    public int activeHeight
    {
        get
        {
            Vector2 screen = NGUITools.screenSize;
            float aspect = screen.x / screen.y;
            if (activeScaling == Scaling.Flexible)
            {
                if (screen.y < minimumHeight) return minimumHeight;
                if (screen.y > maximumHeight) return maximumHeight;
                return Mathf.RoundToInt(screen.y);
            }
            float initialAspect = (float)manualWidth / manualHeight;
            if (fitWidth && (!fitHeight || aspect < initialAspect))
            {
                return Mathf.RoundToInt(manualWidth / aspect);
            }
            return manualHeight;
        }
    }

    public float pixelSizeAdjustment
    {
        get { return GetPixelSizeAdjustment(Mathf.RoundToInt(NGUITools.screenSize.y)); }
    }

    public float GetPixelSizeAdjustment(int height)
    {
        height = Mathf.Max(2, height);
        return (float)activeHeight / height;
    }

    /// <summary>Sends the message to every object under each root.</summary>
    public static void Broadcast(string funcName)
    {
        foreach (UIRoot root in list.ToArray())
        {
            if (root != null)
            {
                root.BroadcastMessage(funcName, null, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void Start()
    {
        UpdateScale();
    }

    void Update()
    {
        UpdateScale();
    }

    public void UpdateScale()
    {
        int h = activeHeight;
        if (h > 0)
        {
            float size = 2f / h;
            if (transform.localScale != new Vector3(size, size, size))
            {
                transform.localScale = new Vector3(size, size, size);
            }
        }
    }
}
