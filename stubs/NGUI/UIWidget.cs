// Stand-in for NGUI's rectangles and widgets (UIRect, UIWidget, UIBasicSprite, UISprite, UITexture),
// atlases (UIAtlas, UISpriteData) and draw calls: sizes, pivots, depths, colours and anchors are
// kept and the corners computed from them; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public abstract class UIRect : MonoBehaviour
{
    [Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative = 0f;
        public int absolute = 0;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }
    }

    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate,
        OnStart,
    }

    public delegate void OnAnchorFinishCallBack();

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    /// <summary>Called after the anchors have been applied (fork).</summary>
    public OnAnchorFinishCallBack onAnchorFinish;

    [NonSerialized] protected bool mStarted = false;
    UIRect mParent;
    Transform mParentTrans;
    bool mParentFound;

    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }

    public abstract Vector3[] worldCorners { get; }

    public bool isAnchored
    {
        get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
    }

    /// <summary>The nearest rectangle (widget or panel) above this one.</summary>
    public UIRect parent
    {
        get
        {
            if (!mParentFound || mParentTrans != transform.parent)
            {
                mParentFound = true;
                mParentTrans = transform.parent;
                mParent = NGUITools.FindInParents<UIRect>(mParentTrans);
            }
            return mParent;
        }
    }

    public UIRoot root { get { return NGUITools.FindInParents<UIRoot>(transform); } }

    /// <summary>Places the rectangle's edges on its anchor targets now.</summary>
    public void UpdateAnchors()
    {
        if (isAnchored)
        {
            OnAnchor();
            if (onAnchorFinish != null)
            {
                onAnchorFinish();
            }
        }
    }

    protected virtual void OnAnchor()
    {
    }

    public virtual void ParentHasChanged()
    {
        mParentFound = false;
    }

    /// <summary>The edges of an anchor target in the space of this rectangle's parent: left, bottom, right, top.</summary>
    protected Vector4 GetTargetEdges(Transform target)
    {
        Transform p = transform.parent;
        UIRect rect = target.GetComponent<UIRect>();
        Vector3[] corners = rect != null ? rect.worldCorners : new[] { target.position, target.position, target.position, target.position };
        Vector3 bl = p != null ? p.InverseTransformPoint(corners[0]) : corners[0];
        Vector3 tr = p != null ? p.InverseTransformPoint(corners[2]) : corners[2];
        return new Vector4(bl.x, bl.y, tr.x, tr.y);
    }

    protected virtual void OnEnable()
    {
        if (updateAnchors == AnchorUpdate.OnEnable && mStarted)
        {
            UpdateAnchors();
        }
        OnRectEnable();
    }

    protected virtual void OnDisable()
    {
        OnRectDisable();
    }

    protected virtual void Start()
    {
        mStarted = true;
        OnInit();
        if (updateAnchors != AnchorUpdate.OnUpdate)
        {
            UpdateAnchors();
        }
    }

    protected virtual void Update()
    {
        if (updateAnchors == AnchorUpdate.OnUpdate)
        {
            UpdateAnchors();
        }
        OnUpdate();
    }

    protected virtual void OnRectEnable() { }
    protected virtual void OnRectDisable() { }
    protected virtual void OnInit() { }
    protected virtual void OnUpdate() { }
}

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
    public delegate bool HitCheck(Vector3 worldPos);

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;

    public OnDimensionsChanged onChange;

    /// <summary>The panel that holds the widget: the nearest UIPanel above it.</summary>
    [NonSerialized] public UIPanel panel;

    /// <summary>The panel's draw call that the widget falls in; set when the panel has updated.</summary>
    [NonSerialized] public UIDrawCall drawCall;

    public Color color
    {
        get { return mColor; }
        set
        {
            if (mColor != value)
            {
                mColor = value;
                MarkAsChanged();
            }
        }
    }

    public float alpha
    {
        get { return mColor.a; }
        set
        {
            if (mColor.a != value)
            {
                mColor.a = value;
                MarkAsChanged();
            }
        }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot != value)
            {
                mPivot = value;
                MarkAsChanged();
            }
        }
    }

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    public int depth
    {
        get { return mDepth; }
        set
        {
            if (mDepth != value)
            {
                mDepth = value;
                if (panel != null)
                {
                    panel.SortWidgets();
                }
                MarkAsChanged();
            }
        }
    }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public void SetDimensions(int w, int h)
    {
        if (mWidth != w || mHeight != h)
        {
            mWidth = w;
            mHeight = h;
            MarkAsChanged();
            if (onChange != null)
            {
                onChange();
            }
        }
    }

    public virtual Material material
    {
        get { return null; }
        set { throw new NotImplementedException(GetType() + " has no material setter"); }
    }

    public virtual Texture mainTexture
    {
        get { Material mat = material; return mat != null ? mat.mainTexture : null; }
        set { throw new NotImplementedException(GetType() + " has no mainTexture setter"); }
    }

    /// <summary>Left, bottom, right, top in local space.</summary>
    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    /// <summary>Bottom-left, top-left, top-right, bottom-right.</summary>
    public Vector3[] localCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            return new[] { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.w), new Vector3(d.z, d.y) };
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            Transform t = transform;
            for (int i = 0; i < 4; i++)
            {
                c[i] = t.TransformPoint(c[i]);
            }
            return c;
        }
    }

    public virtual void MarkAsChanged()
    {
        if (panel != null)
        {
            panel.SetDirty();
        }
    }

    /// <summary>Finds the panel above the widget and joins it.</summary>
    public UIPanel CreatePanel()
    {
        if (panel == null && enabled && NGUITools.GetActive(gameObject))
        {
            panel = NGUITools.FindInParents<UIPanel>(transform);
            if (panel != null)
            {
                panel.AddWidget(this);
            }
        }
        return panel;
    }

    public override void ParentHasChanged()
    {
        base.ParentHasChanged();
        UIPanel p = NGUITools.FindInParents<UIPanel>(transform);
        if (p != panel)
        {
            RemoveFromPanel();
            CreatePanel();
        }
    }

    public void RemoveFromPanel()
    {
        if (panel != null)
        {
            panel.RemoveWidget(this);
            panel = null;
        }
        drawCall = null;
    }

    protected override void OnAnchor()
    {
        Vector3 pos = transform.localPosition;
        Vector2 po = pivotOffset;
        float left = pos.x - po.x * mWidth, bottom = pos.y - po.y * mHeight;
        float right = left + mWidth, top = bottom + mHeight;
        if (leftAnchor.target) { Vector4 e = GetTargetEdges(leftAnchor.target); left = Mathf.Lerp(e.x, e.z, leftAnchor.relative) + leftAnchor.absolute; }
        if (rightAnchor.target) { Vector4 e = GetTargetEdges(rightAnchor.target); right = Mathf.Lerp(e.x, e.z, rightAnchor.relative) + rightAnchor.absolute; }
        if (bottomAnchor.target) { Vector4 e = GetTargetEdges(bottomAnchor.target); bottom = Mathf.Lerp(e.y, e.w, bottomAnchor.relative) + bottomAnchor.absolute; }
        if (topAnchor.target) { Vector4 e = GetTargetEdges(topAnchor.target); top = Mathf.Lerp(e.y, e.w, topAnchor.relative) + topAnchor.absolute; }
        int w = Mathf.RoundToInt(right - left), h = Mathf.RoundToInt(top - bottom);
        transform.localPosition = new Vector3(Mathf.Lerp(left, right, po.x), Mathf.Lerp(bottom, top, po.y), pos.z);
        SetDimensions(w, h);
    }

    protected override void OnRectEnable()
    {
        if (mStarted)
        {
            CreatePanel();
        }
    }

    protected override void OnRectDisable()
    {
        RemoveFromPanel();
    }

    protected override void OnInit()
    {
        CreatePanel();
    }

    protected override void OnUpdate()
    {
        if (panel == null || panel != NGUITools.FindInParents<UIPanel>(transform))
        {
            ParentHasChanged();
        }
    }
}

