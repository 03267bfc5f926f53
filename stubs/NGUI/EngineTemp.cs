// TEMPORARY: replaced by the engine stand-in at merge
// Stand-in for the few Unity engine types and members that NGUI and the UI files need beyond the
// engine core: placeholders with Unity's names and signatures. Members of the core's Camera,
// Material and Renderer are C# 14 extension members here, kept per object; the engine's own
// members take precedence once they exist.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Delete = 127,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325,
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    /// <summary>Keys in time order, evaluated as Hermite curves between them and clamped outside.</summary>
    [System.Serializable]
    public class AnimationCurve
    {
        Keyframe[] m_Keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = keys == null ? new Keyframe[0] : (Keyframe[])keys.Clone();
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Keys.Clone(); }
            set { m_Keys = (Keyframe[])value.Clone(); }
        }

        public int length { get { return m_Keys.Length; } }

        public int AddKey(float time, float value)
        {
            return AddKey(new Keyframe(time, value));
        }

        public int AddKey(Keyframe key)
        {
            List<Keyframe> list = new List<Keyframe>(m_Keys);
            if (list.Exists(k => k.time == key.time))
            {
                return -1;
            }
            int i = list.FindIndex(k => k.time > key.time);
            i = i < 0 ? list.Count : i;
            list.Insert(i, key);
            m_Keys = list.ToArray();
            return i;
        }

        public float Evaluate(float time)
        {
            int n = m_Keys.Length;
            if (n == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            if (time >= m_Keys[n - 1].time) return m_Keys[n - 1].value;
            int i = 0;
            while (m_Keys[i + 1].time <= time) i++;
            Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
            float dt = k1.time - k0.time, t = (time - k0.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * k0.outTangent * dt
                + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * k1.inTangent * dt;
        }
    }

    /// <summary>Editor drawing: nothing is drawn.</summary>
    public static class EngineTempMembers
    {
        static readonly ConditionalWeakTable<object, Dictionary<string, object>> s_Values = new ConditionalWeakTable<object, Dictionary<string, object>>();

        static T Get<T>(object o, string key, T fallback)
        {
            object v;
            return s_Values.GetOrCreateValue(o).TryGetValue(key, out v) ? (T)v : fallback;
        }

        static void Set(object o, string key, object value)
        {
            s_Values.GetOrCreateValue(o)[key] = value;
        }

        extension(Camera cam)
        {
            public int cullingMask { get { return Get(cam, "cullingMask", -1); } set { Set(cam, "cullingMask", value); } }
            public Rect rect { get { return Get(cam, "rect", new Rect(0f, 0f, 1f, 1f)); } set { Set(cam, "rect", value); } }
            public float fieldOfView { get { return Get(cam, "fieldOfView", 60f); } set { Set(cam, "fieldOfView", value); } }
        }

        /// <summary>An orthographic UI camera of size 1 at the screen's aspect, as NGUI sets its camera up.</summary>
        public static Vector3 WorldToViewportPoint(this Camera cam, Vector3 position)
        {
            Vector3 p = cam.transform.InverseTransformPoint(position);
            float aspect = (float)Screen.width / Screen.height;
            return new Vector3(p.x / (2f * aspect) + 0.5f, p.y / 2f + 0.5f, p.z);
        }

        extension(Material mat)
        {
            public Texture mainTexture { get { return Get<Texture>(mat, "mainTexture", null); } set { Set(mat, "mainTexture", value); } }
            public Shader shader { get { return Get<Shader>(mat, "shader", null); } set { Set(mat, "shader", value); } }
            public int renderQueue { get { return Get(mat, "renderQueue", 2000); } set { Set(mat, "renderQueue", value); } }
        }

        public static void SetVector(this Material mat, string name, Vector4 value) { Set(mat, name, value); }
        public static void SetFloat(this Material mat, string name, float value) { Set(mat, name, value); }
        public static void EnableKeyword(this Material mat, string keyword) { Set(mat, "keyword:" + keyword, true); }
        public static void DisableKeyword(this Material mat, string keyword) { Set(mat, "keyword:" + keyword, false); }

        extension(Renderer r)
        {
            /// <summary>The renderer's own copy of its shared material, made on first use.</summary>
            public Material material
            {
                get
                {
                    Material m = Get<Material>(r, "material", null);
                    if (m == null && r.sharedMaterial != null)
                    {
                        m = Object.Instantiate(r.sharedMaterial);
                        foreach (KeyValuePair<string, object> kv in s_Values.GetOrCreateValue(r.sharedMaterial))
                        {
                            Set(m, kv.Key, kv.Value);
                        }
                        Set(r, "material", m);
                        r.sharedMaterial = m;
                    }
                    return m;
                }
                set { Set(r, "material", value); r.sharedMaterial = value; }
            }

            public Material[] materials
            {
                get { Material m = r.material; return m != null ? new[] { m } : new Material[0]; }
            }
        }
    }
}
