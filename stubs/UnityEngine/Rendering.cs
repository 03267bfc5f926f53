// Stand-in for the Unity engine's rendering types. Nothing is drawn: the objects keep their values.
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
}

namespace UnityEngine
{
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1,
        DepthNormals = 2,
        MotionVectors = 4
    }

    public class Shader : Object
    {
        public static void EnableKeyword(string keyword) { }
        public static void DisableKeyword(string keyword) { }
    }

    public class Material : Object
    {
    }

    public sealed class Mesh : Object
    {
    }

    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
    }

    public sealed class Camera : Behaviour
    {
        public static Camera main { get { return null; } }
        public DepthTextureMode depthTextureMode { get; set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
