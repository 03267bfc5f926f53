// Stand-in for NGUI's scrolling and layout: UIScrollView (moves its panel's transform and clip
// offset, drag momentum, spring back within bounds), UIDragScrollView, SpringPanel, UICenterOnChild,
// UIGrid, UITable, UIWrapContent and UIDragDropItem.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }

    public delegate void OnDragNotification();

    public static BetterList<UIScrollView> list = new BetterList<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public float momentumAmount = 35f;
    public float dampenStrength = 9f;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;
    public UICenterOnChild centerOnChild;

    protected Transform mTrans;
    protected UIPanel mPanel;
    protected bool mPressed = false;
    protected bool mDragStarted = false;
    protected Vector3 mMomentum = Vector3.zero;
    protected Bounds mBounds;
    protected bool mCalculatedBounds = false;

    public UIPanel panel { get { return mPanel; } }

    /// <summary>Bounds of the content (the widgets below) in the scroll view's space.</summary>
    public virtual Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                mTrans = transform;
                mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
            }
            return mBounds;
        }
    }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); }
    }

    public Vector3 currentMomentum
    {
        get { return mMomentum; }
        set { mMomentum = value; }
    }

    void Awake()
    {
        mTrans = transform;
        mPanel = GetComponent<UIPanel>();
        if (mPanel == null)
        {
            mPanel = gameObject.AddComponent<UIPanel>();
        }
        if (mPanel.clipping == UIDrawCall.Clipping.None)
        {
            mPanel.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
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

    public void InvalidateBounds()
    {
        mCalculatedBounds = false;
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }
    }

    /// <summary>No scroll bars are kept here; the call is where NGUI moves them.</summary>
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        if (recalculateBounds)
        {
            mCalculatedBounds = false;
        }
    }

    public bool RestrictWithinBounds(bool instant)
    {
        return RestrictWithinBounds(instant, true, true);
    }

    /// <summary>Brings the content back inside the clip region, at once or with a spring.</summary>
    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        if (mPanel == null)
        {
            return false;
        }
        Bounds b = bounds;
        Vector3 constraint = mPanel.CalculateConstrainOffset(b.min, b.max);
        if (!horizontal) constraint.x = 0f;
        if (!vertical) constraint.y = 0f;
        if (constraint.sqrMagnitude > 0.1f)
        {
            if (!instant && dragEffect == DragEffect.MomentumAndSpring)
            {
                Vector3 pos = mTrans.localPosition + constraint;
                pos.x = Mathf.Round(pos.x);
                pos.y = Mathf.Round(pos.y);
                SpringPanel.Begin(mPanel.gameObject, pos, 8f);
            }
            else
            {
                MoveRelative(constraint);
                if (Mathf.Abs(constraint.x) > 0.01f) mMomentum.x = 0f;
                if (Mathf.Abs(constraint.y) > 0.01f) mMomentum.y = 0f;
            }
            return true;
        }
        return false;
    }

    /// <summary>Scrolls so that the content's point (x, y) (0..1, from its top-left) meets the view's same point.</summary>
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        if (mPanel == null) mPanel = GetComponent<UIPanel>();
        DisableSpring();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y)
        {
            return;
        }
        Vector4 clip = mPanel.finalClipRegion;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        float left = b.min.x + hx, right = b.max.x - hx, bottom = b.min.y + hy, top = b.max.y - hy;
        if (mPanel.clipping == UIDrawCall.Clipping.SoftClip)
        {
            left -= mPanel.clipSoftness.x;
            right += mPanel.clipSoftness.x;
            bottom -= mPanel.clipSoftness.y;
            top += mPanel.clipSoftness.y;
        }
        float ox = Mathf.Lerp(left, right, x);
        float oy = Mathf.Lerp(top, bottom, y);
        if (!updateScrollbars)
        {
            Vector3 pos = mTrans.localPosition;
            if (canMoveHorizontally) pos.x += clip.x - ox;
            if (canMoveVertically) pos.y += clip.y - oy;
            mTrans.localPosition = pos;
        }
        if (canMoveHorizontally) clip.x = ox;
        if (canMoveVertically) clip.y = oy;
        Vector4 cr = mPanel.baseClipRegion;
        mPanel.clipOffset = new Vector2(clip.x - cr.x, clip.y - cr.y);
        if (updateScrollbars)
        {
            UpdateScrollbars(false);
        }
    }

    /// <summary>Puts the content's contentPivot corner on the view's same corner.</summary>
    public void ResetPosition()
    {
        if (NGUITools.GetActive(this))
        {
            mCalculatedBounds = false;
            Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
            SetDragAmount(pv.x, 1f - pv.y, false);
            SetDragAmount(pv.x, 1f - pv.y, true);
        }
    }

    /// <summary>Moves the content: the panel's transform one way, its clip offset the other.</summary>
    public virtual void MoveRelative(Vector3 relative)
    {
        mTrans.localPosition += relative;
        Vector2 co = mPanel.clipOffset;
        co.x -= relative.x;
        co.y -= relative.y;
        mPanel.clipOffset = co;
        UpdateScrollbars(false);
    }

    /// <summary>A press on the content (from its UIDragScrollView) starts or ends a drag.</summary>
    public void Press(bool pressed)
    {
        if (!enabled || !NGUITools.GetActive(gameObject))
        {
            return;
        }
        mCalculatedBounds = false;
        if (pressed)
        {
            mPressed = true;
            mDragStarted = false;
            mMomentum = Vector3.zero;
            DisableSpring();
            return;
        }
        mPressed = false;
        RecenterOrRestrict(dragEffect == DragEffect.None);
        if (mDragStarted)
        {
            mDragStarted = false;
            if (onDragFinished != null)
            {
                onDragFinished();
            }
        }
    }

    /// <summary>Drags the content by UICamera's current touch delta (screen pixels).</summary>
    public void Drag()
    {
        if (!mPressed || !enabled || !NGUITools.GetActive(gameObject))
        {
            return;
        }
        if (!mDragStarted)
        {
            mDragStarted = true;
            if (onDragStarted != null)
            {
                onDragStarted();
            }
        }
        UIRoot rt = NGUITools.FindInParents<UIRoot>(gameObject);
        Vector3 offset = (Vector3)UICamera.currentTouch.delta * (rt != null ? rt.pixelSizeAdjustment : 1f);
        if (movement == Movement.Horizontal) offset.y = 0f;
        else if (movement == Movement.Vertical) offset.x = 0f;
        else if (movement == Movement.Custom) offset = new Vector3(offset.x * customMovement.x, offset.y * customMovement.y, 0f);
        offset.z = 0f;
        if (dragEffect != DragEffect.None)
        {
            mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
        }
        MoveRelative(offset);
        if (restrictWithinPanel && mPanel.clipping != UIDrawCall.Clipping.None && dragEffect != DragEffect.MomentumAndSpring)
        {
            RestrictWithinBounds(true, canMoveHorizontally, canMoveVertically);
        }
    }

    /// <summary>After a release or a step of the throw: the active centring child recentres, else the content is kept within bounds.</summary>
    void RecenterOrRestrict(bool instant)
    {
        if (restrictWithinPanel && mPanel.clipping != UIDrawCall.Clipping.None)
        {
            if (NGUITools.GetActive(centerOnChild))
            {
                centerOnChild.Recenter();
            }
            else
            {
                RestrictWithinBounds(instant, canMoveHorizontally, canMoveVertically);
            }
        }
    }

    /// <summary>Whether the throw (kept in the view's units) is still over NGUI's stop, which measures it in world space.</summary>
    bool isThrown
    {
        get { return (mTrans.TransformPoint(mMomentum) - mTrans.position).magnitude > 0.0001f; }
    }

    void LateUpdate()
    {
        if (mPanel == null)
        {
            return;
        }
        if (mPressed)
        {
            NGUIMath.SpringDampen(ref mMomentum, 9f, RealTime.deltaTime);
            return;
        }
        if (isThrown)
        {
            Vector3 offset = NGUIMath.SpringDampen(ref mMomentum, dampenStrength, RealTime.deltaTime);
            MoveRelative(offset);
            RecenterOrRestrict(false);
            if (onMomentumMove != null)
            {
                onMomentumMove();
            }
            if (!isThrown)
            {
                mMomentum = Vector3.zero;
                if (onStoppedMoving != null)
                {
                    onStoppedMoving();
                }
            }
        }
    }
}

