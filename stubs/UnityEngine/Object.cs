// Stand-in for the Unity engine's UnityEngine.Object: names, instance ids, Unity's "fake null"
// (a destroyed object compares equal to null and converts to false), Destroy at the end of the
// frame, DestroyImmediate, DontDestroyOnLoad, Instantiate and FindObject(s)OfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }

    public class Object
    {
        static int s_NextId = 0;
        readonly int m_InstanceID = System.Threading.Interlocked.Decrement(ref s_NextId);
        internal bool m_Destroyed;
        string m_Name = "";

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null)
            {
                return false;
            }
            return this == o;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn)
            {
                return xn && yn;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        /// <summary>Called when the object is torn down; components and game objects override it.</summary>
        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
            {
                return;
            }
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj))
            {
                return;
            }
            obj.DestroyNow();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] result = new T[all.Length];
            Array.Copy(all, result, all.Length);
            return result;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in PlayerLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    result.Add(go);
                }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled))
                    {
                        result.Add(c);
                    }
                }
            }
            return result.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, null, false);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcGo == null && srcComp == null)
            {
                Object copy = (Object)original.MemberwiseCloneObject();
                copy.m_Name = original.name + "(Clone)";
                return copy;
            }
            if (srcGo == null)
            {
                srcGo = srcComp.gameObject;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject cloneGo = srcGo.CloneTree(map);
            cloneGo.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopySerialized(pair.Key, pair.Value, map);
                }
            }
            if (parent != null)
            {
                cloneGo.transform.SetParent(parent, instantiateInWorldSpace);
            }
            cloneGo.ActivateTree();
            return srcComp != null ? (Object)map[srcComp] : cloneGo;
        }

        internal object MemberwiseCloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            System.Reflection.FieldInfo idField = typeof(Object).GetField("m_InstanceID", BindingFlags.Instance | BindingFlags.NonPublic);
            idField.SetValue(copy, System.Threading.Interlocked.Decrement(ref s_NextId));
            return copy;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        /// <summary>
        /// The fields Unity would serialize: public or [SerializeField], not [NonSerialized], not
        /// readonly, and not of a kind Unity leaves out (delegates, dictionaries, sets, queues).
        /// </summary>
        internal static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] fields;
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out fields))
                {
                    return fields;
                }
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    if (typeof(Delegate).IsAssignableFrom(ft) || (typeof(IDictionary).IsAssignableFrom(ft))
                        || (ft.IsGenericType && !(ft.GetGenericTypeDefinition() == typeof(List<>))
                            && typeof(IEnumerable).IsAssignableFrom(ft)))
                    {
                        continue;
                    }
                    list.Add(f);
                }
            }
            fields = list.ToArray();
            lock (s_Fields)
            {
                s_Fields[type] = fields;
            }
            return fields;
        }

        /// <summary>
        /// Copies the serialized fields of a component into its copy, pointing references to the
        /// objects of the copied hierarchy at their copies, as Unity's Instantiate does; lists,
        /// arrays and [Serializable] classes are copied, not shared.
        /// </summary>
        internal static void CopySerialized(object src, object dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                object value = f.GetValue(src);
                object mapped;
                if (value == null)
                {
                    f.SetValue(dst, null);
                }
                else if (map.TryGetValue(value, out mapped))
                {
                    f.SetValue(dst, mapped);
                }
                else if (value is Array)
                {
                    Array arr = (Array)((Array)value).Clone();
                    for (int i = 0; i < arr.Length; i++)
                    {
                        arr.SetValue(Copy(arr.GetValue(i), map), i);
                    }
                    f.SetValue(dst, arr);
                }
                else if (value is IList)
                {
                    IList copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in (IList)value)
                    {
                        copy.Add(Copy(item, map));
                    }
                    f.SetValue(dst, copy);
                }
                else
                {
                    f.SetValue(dst, Copy(value, map));
                }
            }
        }

        /// <summary>An item's copy: a reference into the copied hierarchy points at its copy, and a [Serializable] class is copied field by field.</summary>
        static object Copy(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value != null && map.TryGetValue(value, out mapped))
            {
                return mapped;
            }
            if (value == null || value is Object || value is IEnumerable || !value.GetType().IsClass || !value.GetType().IsDefined(typeof(SerializableAttribute), false))
            {
                return value;
            }
            object copy = Activator.CreateInstance(value.GetType(), true);
            CopySerialized(value, copy, map);
            return copy;
        }
    }
}
