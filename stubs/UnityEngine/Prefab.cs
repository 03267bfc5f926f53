// Stand-in for the Unity engine's prefab assets: a prefab is written in a plain JSON form and read
// into a template GameObject tree. Templates live under a hidden, inactive root kept across scene
// loads, so they never wake (no Awake/OnEnable/Start) and no Find or FindObjectsOfType sees them;
// Object.Instantiate copies them into live objects. The form:
//
//   { "name": "UI_LoadPanel", "active": true, "layer": 5, "tag": "Untagged",
//     "position": [x, y, z], "rotation": [x, y, z], "scale": [x, y, z],
//     "components": [ { "type": "TypeName", "fields": { "fieldOrProperty": value, ... } }, ... ],
//     "children": [ { ...the same form... }, ... ] }
//
// Every key is optional: name defaults to the file name, active to true, layer to 0; position,
// rotation (Euler degrees) and scale are local. A type is found by its full or plain name, first in
// the program's assembly. A field (public, private or inherited) is looked up before a property;
// only serialized fields (public or [SerializeField]) reach the copies Instantiate makes, as in
// Unity. Values: numbers, strings, true/false, enum names ("A, B" for flags), [x, y(, z(, w))] for
// Vector2/3/4, Color ([r, g, b(, a)] 0-1), Color32 (0-255), Rect [x, y, w, h] and Quaternion ([x, y, z]
// Euler or [x, y, z, w]); arrays and List<T> of any value; { "field": value, ... } for a plain
// [Serializable] class or struct (or a ScriptableObject, of a derived type with { "type": "TypeName",
// "fields": { ... } }); null; and references into the same prefab: { "ref": "child/path" } for a
// GameObject, Transform or Component field, with "component": "TypeName" to pick a component of
// another type ("" or "." is the prefab's root). A string gives a Shader field the shader of that
// name, and a Mesh or Material field the entry of that name in the bundle being read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Prefabs
    {
        static GameObject s_Root;
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        /// <summary>The bundle whose entry is being read; null outside a bundle.</summary>
        [ThreadStatic] internal static AssetBundle s_Bundle;

        /// <summary>The hidden, inactive parent of every template.</summary>
        static Transform Root
        {
            get
            {
                if (s_Root == null)
                {
                    s_Root = new GameObject("Prefabs");
                    s_Root.SetActive(false);
                    s_Root.hideFlags = HideFlags.HideAndDontSave;
                    Object.DontDestroyOnLoad(s_Root);
                }
                return s_Root.transform;
            }
        }

        /// <summary>Reads a prefab's JSON into a template; null, with an error logged, when it is not valid JSON.</summary>
        internal static GameObject Read(string json, string defaultName)
        {
            JsonDocument doc;
            try
            {
                doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
            }
            catch (JsonException e)
            {
                Debug.LogError("Prefab '" + defaultName + "' is not valid JSON: " + e.Message);
                return null;
            }
            using (doc)
            {
                List<KeyValuePair<object, JsonElement>> pending = new List<KeyValuePair<object, JsonElement>>();
                GameObject root = Build(doc.RootElement, defaultName, Root, pending);
                foreach (KeyValuePair<object, JsonElement> p in pending)
                {
                    Fill(p.Key, p.Value, root);
                }
                return root;
            }
        }

        /// <summary>Reads a ScriptableObject asset's JSON ({ "type": ..., "fields": ... }), or the given asset's fields ({ ... });
        /// null, with an error logged, when it cannot.</summary>
        internal static Object ReadAsset(string json, string defaultName, Object asset = null)
        {
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                {
                    if (asset == null)
                    {
                        return (Object)Value(doc.RootElement, typeof(ScriptableObject), null);
                    }
                    Fill(asset, doc.RootElement, null);
                    return asset;
                }
            }
            catch (Exception e) when (e is JsonException || e is FormatException || e is InvalidOperationException)
            {
                Debug.LogError("Asset '" + defaultName + "' cannot be read: " + e.Message);
                return null;
            }
        }

        static GameObject Build(JsonElement e, string defaultName, Transform parent, List<KeyValuePair<object, JsonElement>> pending)
        {
            JsonElement v;
            GameObject go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : defaultName);
            go.transform.SetParent(parent, false);
            if (e.TryGetProperty("layer", out v))
            {
                go.layer = v.GetInt32();
            }
            if (e.TryGetProperty("tag", out v))
            {
                go.tag = v.GetString();
            }
            if (e.TryGetProperty("position", out v))
            {
                go.transform.localPosition = (Vector3)Value(v, typeof(Vector3), null);
            }
            if (e.TryGetProperty("rotation", out v))
            {
                go.transform.localEulerAngles = (Vector3)Value(v, typeof(Vector3), null);
            }
            if (e.TryGetProperty("scale", out v))
            {
                go.transform.localScale = (Vector3)Value(v, typeof(Vector3), null);
            }
            if (e.TryGetProperty("components", out v))
            {
                foreach (JsonElement c in v.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = FindType(typeName, typeof(Component));
                    Component comp = type == null ? null : go.AddComponent(type);
                    if (comp == null)
                    {
                        Debug.LogError("Prefab '" + go.name + "': cannot add component " + typeName);
                        continue;
                    }
                    JsonElement fields;
                    if (c.TryGetProperty("fields", out fields))
                    {
                        pending.Add(new KeyValuePair<object, JsonElement>(comp, fields));
                    }
                }
            }
            if (e.TryGetProperty("children", out v))
            {
                foreach (JsonElement child in v.EnumerateArray())
                {
                    Build(child, "GameObject", go.transform, pending);
                }
            }
            if (e.TryGetProperty("active", out v))
            {
                go.SetActive(v.GetBoolean());
            }
            return go;
        }

        /// <summary>A type by full or plain name, deriving from baseType: the program's own first, then other loaded assemblies.</summary>
        internal static Type FindType(string name, Type baseType)
        {
            string key = baseType.FullName + ":" + name;
            Type found;
            lock (s_Types)
            {
                if (s_Types.TryGetValue(key, out found))
                {
                    return found;
                }
            }
            List<Assembly> assemblies = new List<Assembly> { typeof(Prefabs).Assembly };
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != typeof(Prefabs).Assembly && !a.IsDynamic));
            foreach (Assembly a in assemblies)
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                found = types.FirstOrDefault(t => (t.FullName == name || t.Name == name) && baseType.IsAssignableFrom(t));
                if (found != null)
                {
                    break;
                }
            }
            lock (s_Types)
            {
                s_Types[key] = found;
            }
            return found;
        }

        /// <summary>Sets the named fields (or properties) of a component or plain object.</summary>
        static void Fill(object target, JsonElement fields, GameObject root)
        {
            foreach (JsonProperty p in fields.EnumerateObject())
            {
                try
                {
                    FieldInfo f = null;
                    PropertyInfo prop = null;
                    for (Type t = target.GetType(); t != null && f == null && prop == null; t = t.BaseType)
                    {
                        f = t.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                        prop = f != null ? null : t.GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                    }
                    if (f != null)
                    {
                        f.SetValue(target, Value(p.Value, f.FieldType, root));
                    }
                    else if (prop != null && prop.GetSetMethod(true) != null)
                    {
                        prop.SetValue(target, Value(p.Value, prop.PropertyType, root), null);
                    }
                    else
                    {
                        Debug.LogWarning("Prefab '" + (root != null ? root.name : "") + "': " + target.GetType().Name + " has no field or property " + p.Name);
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError("Prefab '" + (root != null ? root.name : "") + "': cannot set " + target.GetType().Name + "." + p.Name + ": " + e.Message);
                }
            }
        }

        static object Value(JsonElement v, Type t, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string))
            {
                return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            }
            if (t == typeof(bool))
            {
                return v.GetBoolean();
            }
            if (t.IsEnum)
            {
                return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                return Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
            }
            if (v.ValueKind == JsonValueKind.Array)
            {
                if (t.IsArray)
                {
                    Array arr = Array.CreateInstance(t.GetElementType(), v.GetArrayLength());
                    int i = 0;
                    foreach (JsonElement item in v.EnumerateArray())
                    {
                        arr.SetValue(Value(item, t.GetElementType(), root), i++);
                    }
                    return arr;
                }
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    IList list = (IList)Activator.CreateInstance(t);
                    foreach (JsonElement item in v.EnumerateArray())
                    {
                        list.Add(Value(item, t.GetGenericArguments()[0], root));
                    }
                    return list;
                }
                float[] n = v.EnumerateArray().Select(x => x.GetSingle()).ToArray();
                Func<int, float, float> at = (i, d) => i < n.Length ? n[i] : d;
                if (t == typeof(Vector2))
                {
                    return new Vector2(at(0, 0f), at(1, 0f));
                }
                if (t == typeof(Vector3))
                {
                    return new Vector3(at(0, 0f), at(1, 0f), at(2, 0f));
                }
                if (t == typeof(Vector4))
                {
                    return new Vector4(at(0, 0f), at(1, 0f), at(2, 0f), at(3, 0f));
                }
                if (t == typeof(Color))
                {
                    return new Color(at(0, 0f), at(1, 0f), at(2, 0f), at(3, 1f));
                }
                if (t == typeof(Color32))
                {
                    return new Color32((byte)at(0, 0f), (byte)at(1, 0f), (byte)at(2, 0f), (byte)at(3, 255f));
                }
                if (t == typeof(Rect))
                {
                    return new Rect(at(0, 0f), at(1, 0f), at(2, 0f), at(3, 0f));
                }
                if (t == typeof(Quaternion))
                {
                    return n.Length == 4 ? new Quaternion(n[0], n[1], n[2], n[3]) : Quaternion.Euler(at(0, 0f), at(1, 0f), at(2, 0f));
                }
            }
            if (v.ValueKind == JsonValueKind.Object && typeof(Object).IsAssignableFrom(t) && v.TryGetProperty("ref", out JsonElement path))
            {
                return Ref(path.GetString(), v, t, root);
            }
            if (v.ValueKind == JsonValueKind.String && (t == typeof(Shader) || t == typeof(Mesh) || t == typeof(Material)))
            {
                Object asset = t == typeof(Shader) ? Shader.Find(v.GetString()) : s_Bundle?.LoadAsset(v.GetString(), t);
                return asset ?? throw new FormatException("no " + t.Name + " \"" + v.GetString() + "\" in the bundle");
            }
            if (v.ValueKind == JsonValueKind.Object && (!typeof(Object).IsAssignableFrom(t) || typeof(ScriptableObject).IsAssignableFrom(t)))
            {
                JsonElement typeName, fields;
                if (typeof(ScriptableObject).IsAssignableFrom(t) && v.TryGetProperty("type", out typeName) && v.TryGetProperty("fields", out fields))
                {
                    // { "type": "TypeName", "fields": { ... } } gives an object of a derived type.
                    t = FindType(typeName.GetString(), t) ?? throw new FormatException("no " + t.Name + " type " + typeName.GetString());
                    v = fields;
                }
                object o = typeof(ScriptableObject).IsAssignableFrom(t) ? ScriptableObject.CreateInstance(t) : Activator.CreateInstance(t, true);
                Fill(o, v, root);
                return o;
            }
            throw new FormatException("a " + t.Name + " cannot be read from " + v.GetRawText());
        }

        static object Ref(string path, JsonElement v, Type t, GameObject root)
        {
            Transform target = path == "" || path == "." ? root.transform : root.transform.Find(path);
            if (target == null)
            {
                throw new FormatException("no object at \"" + path + "\"");
            }
            JsonElement c;
            Type type = v.TryGetProperty("component", out c) ? FindType(c.GetString(), typeof(Component)) : t;
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                return target.gameObject;
            }
            Component comp = type == null ? null : target.GetComponent(type);
            if (comp == null)
            {
                throw new FormatException("no " + (type == null ? c.GetString() : type.Name) + " at \"" + path + "\"");
            }
            return comp;
        }
    }
}
