// Stand-in for the Unity engine's rendering types: shaders, materials and property blocks, render
// textures, Graphics, GL, quality and render settings, command buffers. Nothing is drawn: the
// objects keep their values (shader properties by id, keywords, render queues, temporaries).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Shadowmap = 3,
        RGB565 = 4,
        ARGB4444 = 5,
        ARGB1555 = 6,
        Default = 7,
        ARGB2101010 = 8,
        DefaultHDR = 9,
        ARGBFloat = 11,
        RGFloat = 12,
        RGHalf = 13,
        RFloat = 14,
        RHalf = 15,
        R8 = 16
    }

    public enum RenderTextureReadWrite
    {
        Default = 0,
        Linear = 1,
        sRGB = 2
    }

    [Flags]
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1,
        DepthNormals = 2,
        MotionVectors = 4
    }

    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3
    }

    public enum ShadowProjection
    {
        CloseFit = 0,
        StableFit = 1
    }

    /// <summary>Shader property values by id, shared by materials, property blocks and the globals.</summary>
    internal sealed class ShaderProperties
    {
        internal readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();

        internal void Set(int id, object value) { m_Values[id] = value; }

        internal T Get<T>(int id, T fallback)
        {
            object v;
            return m_Values.TryGetValue(id, out v) && v is T ? (T)v : fallback;
        }

        internal void CopyFrom(ShaderProperties other)
        {
            m_Values.Clear();
            foreach (KeyValuePair<int, object> pair in other.m_Values)
            {
                m_Values[pair.Key] = pair.Value;
            }
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly HashSet<string> s_Keywords = new HashSet<string>();
        internal static readonly ShaderProperties s_Globals = new ShaderProperties();

        /// <summary>The shader's SubShader tags (e.g. "RenderType"), as a loader fills them.</summary>
        internal readonly Dictionary<string, string> m_Tags = new Dictionary<string, string>();

        internal Shader(string name)
        {
            this.name = name;
        }

        public bool isSupported { get { return true; } }
        public int renderQueue { get; internal set; } = 2000;
        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        /// <summary>The shader of that name; one object per name.</summary>
        public static Shader Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            lock (s_Shaders)
            {
                Shader shader;
                if (!s_Shaders.TryGetValue(name, out shader) || shader == null)
                {
                    shader = new Shader(name);
                    s_Shaders[name] = shader;
                }
                return shader;
            }
        }

        /// <summary>A stable id per property name for the process's lifetime.</summary>
        public static int PropertyToID(string name)
        {
            lock (s_Ids)
            {
                int id;
                if (!s_Ids.TryGetValue(name, out id))
                {
                    id = s_Ids.Count + 1;
                    s_Ids[name] = id;
                }
                return id;
            }
        }

        public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_Keywords.Contains(keyword); }

        public static void SetGlobalFloat(int nameID, float value) { s_Globals.Set(nameID, value); }
        public static void SetGlobalMatrix(int nameID, Matrix4x4 value) { s_Globals.Set(nameID, value); }
        public static void SetGlobalTexture(int nameID, Texture value) { s_Globals.Set(nameID, value); }
        public static Texture GetGlobalTexture(int nameID) { return s_Globals.Get<Texture>(nameID, null); }
    }

    public class Material : Object
    {
        internal readonly ShaderProperties m_Props = new ShaderProperties();
        readonly List<string> m_Keywords = new List<string>();
        Shader m_Shader;
        int m_RenderQueue = -1;

        public Material(Shader shader)
        {
            m_Shader = shader;
        }

        public Material(Material source)
        {
            m_Shader = source.m_Shader;
            m_RenderQueue = source.m_RenderQueue;
            m_Props.CopyFrom(source.m_Props);
            m_Keywords.AddRange(source.m_Keywords);
            name = source.name;
        }

        public Shader shader
        {
            get { return m_Shader; }
            set { m_Shader = value; }
        }

        /// <summary>The set queue, or the shader's own when none is set (-1).</summary>
        public int renderQueue
        {
            get { return m_RenderQueue >= 0 ? m_RenderQueue : (m_Shader != null ? m_Shader.renderQueue : 2000); }
            set { m_RenderQueue = value; }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public void EnableKeyword(string keyword)
        {
            if (!m_Keywords.Contains(keyword))
            {
                m_Keywords.Add(keyword);
            }
        }

        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }

        /// <summary>True for a property this material holds a value for.</summary>
        public bool HasProperty(string name) { return HasProperty(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID) { return m_Props.m_Values.ContainsKey(nameID); }

        public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
        public void SetFloat(int nameID, float value) { m_Props.Set(nameID, value); }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return m_Props.Get(nameID, 0f); }
        public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
        public void SetColor(int nameID, Color value) { m_Props.Set(nameID, (Vector4)value); }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return m_Props.Get(nameID, Vector4.zero); }
        public void SetVector(string name, Vector4 value) { SetVector(Shader.PropertyToID(name), value); }
        public void SetVector(int nameID, Vector4 value) { m_Props.Set(nameID, value); }
        public void SetMatrix(string name, Matrix4x4 value) { SetMatrix(Shader.PropertyToID(name), value); }
        public void SetMatrix(int nameID, Matrix4x4 value) { m_Props.Set(nameID, value); }
        public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
        public void SetTexture(int nameID, Texture value) { m_Props.Set(nameID, value); }
        public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
        public Texture GetTexture(int nameID) { return m_Props.Get<Texture>(nameID, null); }

        /// <summary>Scale and offset live in the "{name}_ST" vector (xy scale, zw offset), as in Unity.</summary>
        Vector4 GetST(string name) { return m_Props.Get(Shader.PropertyToID(name + "_ST"), new Vector4(1f, 1f, 0f, 0f)); }

        public Vector2 GetTextureOffset(string name) { Vector4 st = GetST(name); return new Vector2(st.z, st.w); }

        public void SetTextureOffset(string name, Vector2 value)
        {
            Vector4 st = GetST(name);
            SetVector(name + "_ST", new Vector4(st.x, st.y, value.x, value.y));
        }

        public string GetTag(string tag, bool searchFallbacks) { return GetTag(tag, searchFallbacks, ""); }

        public string GetTag(string tag, bool searchFallbacks, string defaultValue)
        {
            string value;
            return m_Shader != null && m_Shader.m_Tags.TryGetValue(tag, out value) ? value : defaultValue;
        }

        /// <summary>Activates the pass for drawing; the shaders here have one pass.</summary>
        public bool SetPass(int pass) { return pass == 0; }
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly ShaderProperties m_Props = new ShaderProperties();

        public void Clear() { m_Props.m_Values.Clear(); }

        public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
        public void SetFloat(int nameID, float value) { m_Props.Set(nameID, value); }
        public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
        public void SetColor(int nameID, Color value) { m_Props.Set(nameID, (Vector4)value); }
        public void SetVector(int nameID, Vector4 value) { m_Props.Set(nameID, value); }
        public void SetMatrix(int nameID, Matrix4x4 value) { m_Props.Set(nameID, value); }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_Free = new List<RenderTexture>();
        bool m_Created;
        bool m_Temporary;

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
            // The platform's default formats resolve to concrete ones, as a render texture reports.
            this.format = format == RenderTextureFormat.Default ? RenderTextureFormat.ARGB32
                : format == RenderTextureFormat.DefaultHDR ? RenderTextureFormat.ARGBHalf : format;
            sRGB = readWrite != RenderTextureReadWrite.Linear;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool sRGB { get; private set; }
        public int antiAliasing { get; set; } = 1;

        /// <summary>The render target that drawing (and Graphics.Blit) last went to; null is the screen.</summary>
        public static RenderTexture active { get; set; }

        public bool Create()
        {
            m_Created = true;
            return true;
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0,
            RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default,
            int antiAliasing = 1)
        {
            RenderTexture probe = new RenderTexture(width, height, depthBuffer, format, readWrite);
            lock (s_Free)
            {
                // A released temporary of the same description is handed out again.
                for (int i = 0; i < s_Free.Count; i++)
                {
                    RenderTexture rt = s_Free[i];
                    if (rt && rt.width == width && rt.height == height && rt.depth == depthBuffer && rt.format == probe.format
                        && rt.sRGB == probe.sRGB && rt.antiAliasing == antiAliasing)
                    {
                        s_Free.RemoveAt(i);
                        return rt;
                    }
                }
            }
            probe.antiAliasing = antiAliasing;
            probe.m_Temporary = true;
            probe.name = "TempBuffer " + width + "x" + height;
            probe.Create();
            return probe;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp == null || !temp.m_Temporary)
            {
                return;
            }
            lock (s_Free)
            {
                if (!s_Free.Contains(temp))
                {
                    s_Free.Add(temp);
                }
            }
        }
    }

    public static class Graphics
    {
        /// <summary>Draws nothing; like Unity's, it leaves dest as the active render target.</summary>
        public static void Blit(Texture source, RenderTexture dest) { RenderTexture.active = dest; }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { RenderTexture.active = dest; }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { RenderTexture.active = dest; }
    }

    /// <summary>Immediate-mode drawing: accepted and dropped.</summary>
    public static class GL
    {
        public const int QUADS = 7;

        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex3(float x, float y, float z) { }
        public static void Color(Color c) { }
        public static void MultiTexCoord2(int unit, float x, float y) { }
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }

        /// <summary>The matrix as the (OpenGL-like) null device uses it: unchanged.</summary>
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) { return proj; }
    }

    public static class QualitySettings
    {
        static readonly string[] s_Names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        // Shadow distance and cascades of each level in a new project's quality settings.
        static readonly float[] s_ShadowDistance = { 15f, 20f, 20f, 40f, 70f, 150f };
        static readonly int[] s_ShadowCascades = { 1, 1, 1, 2, 2, 4 };
        static int s_Level = 5;

        public static string[] names { get { return (string[])s_Names.Clone(); } }
        public static float shadowDistance { get; set; } = 150f;
        public static int shadowCascades { get; set; } = 4;
        public static ShadowProjection shadowProjection { get; set; } = ShadowProjection.StableFit;

        /// <summary>Switches level and takes that level's settings.</summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            s_Level = Mathf.Clamp(index, 0, s_Names.Length - 1);
            shadowDistance = s_ShadowDistance[s_Level];
            shadowCascades = s_ShadowCascades[s_Level];
            shadowProjection = ShadowProjection.StableFit;
        }
    }

    public static class RenderSettings
    {
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
    }
}