public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] [Range(0f, 1f)] protected float mFillAmount = 1.0f;

    public virtual Type type { get { return mType; } set { if (mType != value) { mType = value; MarkAsChanged(); } } }

    public float fillAmount
    {
        get { return mFillAmount; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mFillAmount != val)
            {
                mFillAmount = val;
                MarkAsChanged();
            }
        }
    }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] Object mAtlas;
    [SerializeField] string mSpriteName;

    public INGUIAtlas atlas
    {
        get { return mAtlas as INGUIAtlas; }
        set
        {
            if (!ReferenceEquals(mAtlas, value))
            {
                mAtlas = value as Object;
                MarkAsChanged();
            }
        }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            if (mSpriteName != value)
            {
                mSpriteName = value;
                MarkAsChanged();
            }
        }
    }

    public UISpriteData GetAtlasSprite()
    {
        INGUIAtlas a = atlas;
        return a != null && !string.IsNullOrEmpty(mSpriteName) ? a.GetSprite(mSpriteName) : null;
    }

    public override Material material
    {
        get { INGUIAtlas a = atlas; return a != null ? a.spriteMaterial : null; }
        set { throw new NotImplementedException("UISprite takes its material from the atlas"); }
    }
}

public class UITexture : UIBasicSprite
{
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
    [SerializeField] Texture mTexture;
    [SerializeField] Material mMat;

    public override Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
        set
        {
            if (mTexture != value)
            {
                // Only a widget that was in a panel joins one again: one being destroyed stays out.
                bool joined = panel != null;
                RemoveFromPanel();
                mTexture = value;
                if (joined) CreatePanel();
                MarkAsChanged();
            }
        }
    }

    public override Material material
    {
        get { return mMat; }
        set
        {
            if (mMat != value)
            {
                RemoveFromPanel();
                mMat = value;
                CreatePanel();
                MarkAsChanged();
            }
        }
    }

    public Rect uvRect
    {
        get { return mRect; }
        set
        {
            if (mRect != value)
            {
                mRect = value;
                MarkAsChanged();
            }
        }
    }
}

[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int width = 0;
    public int height = 0;
}