/// <summary>On a list item: a press and a drag on it reach the scroll view it sits in.</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void OnPress(bool pressed)
    {
        if (scrollView == null)
        {
            scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
        if (scrollView != null && enabled)
        {
            scrollView.Press(pressed);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (scrollView != null && enabled)
        {
            scrollView.Drag();
        }
    }
}

/// <summary>Springs a panel's transform (and clip offset, oppositely) to a target position over frames.</summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;
    UIScrollView mDrag;

    void Start()
    {
        mPanel = GetComponent<UIPanel>();
        mDrag = GetComponent<UIScrollView>();
    }

    void Update()
    {
        AdvanceTowardsPosition();
    }

    protected virtual void AdvanceTowardsPosition()
    {
        Transform t = transform;
        bool done = false;
        Vector3 before = t.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, RealTime.deltaTime);
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
            done = true;
        }
        t.localPosition = after;
        if (mPanel != null)
        {
            Vector3 offset = after - before;
            Vector2 cr = mPanel.clipOffset;
            cr.x -= offset.x;
            cr.y -= offset.y;
            mPanel.clipOffset = cr;
        }
        if (mDrag != null)
        {
            mDrag.UpdateScrollbars(false);
        }
        if (done && onFinished != null)
        {
            onFinished();
        }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = NGUITools.AddMissingComponent<SpringPanel>(go);
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}