namespace UnityEngine.Rendering
{
    public enum BuiltinRenderTextureType
    {
        PropertyName = -4,
        BufferPtr = -3,
        RenderTexture = -2,
        BindableTexture = -1,
        None = 0,
        CurrentActive = 1,
        CameraTarget = 2,
        Depth = 3
    }

    public enum ShadowCastingMode
    {
        Off = 0,
        On = 1,
        TwoSided = 2,
        ShadowsOnly = 3
    }

    /// <summary>A render target named by a built-in kind, a shader property id or a texture.</summary>
    public struct RenderTargetIdentifier : IEquatable<RenderTargetIdentifier>
    {
        readonly BuiltinRenderTextureType m_Type;
        readonly int m_NameID;
        readonly Texture m_Texture;

        public RenderTargetIdentifier(BuiltinRenderTextureType type) { m_Type = type; m_NameID = -1; m_Texture = null; }
        public RenderTargetIdentifier(int nameID) { m_Type = BuiltinRenderTextureType.PropertyName; m_NameID = nameID; m_Texture = null; }

        internal int nameID { get { return m_NameID; } }
        internal Texture texture { get { return m_Texture; } }

        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) { return new RenderTargetIdentifier(type); }
        public static implicit operator RenderTargetIdentifier(int nameID) { return new RenderTargetIdentifier(nameID); }

