// Stand-in for NGUI's UICamera (its static event delegates, the current touch, and Notify, through
// which a host delivers a click, press or drag to an object) and UIEventListener. There is no
// raycasting here: whoever drives the input names the object.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum EventType { World_3D, UI_3D, World_2D, UI_2D }
    public enum ClickNotification { None, Always, BasedOnDelta }

    /// <summary>One pointer: its movement, and how its click is notified.</summary>
    public class MouseOrTouch
    {
        public Vector2 delta;
        public Vector2 totalDelta;
        public ClickNotification clickNotification = ClickNotification.Always;
    }

    public class Touch
    {
    }

    public delegate void OnScreenResize();
    public delegate void OnCustomInput();
    public delegate void OnSchemeChange();
    public delegate void MoveDelegate(Vector2 delta);
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
    public delegate bool GetKeyStateFunc(KeyCode key);
    public delegate float GetAxisFunc(string name);
    public delegate bool GetAnyKeyFunc();
    public delegate MouseOrTouch GetMouseDelegate(int button);
    public delegate MouseOrTouch GetTouchDelegate(int id, bool createIfMissing);
    public delegate void RemoveTouchDelegate(int id);
    public delegate int GetTouchCountCallback();
    public delegate Touch GetTouchCallback(int index);

    public static BetterList<UICamera> list = new BetterList<UICamera>();

    public static VoidDelegate onClick;
    public static VoidDelegate onDoubleClick;
    public static BoolDelegate onHover;
    public static BoolDelegate onPress;
    public static BoolDelegate onSelect;
    public static FloatDelegate onScroll;
    public static VectorDelegate onDrag;
    public static VoidDelegate onDragStart;
    public static ObjectDelegate onDragOver;
    public static ObjectDelegate onDragOut;
    public static VoidDelegate onDragEnd;
    public static ObjectDelegate onDrop;
    public static KeyCodeDelegate onKey;
    public static KeyCodeDelegate onNavigate;
    public static VectorDelegate onPan;
    public static BoolDelegate onTooltip;
    public static MoveDelegate onMouseMove;

    /// <summary>The pointer of the event being delivered.</summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static GameObject hoveredObject;

    static Vector2 s_LastPos;
    static int s_Notifying;

    public EventType eventType = EventType.UI_3D;
    public LayerMask eventReceiverMask = -1;
    public bool allowMultiTouch = true;

    public static Vector2 lastEventPosition
    {
        get { return s_LastPos; }
        set { s_LastPos = value; }
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    /// <summary>
    /// Delivers an NGUI event to go: first the matching static delegate (onClick for "OnClick",
    /// onPress for "OnPress", ...), then go.SendMessage(funcName, obj) to its scripts.
    /// </summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (s_Notifying > 10 || !NGUITools.GetActive(go))
        {
            return;
        }
        s_Notifying++;
        try
        {
            if (funcName == "OnDrag" && obj is Vector2)
            {
                currentTouch.delta = (Vector2)obj;
                currentTouch.totalDelta += (Vector2)obj;
            }
            switch (funcName)
            {
                case "OnClick": if (onClick != null) onClick(go); break;
                case "OnDoubleClick": if (onDoubleClick != null) onDoubleClick(go); break;
                case "OnHover": if (onHover != null) onHover(go, (bool)obj); break;
                case "OnPress": if (onPress != null) onPress(go, (bool)obj); break;
                case "OnSelect": if (onSelect != null) onSelect(go, (bool)obj); break;
                case "OnScroll": if (onScroll != null) onScroll(go, (float)obj); break;
                case "OnDrag": if (onDrag != null) onDrag(go, (Vector2)obj); break;
                case "OnDragStart": if (onDragStart != null) onDragStart(go); break;
                case "OnDragOver": if (onDragOver != null) onDragOver(go, obj as GameObject); break;
                case "OnDragOut": if (onDragOut != null) onDragOut(go, obj as GameObject); break;
                case "OnDragEnd": if (onDragEnd != null) onDragEnd(go); break;
                case "OnDrop": if (onDrop != null) onDrop(go, obj as GameObject); break;
                case "OnKey": if (onKey != null) onKey(go, (KeyCode)obj); break;
                case "OnNavigate": if (onNavigate != null) onNavigate(go, (KeyCode)obj); break;
                case "OnPan": if (onPan != null) onPan(go, (Vector2)obj); break;
                case "OnTooltip": if (onTooltip != null) onTooltip(go, (bool)obj); break;
            }
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
        finally
        {
            s_Notifying--;
        }
    }
}

/// <summary>Per-object event callbacks, called when UICamera delivers the matching message.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    public VoidDelegate onSubmit;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public FloatDelegate onScroll;
    public VoidDelegate onDragStart;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;
    public VoidDelegate onDragEnd;
    public ObjectDelegate onDrop;
    public KeyCodeDelegate onKey;
    public BoolDelegate onTooltip;

    public bool needsActiveCollider = true;

    bool isColliderEnabled
    {
        get
        {
            if (!needsActiveCollider)
            {
                return true;
            }
            Collider c = GetComponent<Collider>();
            return c != null && c.enabled;
        }
    }

    void OnSubmit() { if (isColliderEnabled && onSubmit != null) onSubmit(gameObject); }
    void OnClick() { if (isColliderEnabled && onClick != null) onClick(gameObject); }
    void OnDoubleClick() { if (isColliderEnabled && onDoubleClick != null) onDoubleClick(gameObject); }
    void OnHover(bool isOver) { if (isColliderEnabled && onHover != null) onHover(gameObject, isOver); }
    void OnPress(bool isPressed) { if (isColliderEnabled && onPress != null) onPress(gameObject, isPressed); }
    void OnSelect(bool selected) { if (isColliderEnabled && onSelect != null) onSelect(gameObject, selected); }
    void OnScroll(float delta) { if (isColliderEnabled && onScroll != null) onScroll(gameObject, delta); }
    void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    void OnDragOver() { if (isColliderEnabled && onDragOver != null) onDragOver(gameObject); }
    void OnDragOut() { if (isColliderEnabled && onDragOut != null) onDragOut(gameObject); }
    void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }
    void OnDrop(GameObject go) { if (isColliderEnabled && onDrop != null) onDrop(gameObject, go); }
    void OnKey(KeyCode key) { if (isColliderEnabled && onKey != null) onKey(gameObject, key); }
    void OnTooltip(bool show) { if (isColliderEnabled && onTooltip != null) onTooltip(gameObject, show); }

    public static UIEventListener Get(GameObject go)
    {
        return NGUITools.AddMissingComponent<UIEventListener>(go);
    }
}