/// <summary>Centres the scroll view on the child (of this object) nearest the view's centre.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;
    public OnCenterCallback onCenter;

    protected UIScrollView mScrollView;
    protected GameObject mCenteredObject;

    protected virtual void Start()
    {
        Recenter();
    }

    protected virtual void OnEnable()
    {
        if (mScrollView)
        {
            Recenter();
        }
    }

    protected virtual void OnDragFinished()
    {
        if (enabled)
        {
            Recenter();
        }
    }

    public void Recenter()
    {
        if (mScrollView == null)
        {
            mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (mScrollView == null)
            {
                enabled = false;
                return;
            }
            mScrollView.centerOnChild = this;
            mScrollView.onDragFinished += OnDragFinished;
        }
        if (mScrollView.panel == null || transform.childCount == 0)
        {
            return;
        }
        Vector3[] corners = mScrollView.panel.worldCorners;
        Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
        Vector3 momentum = mScrollView.currentMomentum * mScrollView.momentumAmount;
        // The momentum is in the scroll view's units: the picking point moves by it in world space.
        Transform viewTrans = mScrollView.panel.cachedTransform;
        Vector3 pickingPoint = panelCenter - (viewTrans.TransformPoint(NGUIMath.SpringDampen(ref momentum, 9f, 2f) * 0.01f) - viewTrans.position);
        float min = float.MaxValue;
        Transform closest = null;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy)
            {
                continue;
            }
            float sqrDist = (t.position - pickingPoint).sqrMagnitude;
            if (sqrDist < min)
            {
                min = sqrDist;
                closest = t;
            }
        }
        CenterOn(closest, panelCenter);
    }

    protected void CenterOn(Transform target, Vector3 panelCenter)
    {
        if (target != null && mScrollView != null && mScrollView.panel != null)
        {
            Transform panelTrans = mScrollView.panel.cachedTransform;
            mCenteredObject = target.gameObject;
            Vector3 localOffset = panelTrans.InverseTransformPoint(target.position) - panelTrans.InverseTransformPoint(panelCenter);
            if (!mScrollView.canMoveHorizontally) localOffset.x = 0f;
            if (!mScrollView.canMoveVertically) localOffset.y = 0f;
            localOffset.z = 0f;
            SpringPanel.Begin(mScrollView.panel.cachedGameObject, panelTrans.localPosition - localOffset, springStrength).onFinished = onFinished;
        }
        else
        {
            mCenteredObject = null;
        }
        if (onCenter != null)
        {
            onCenter(mCenteredObject);
        }
    }
}