        public bool Equals(RenderTargetIdentifier other) { return m_Type == other.m_Type && m_NameID == other.m_NameID && ReferenceEquals(m_Texture, other.m_Texture); }
        public override bool Equals(object obj) { return obj is RenderTargetIdentifier && Equals((RenderTargetIdentifier)obj); }
        public override int GetHashCode() { return (int)m_Type * 31 + m_NameID; }
    }

    /// <summary>
    /// A list of rendering commands. Executing draws nothing; temporaries it asks for are real
    /// render textures until released, and globals it sets reach Shader's globals.
    /// </summary>
    public class CommandBuffer : IDisposable
    {
        readonly Dictionary<int, RenderTexture> m_Temporaries = new Dictionary<int, RenderTexture>();

        public string name { get; set; } = "";

        public void BeginSample(string name) { }
        public void EndSample(string name) { }

        public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer = 0, FilterMode filter = FilterMode.Point,
            RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default)
        {
            ReleaseTemporaryRT(nameID);
            RenderTexture rt = RenderTexture.GetTemporary(width, height, depthBuffer, format, readWrite);
            rt.filterMode = filter;
            m_Temporaries[nameID] = rt;
            Shader.SetGlobalTexture(nameID, rt);
        }

        public void ReleaseTemporaryRT(int nameID)
        {
            RenderTexture rt;
            if (m_Temporaries.TryGetValue(nameID, out rt))
            {
                m_Temporaries.Remove(nameID);
                RenderTexture.ReleaseTemporary(rt);
            }
        }

        public void SetGlobalTexture(int nameID, RenderTargetIdentifier value)
        {
            RenderTexture rt;
            Shader.SetGlobalTexture(nameID, value.texture != null ? value.texture
                : m_Temporaries.TryGetValue(value.nameID, out rt) ? rt : null);
        }

        public void Release()
        {
            foreach (RenderTexture rt in m_Temporaries.Values)
            {
                RenderTexture.ReleaseTemporary(rt);
            }
            m_Temporaries.Clear();
        }

        public void Dispose() { Release(); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
