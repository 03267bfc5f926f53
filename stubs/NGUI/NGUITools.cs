// Stand-in for NGUI's helpers (a modified fork, global namespace): NGUITools, NGUIMath, RealTime,
// BetterList, EventDelegate and Localization, with the fork's SafeArea and WeChat menu button bounds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class NGUITools
{
    /// <summary>Bounds of a WeChat mini game's menu button, in screen pixels (fork).</summary>
    public class WeChatMenuButtonBounding
    {
        public float left;
        public float right;
        public float top;
        public float bottom;
        public float width;
        public float height;
    }

    public static Vector2 screenSize { get { return new Vector2(Screen.width, Screen.height); } }

    /// <summary>The part of the screen the UI may use (fork).</summary>
    public static Rect SafeArea { get { return Screen.safeArea; } }

    /// <summary>A player that is no WeChat mini game has no menu button: the bounds are empty.</summary>
    public static WeChatMenuButtonBounding GetWeChatMenuButtonBoundingClientRect()
    {
        return new WeChatMenuButtonBounding();
    }

    public static bool GetActive(Behaviour mb)
    {
        return mb && mb.enabled && mb.gameObject.activeInHierarchy;
    }

    public static bool GetActive(GameObject go)
    {
        return go && go.activeInHierarchy;
    }

    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        return comp != null ? comp : go.AddComponent<T>();
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go == null ? null : FindInParents<T>(go.transform);
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>The UI camera that draws the layer: a UICamera's camera first, then any camera.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera uc in UICamera.list)
        {
            Camera cam = uc.cachedCamera;
            if (cam != null && (cam.cullingMask & mask) != 0)
            {
                return cam;
            }
        }
        foreach (Camera cam in Object.FindObjectsOfType<Camera>())
        {
            if ((cam.cullingMask & mask) != 0)
            {
                return cam;
            }
        }
        return null;
    }

    /// <summary>Tells the widgets and panels under go that their parent changed.</summary>
    public static void MarkParentAsChanged(GameObject go)
    {
        foreach (UIRect rect in go.GetComponentsInChildren<UIRect>())
        {
            rect.ParentHasChanged();
        }
    }

    public static void Destroy(Object obj)
    {
        if (obj)
        {
            Object.Destroy(obj);
        }
    }
}

public static class NGUIMath
{
    /// <summary>0..1 on each axis: left/bottom 0, centre 0.5, right/top 1.</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }

    /// <summary>The share of the way a spring of this strength covers in deltaTime (1 ms steps).</summary>
    public static float SpringLerp(float strength, float deltaTime)
    {
        int ms = Mathf.RoundToInt(Mathf.Min(deltaTime, 1f) * 1000f);
        return 1f - Mathf.Pow(1f - Mathf.Clamp01(0.001f * strength), ms);
    }

    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    /// <summary>Slows the velocity down and returns the distance it covered meanwhile.</summary>
    public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
    {
        float factor = 1f - strength * 0.001f;
        int ms = Mathf.RoundToInt(Mathf.Min(deltaTime, 1f) * 1000f);
        float total = Mathf.Pow(factor, ms);
        Vector3 covered = velocity * ((total - 1f) / Mathf.Log(factor));
        velocity = velocity * total;
        return covered * 0.06f;
    }

    /// <summary>The offset that moves the rectangle inside the area (or the area inside a larger rectangle).</summary>
    public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        Vector2 offset = Vector2.zero;
        float contentX = maxRect.x - minRect.x, contentY = maxRect.y - minRect.y;
        float areaX = maxArea.x - minArea.x, areaY = maxArea.y - minArea.y;
        if (contentX > areaX) { minArea.x -= contentX - areaX; maxArea.x += contentX - areaX; }
        if (contentY > areaY) { minArea.y -= contentY - areaY; maxArea.y += contentY - areaY; }
        if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
        if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
        if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
        if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
        return offset;
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans, false);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
    {
        return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        return CalculateRelativeWidgetBounds(relativeTo, content, false);
    }

    /// <summary>
    /// Bounds of the widgets under content in relativeTo's space; a clipping panel below content
    /// counts with its clip region instead of its widgets.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive, bool considerChildren = true)
    {
        if (content != null && relativeTo != null)
        {
            bool isSet = false;
            Matrix4x4 toLocal = relativeTo.worldToLocalMatrix;
            Vector3 min = Vector3.zero, max = Vector3.zero;
            Collect(content, considerInactive, true, ref toLocal, ref min, ref max, ref isSet, considerChildren);
            if (isSet)
            {
                Bounds b = new Bounds(min, Vector3.zero);
                b.Encapsulate(max);
                return b;
            }
        }
        return new Bounds(Vector3.zero, Vector3.zero);
    }

    static void Collect(Transform content, bool considerInactive, bool isRoot, ref Matrix4x4 toLocal, ref Vector3 min, ref Vector3 max, ref bool isSet, bool considerChildren)
    {
        if (!considerInactive && !NGUITools.GetActive(content.gameObject))
        {
            return;
        }
        UIPanel p = isRoot ? null : content.GetComponent<UIPanel>();
        if (p != null && !p.enabled)
        {
            return;
        }
        Vector3[] corners = null;
        if (p != null && p.clipping != UIDrawCall.Clipping.None)
        {
            corners = p.worldCorners;
        }
        else
        {
            UIWidget w = content.GetComponent<UIWidget>();
            if (w != null && w.enabled)
            {
                corners = w.worldCorners;
            }
        }
        if (corners != null)
        {
            foreach (Vector3 c in corners)
            {
                Vector3 v = toLocal.MultiplyPoint3x4(c);
                min = isSet ? Vector3.Min(min, v) : v;
                max = isSet ? Vector3.Max(max, v) : v;
                isSet = true;
            }
            if (p != null)
            {
                return;
            }
        }
        if (considerChildren)
        {
            for (int i = 0; i < content.childCount; i++)
            {
                Collect(content.GetChild(i), considerInactive, false, ref toLocal, ref min, ref max, ref isSet, true);
            }
        }
    }
}