/// <summary>Lays its children out in cells, row by row (or column by column).</summary>
public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical, CellSnap }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = false;
    public bool keepWithinPanel = false;
    public OnReposition onReposition;
    public Comparison<Transform> onCustomSort;

    public bool repositionNow
    {
        set
        {
            if (value)
            {
                enabled = true;
            }
        }
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || (t && t.gameObject.activeSelf))
            {
                list.Add(t);
            }
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    protected virtual void Update()
    {
        Reposition();
        enabled = false;
    }

    [ContextMenu("Execute")]
    public virtual void Reposition()
    {
        List<Transform> list = GetChildList();
        ResetPosition(list);
        if (keepWithinPanel)
        {
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null)
            {
                sv.RestrictWithinBounds(true);
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }

    protected void ResetPosition(List<Transform> list)
    {
        int x = 0, y = 0, maxX = 0, maxY = 0;
        foreach (Transform t in list)
        {
            Vector3 pos = t.localPosition;
            if (arrangement == Arrangement.CellSnap)
            {
                if (cellWidth > 0) pos.x = Mathf.Round(pos.x / cellWidth) * cellWidth;
                if (cellHeight > 0) pos.y = Mathf.Round(pos.y / cellHeight) * cellHeight;
            }
            else
            {
                pos = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, pos.z) : new Vector3(cellWidth * y, -cellHeight * x, pos.z);
            }
            t.localPosition = pos;
            maxX = Mathf.Max(maxX, x);
            maxY = Mathf.Max(maxY, y);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (pivot != UIWidget.Pivot.TopLeft)
        {
            Vector2 po = NGUIMath.GetPivotOffset(pivot);
            float fx, fy;
            if (arrangement == Arrangement.Horizontal)
            {
                fx = Mathf.Lerp(0f, maxX * cellWidth, po.x);
                fy = Mathf.Lerp(-maxY * cellHeight, 0f, po.y);
            }
            else
            {
                fx = Mathf.Lerp(0f, maxY * cellWidth, po.x);
                fy = Mathf.Lerp(-maxX * cellHeight, 0f, po.y);
            }
            foreach (Transform t in list)
            {
                Vector3 pos = t.localPosition;
                t.localPosition = new Vector3(pos.x - fx, pos.y - fy, pos.z);
            }
        }
    }
}

/// <summary>Lays its children out in columns by the size of their widgets.</summary>
public class UITable : UIWidgetContainer
{
    public enum Direction { Down, Up }

    public delegate void OnReposition();

    public int columns = 0;
    public Direction direction = Direction.Down;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;

    public bool repositionNow { set { if (value) enabled = true; } }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    protected virtual void Update()
    {
        Reposition();
        enabled = false;
    }

    [ContextMenu("Execute")]
    public virtual void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
            {
                children.Add(t);
            }
        }
        if (children.Count > 0)
        {
            RepositionVariableSize(children);
        }
        if (keepWithinPanel)
        {
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null)
            {
                sv.RestrictWithinBounds(true);
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }

    protected void RepositionVariableSize(List<Transform> children)
    {
        int cols = columns > 0 ? children.Count / columns + 1 : 1;
        int rows = columns > 0 ? columns : children.Count;
        Bounds[,] bounds = new Bounds[cols, rows];
        Bounds[] boundsRows = new Bounds[rows];
        Bounds[] boundsCols = new Bounds[cols];
        int x = 0, y = 0;
        foreach (Transform t in children)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t, !hideInactive);
            Vector3 scale = t.localScale;
            b.min = Vector3.Scale(b.min, scale);
            b.max = Vector3.Scale(b.max, scale);
            bounds[y, x] = b;
            boundsRows[x].Encapsulate(b);
            boundsCols[y].Encapsulate(b);
            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
            }
        }
        x = 0;
        y = 0;
        float xOffset = 0f, yOffset = 0f;
        Vector2 po = NGUIMath.GetPivotOffset(cellAlignment);
        foreach (Transform t in children)
        {
            Bounds b = bounds[y, x], br = boundsRows[x], bc = boundsCols[y];
            Vector3 pos = t.localPosition;
            pos.x = xOffset + b.extents.x - b.center.x;
            pos.x -= Mathf.Lerp(0f, b.max.x - b.min.x - br.max.x + br.min.x, po.x) - padding.x;
            if (direction == Direction.Down)
            {
                pos.y = -yOffset - b.extents.y - b.center.y;
                pos.y += Mathf.Lerp(b.max.y - b.min.y - bc.max.y + bc.min.y, 0f, po.y) - padding.y;
            }
            else
            {
                pos.y = yOffset + b.extents.y - b.center.y;
                pos.y -= Mathf.Lerp(0f, b.max.y - b.min.y - bc.max.y + bc.min.y, po.y) - padding.y;
            }
            xOffset += br.size.x + padding.x * 2f;
            t.localPosition = pos;
            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
                xOffset = 0f;
                yOffset += bc.size.y + padding.y * 2f;
            }
        }
        if (pivot != UIWidget.Pivot.TopLeft)
        {
            po = NGUIMath.GetPivotOffset(pivot);
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
            float fx = Mathf.Lerp(0f, b.size.x, po.x), fy = Mathf.Lerp(-b.size.y, 0f, po.y);
            foreach (Transform t in children)
            {
                Vector3 pos = t.localPosition;
                t.localPosition = new Vector3(pos.x - fx, pos.y - fy, pos.z);
            }
        }
    }
}

/// <summary>Reuses a few children for a long list: onInitializeItem fills a child for a data index.</summary>
public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
}