/// <summary>A sprite sheet: a material (with its texture) and the named rectangles on it.</summary>
public class UIAtlas : MonoBehaviour, INGUIAtlas
{
    [SerializeField] Material material;
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
    [SerializeField] float mPixelSize = 1f;
    [SerializeField] Object mReplacement;

    INGUIAtlas Replacement { get { return mReplacement as INGUIAtlas; } }

    public Material spriteMaterial
    {
        get { return Replacement != null ? Replacement.spriteMaterial : material; }
        set
        {
            if (Replacement != null) Replacement.spriteMaterial = value;
            else if (material != value) { material = value; MarkAsChanged(); }
        }
    }

    public List<UISpriteData> spriteList
    {
        get { return Replacement != null ? Replacement.spriteList : mSprites; }
        set
        {
            if (Replacement != null) Replacement.spriteList = value;
            else mSprites = value;
        }
    }

    public Texture texture
    {
        get { Material mat = spriteMaterial; return mat != null ? mat.mainTexture : null; }
    }

    public float pixelSize
    {
        get { return Replacement != null ? Replacement.pixelSize : mPixelSize; }
        set
        {
            if (Replacement != null) Replacement.pixelSize = value;
            else mPixelSize = Mathf.Clamp(value, 0.25f, 4f);
        }
    }

    public bool premultipliedAlpha
    {
        get
        {
            Material mat = spriteMaterial;
            return mat != null && mat.shader != null && mat.shader.name.Contains("Premultiplied");
        }
    }

    public INGUIAtlas replacement
    {
        get { return Replacement; }
        set
        {
            INGUIAtlas rep = value;
            if (ReferenceEquals(rep, this)) rep = null;
            mReplacement = rep as Object;
            MarkAsChanged();
        }
    }

    public UISpriteData GetSprite(string name)
    {
        if (Replacement != null)
        {
            return Replacement.GetSprite(name);
        }
        if (!string.IsNullOrEmpty(name))
        {
            foreach (UISpriteData s in mSprites)
            {
                if (s != null && s.name == name)
                {
                    return s;
                }
            }
        }
        return null;
    }

    public BetterList<string> GetListOfSprites()
    {
        BetterList<string> list = new BetterList<string>();
        foreach (UISpriteData s in spriteList)
        {
            if (s != null && !string.IsNullOrEmpty(s.name))
            {
                list.Add(s.name);
            }
        }
        return list;
    }

    /// <summary>The sprite with exactly that name, else those whose names hold every word of match.</summary>
    public BetterList<string> GetListOfSprites(string match)
    {
        if (string.IsNullOrEmpty(match))
        {
            return GetListOfSprites();
        }
        BetterList<string> list = new BetterList<string>();
        if (GetSprite(match) != null)
        {
            list.Add(match);
            return list;
        }
        string[] words = match.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (UISpriteData s in spriteList)
        {
            if (s != null && !string.IsNullOrEmpty(s.name) && Array.TrueForAll(words, w => s.name.ToLower().Contains(w)))
            {
                list.Add(s.name);
            }
        }
        return list;
    }

    public bool References(INGUIAtlas atlas)
    {
        if (atlas == null)
        {
            return false;
        }
        if (ReferenceEquals(atlas, this))
        {
            return true;
        }
        return Replacement != null && Replacement.References(atlas);
    }

    /// <summary>Tells the sprites that use this atlas that it changed.</summary>
    public void MarkAsChanged()
    {
        foreach (UISprite sp in FindObjectsOfType<UISprite>())
        {
            if (sp.atlas != null && sp.atlas.References(this))
            {
                sp.MarkAsChanged();
            }
        }
    }

    public void SortAlphabetically()
    {
        mSprites.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
    }
}

/// <summary>A bitmap font; the text layout here measures characters by the label's font size.</summary>
public class UIFont : MonoBehaviour
{
}

/// <summary>One batch of a panel's widgets that share a material and texture, drawn at one render queue.</summary>
public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None = 0,
        TextureMask = 1,
        SoftClip = 3,
        ConstrainButDontClip = 4,
    }

    public delegate void OnRenderCallback(Material mat);
    public delegate void OnCreateDrawCall(UIDrawCall dc, MeshFilter filter, MeshRenderer ren);

    [NonSerialized] public UIPanel manager;
    [NonSerialized] public Material baseMaterial;
    [NonSerialized] public Texture mainTexture;
    [NonSerialized] public int depthStart = int.MaxValue;
    [NonSerialized] public int depthEnd = int.MinValue;
    [NonSerialized] public int widgetCount = 0;

    int mRenderQueue = 3000;

    public int renderQueue
    {
        get { return mRenderQueue; }
        set { mRenderQueue = value; }
    }

    internal static UIDrawCall Create(UIPanel panel)
    {
        GameObject go = new GameObject("_UIDrawCall [" + panel.name + "]");
        go.hideFlags = HideFlags.DontSave;
        DontDestroyOnLoad(go);
        UIDrawCall dc = go.AddComponent<UIDrawCall>();
        dc.manager = panel;
        return dc;
    }
}

public class UIWidgetContainer : MonoBehaviour
{
}