/// <summary>NGUI's clock that ignores the time scale.</summary>
public class RealTime : MonoBehaviour
{
    public static float time { get { return Time.unscaledTime; } }
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer;
    public int size = 0;

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; i++)
        {
            yield return buffer[i];
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            Array.Resize(ref buffer, buffer == null ? 32 : Math.Max(buffer.Length << 1, 32));
        }
        buffer[size++] = item;
    }

    public int IndexOf(T item)
    {
        return buffer == null ? -1 : Array.IndexOf(buffer, item, 0, size);
    }

    public bool Contains(T item)
    {
        return IndexOf(item) >= 0;
    }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i < 0)
        {
            return false;
        }
        RemoveAt(i);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (index >= 0 && index < size)
        {
            size--;
            Array.Copy(buffer, index + 1, buffer, index, size - index);
            buffer[size] = default(T);
        }
    }

    public T[] ToArray()
    {
        T[] result = new T[size];
        if (size > 0)
        {
            Array.Copy(buffer, result, size);
        }
        return result;
    }
}

/// <summary>A callback that NGUI controls keep in lists (onClick, onChange, ...).</summary>
[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    /// <summary>A serialized argument of the method: an object of the view.</summary>
    [Serializable]
    public class Parameter
    {
        public Object obj;
    }

    public bool oneShot = false;
    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [SerializeField] Parameter[] mParameters;
    [NonSerialized] Callback mCachedCallback;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        mCachedCallback = call;
    }

    public bool isValid { get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); } }

    /// <summary>Calls the callback, or the serialized method on its target with the parameters' objects.</summary>
    public bool Execute()
    {
        if (!isValid)
        {
            return false;
        }
        if (mCachedCallback != null)
        {
            mCachedCallback();
        }
        else
        {
            object[] args = mParameters == null ? null : Array.ConvertAll(mParameters, p => (object)p.obj);
            mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(mTarget, args);
        }
        return true;
    }

    /// <summary>Runs each delegate of the list; one-shot ones are removed after running.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                i++;
                continue;
            }
            del.Execute();
            if (i >= list.Count || list[i] != del)
            {
                continue;
            }
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            i++;
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
        {
            return null;
        }
        EventDelegate found = list.Find(d => d != null && d.mCachedCallback == callback);
        if (found != null)
        {
            return found;
        }
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (list != null && ev != null && !list.Contains(ev))
        {
            list.Add(ev);
        }
    }
}

/// <summary>
/// NGUI's localization: the known languages, from the header of a CSV table (KEY,Language1,Language2...)
/// read through loadFunction, and the current one.
/// </summary>
public static class Localization
{
    public delegate byte[] LoadFunction(string path);
    public delegate void OnLocalizeNotification();

    public static LoadFunction loadFunction;
    public static OnLocalizeNotification onLocalize;
    public static bool localizationHasBeenSet = false;

    static string[] mLanguages;
    static string mLanguage;

    public static string[] knownLanguages
    {
        get
        {
            if (!localizationHasBeenSet)
            {
                LoadDictionary();
            }
            return mLanguages;
        }
    }

    public static string language
    {
        get
        {
            if (string.IsNullOrEmpty(mLanguage) && knownLanguages != null && mLanguages.Length > 0)
            {
                mLanguage = mLanguages[0];
            }
            return mLanguage;
        }
        set
        {
            if (mLanguage == value)
            {
                return;
            }
            mLanguage = value;
            if (onLocalize != null)
            {
                onLocalize();
            }
            UIRoot.Broadcast("OnLocalize");
        }
    }

    static void LoadDictionary()
    {
        byte[] bytes = loadFunction != null ? loadFunction("Localization") : null;
        if (bytes != null)
        {
            LoadCSV(bytes);
        }
    }

    /// <summary>Reads the languages of a table whose first row is KEY and the language names.</summary>
    public static bool LoadCSV(byte[] bytes)
    {
        string[] lines = System.Text.Encoding.UTF8.GetString(bytes).Replace("\r", "").Split('\n');
        if (lines.Length == 0 || !lines[0].StartsWith("KEY"))
        {
            return false;
        }
        string[] header = lines[0].Split(',');
        mLanguages = new string[header.Length - 1];
        Array.Copy(header, 1, mLanguages, 0, mLanguages.Length);
        localizationHasBeenSet = true;
        return true;
    }
}