/// <summary>An item the player can drag (or drag a copy of) and drop onto another object.</summary>
public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction { None, Horizontal, Vertical, PressAndHold }

    public static List<UIDragDropItem> draggedItems = new List<UIDragDropItem>();

    public Restriction restriction = Restriction.None;
    public bool cloneOnDrag = false;
    public float pressAndHoldDelay = 1f;
    public bool interactable = true;

    [NonSerialized] protected Transform mTrans;
    [NonSerialized] protected Transform mParent;
    [NonSerialized] protected UICamera.MouseOrTouch mTouch;
    [NonSerialized] protected bool mDragging = false;
    [NonSerialized] protected bool mPressed = false;
    [NonSerialized] protected float mDragStartTime = 0f;

    protected virtual void Awake()
    {
        mTrans = transform;
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (!interactable)
        {
            return;
        }
        if (isPressed)
        {
            mTouch = UICamera.currentTouch;
            mDragStartTime = RealTime.time + pressAndHoldDelay;
            mPressed = true;
        }
        else if (mPressed && mTouch == UICamera.currentTouch)
        {
            mPressed = false;
            mTouch = null;
        }
    }

    protected virtual void OnDragStart()
    {
        if (!interactable || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }
        if (restriction != Restriction.None)
        {
            Vector2 delta = mTouch.totalDelta;
            if (restriction == Restriction.Horizontal && Mathf.Abs(delta.x) < Mathf.Abs(delta.y)) return;
            if (restriction == Restriction.Vertical && Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) return;
            if (restriction == Restriction.PressAndHold && mDragStartTime > RealTime.time) return;
        }
        StartDragging();
    }

    /// <summary>Starts dragging this item, or a copy of it with cloneOnDrag; returns the dragged item.</summary>
    public virtual UIDragDropItem StartDragging()
    {
        if (!interactable || mDragging)
        {
            return null;
        }
        if (cloneOnDrag)
        {
            GameObject clone = NGUITools.AddChild(mTrans.parent != null ? mTrans.parent.gameObject : null, gameObject);
            clone.transform.localPosition = mTrans.localPosition;
            clone.transform.localRotation = mTrans.localRotation;
            clone.transform.localScale = mTrans.localScale;
            UIDragDropItem item = clone.GetComponent<UIDragDropItem>();
            if (item != null)
            {
                item.mTouch = mTouch;
                item.mPressed = true;
                item.mDragging = true;
                item.OnClone(gameObject);
                item.OnDragDropStart();
            }
            mTouch = null;
            mPressed = false;
            return item;
        }
        mDragging = true;
        OnDragDropStart();
        return this;
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (!interactable || !mDragging || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }
        UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
        OnDragDropMove(root != null ? delta * root.pixelSizeAdjustment : delta);
    }

    protected virtual void OnDragEnd()
    {
        if (!interactable || !enabled || mTouch != UICamera.currentTouch)
        {
            return;
        }
        StopDragging(UICamera.hoveredObject);
    }

    public void StopDragging(GameObject go)
    {
        if (mDragging)
        {
            mDragging = false;
            OnDragDropRelease(go);
        }
    }

    /// <summary>Called on a copy made by cloneOnDrag, with the item it was copied from.</summary>
    protected virtual void OnClone(GameObject original)
    {
    }

    protected virtual void OnDragDropStart()
    {
        if (!draggedItems.Contains(this))
        {
            draggedItems.Add(this);
        }
        mParent = mTrans.parent;
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null)
        {
            sv.enabled = false;
        }
        NGUITools.MarkParentAsChanged(gameObject);
    }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        mTrans.localPosition += (Vector3)delta;
    }

    /// <summary>Dropped on surface (or on nothing): a copy is destroyed, the item goes back to its list.</summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (cloneOnDrag)
        {
            draggedItems.Remove(this);
            NGUITools.Destroy(gameObject);
        }
        else
        {
            if (mParent != null && mTrans.parent != mParent)
            {
                mTrans.SetParent(mParent, true);
            }
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null)
            {
                sv.enabled = true;
            }
            UIGrid grid = NGUITools.FindInParents<UIGrid>(gameObject);
            if (grid != null)
            {
                grid.repositionNow = true;
            }
            UITable table = NGUITools.FindInParents<UITable>(gameObject);
            if (table != null)
            {
                table.repositionNow = true;
            }
            draggedItems.Remove(this);
            NGUITools.MarkParentAsChanged(gameObject);
        }
        OnDragDropEnd();
    }

    protected virtual void OnDragDropEnd()
    {
    }
}
