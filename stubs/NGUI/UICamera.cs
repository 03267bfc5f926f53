// Stand-in for NGUI's UICamera (its static event delegates, the current touch, and Notify, through
// which a host delivers a click, press or drag to an object) and UIEventListener. There is no
// raycasting here: whoever drives the input names the object.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum EventType { World_3D, UI_3D, World_2D, UI_2D }
    public enum ControlScheme { Mouse, Touch, Controller }
    public enum ClickNotification { None, Always, BasedOnDelta }

    /// <summary>One pointer: its position and movement, and the objects it touches.</summary>
    public class MouseOrTouch
    {
        public KeyCode key = KeyCode.None;
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public float pressTime = 0f;
        public float clickTime = 0f;
        public ClickNotification clickNotification = ClickNotification.Always;
        public bool touchBegan = true;
        public bool pressStarted = false;
        public bool dragStarted = false;
        public int ignoreDelta = 0;
    }

    public class Touch
    {
        public int fingerId;
        public TouchPhase phase = TouchPhase.Began;
        public Vector2 position;
        public int tapCount = 0;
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
    public static OnScreenResize onScreenResize;
    public static OnCustomInput onCustomInput;
    public static OnSchemeChange onSchemeChange;

    /// <summary>Hooks a host may set to feed keys, axes and touches.</summary>
    public static GetKeyStateFunc GetKeyDown;
    public static GetKeyStateFunc GetKeyUp;
    public static GetKeyStateFunc GetKey;
    public static GetAxisFunc GetAxis;
    public static GetAnyKeyFunc GetAnyKeyDown;
    public static GetMouseDelegate GetMouse;
    public static GetTouchDelegate GetTouch;
    public static RemoveTouchDelegate RemoveTouch;
    public static GetTouchCountCallback GetInputTouchCount;
    public static GetTouchCallback GetInputTouch;

    /// <summary>The pointer of the event being delivered.</summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static int currentTouchID = -100;
    public static KeyCode currentKey = KeyCode.None;
    public static ControlScheme currentScheme = ControlScheme.Mouse;
    public static UICamera current;
    public static Camera currentCamera;
    public static GameObject hoveredObject;
    public static bool isDragging = false;

    static Vector2 s_LastPos;
    static GameObject s_Selected;
    static int s_Notifying;

    public EventType eventType = EventType.UI_3D;
    public LayerMask eventReceiverMask = -1;
    public bool allowMultiTouch = true;
    public bool useMouse = true;
    public bool useTouch = true;
    public bool useKeyboard = true;
    public bool useController = true;

    public static Vector2 lastEventPosition
    {
        get { return s_LastPos; }
        set { s_LastPos = value; }
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    public static UICamera first { get { return list.size > 0 ? list[0] : null; } }

    public static Camera mainCamera
    {
        get { UICamera cam = first; return cam != null ? cam.cachedCamera : null; }
    }

    /// <summary>The selected object: changing it sends OnSelect(false) to the old and OnSelect(true) to the new.</summary>
    public static GameObject selectedObject
    {
        get { return s_Selected; }
        set
        {
            if (s_Selected == value)
            {
                return;
            }
            GameObject old = s_Selected;
            s_Selected = value;
            if (old != null)
            {
                Notify(old, "OnSelect", false);
            }
            if (value != null)
            {
                Notify(value, "OnSelect", true);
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
                case "OnDragStart": isDragging = true; if (onDragStart != null) onDragStart(go); break;
                case "OnDragOver": if (onDragOver != null) onDragOver(go, obj as GameObject); break;
                case "OnDragOut": if (onDragOut != null) onDragOut(go, obj as GameObject); break;
                case "OnDragEnd": isDragging = false; if (onDragEnd != null) onDragEnd(go); break;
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

    public object parameter;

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
