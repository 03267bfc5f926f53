// Stand-in for the Unity engine's Camera: its settings are kept; rendering sends its scripts
// Unity's messages and draws nothing. The view and projection matrices and the
// world/screen/viewport conversions are Unity's maths, sized by the target texture or else the
// screen.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum RenderingPath
    {
        UsePlayerSettings = -1,
        VertexLit = 0,
        Forward = 1,
        DeferredLighting = 2,
        DeferredShading = 3
    }

    public enum StereoTargetEyeMask
    {
        None = 0,
        Left = 1,
        Right = 2,
        Both = 3
    }

    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        // Serialized so that Instantiate and CopyFrom carry the settings over.
        [SerializeField] float m_FieldOfView = 60f;
        [SerializeField] float m_Aspect = -1f;
        [field: SerializeField] public float nearClipPlane { get; set; } = 0.3f;
        [field: SerializeField] public float farClipPlane { get; set; } = 1000f;
        [field: SerializeField] public bool orthographic { get; set; }
        [field: SerializeField] public float orthographicSize { get; set; } = 5f;
        [field: SerializeField] public float depth { get; set; }
        [field: SerializeField] public int cullingMask { get; set; } = -1;
        [field: SerializeField] public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        [field: SerializeField] public Color backgroundColor { get; set; } = new Color(0.192156866f, 0.3019608f, 0.4745098f, 0.0196078438f);
        [field: SerializeField] public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        [field: SerializeField] public RenderTexture targetTexture { get; set; }
        [field: SerializeField] public DepthTextureMode depthTextureMode { get; set; }
        [field: SerializeField] public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        [field: SerializeField] public bool allowMSAA { get; set; } = true;
        [field: SerializeField] public StereoTargetEyeMask stereoTargetEye { get; set; } = StereoTargetEyeMask.Both;

        public Shader replacementShader { get; private set; }
        public string replacementTag { get; private set; }

        /// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras)
                {
                    if (c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        /// <summary>The enabled cameras on active objects.</summary>
        public static Camera[] allCameras
        {
            get
            {
                Object[] found = FindObjectsOfType(typeof(Camera));
                Camera[] result = new Camera[found.Length];
                Array.Copy(found, result, found.Length);
                return result;
            }
        }

        public float fieldOfView
        {
            get { return m_FieldOfView; }
            set { m_FieldOfView = Mathf.Clamp(value, 1e-5f, 179f); }
        }

        /// <summary>Width over height of the pixel rect unless set.</summary>
        public float aspect
        {
            get
            {
                if (m_Aspect > 0f)
                {
                    return m_Aspect;
                }
                Rect p = pixelRect;
                return p.height > 0f ? p.width / p.height : 1f;
            }
            set { m_Aspect = value; }
        }

        Vector2 TargetSize
        {
            get
            {
                RenderTexture t = targetTexture;
                return t != null ? new Vector2(t.width, t.height) : new Vector2(Screen.width, Screen.height);
            }
        }

        /// <summary>The viewport rect in pixels of the target.</summary>
        public Rect pixelRect
        {
            get
            {
                Vector2 size = TargetSize;
                Rect r = rect;
                float x0 = Mathf.Clamp01(r.xMin), x1 = Mathf.Clamp01(r.xMax), y0 = Mathf.Clamp01(r.yMin), y1 = Mathf.Clamp01(r.yMax);
                return new Rect(x0 * size.x, y0 * size.y, (x1 - x0) * size.x, (y1 - y0) * size.y);
            }
            set
            {
                Vector2 size = TargetSize;
                rect = new Rect(value.x / size.x, value.y / size.y, value.width / size.x, value.height / size.y);
            }
        }

        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }

        /// <summary>World to camera space (OpenGL convention: the camera looks down -z); scale is left out.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
                return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * m;
            }
        }

        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (orthographic)
                {
                    float h = orthographicSize, w = h * aspect;
                    return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
                }
                return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            }
        }

        /// <summary>x, y in 0..1 over the viewport; z is the distance in front of the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 cam = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector4 clip = projectionMatrix * new Vector4(cam.x, cam.y, cam.z, 1f);
            float w = clip.w == 0f ? 1e-5f : clip.w;
            return new Vector3((clip.x / w + 1f) * 0.5f, (clip.y / w + 1f) * 0.5f, -cam.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect p = pixelRect;
            return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
        }

        /// <summary>The world point at distance z in front of the camera seen at viewport x, y.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Matrix4x4 inv = projectionMatrix.inverse;
            float nx = position.x * 2f - 1f, ny = position.y * 2f - 1f;
            Vector3 near = inv.MultiplyPoint(new Vector3(nx, ny, -1f));
            Vector3 far = inv.MultiplyPoint(new Vector3(nx, ny, 1f));
            float t = far.z == near.z ? 0f : (-position.z - near.z) / (far.z - near.z);
            return cameraToWorldMatrix.MultiplyPoint3x4(near + (far - near) * t);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
        }

        /// <summary>Takes the other camera's settings, position, rotation and layer.</summary>
        public void CopyFrom(Camera other)
        {
            if (other == null)
            {
                return;
            }
            CopySerialized(other, this, new Dictionary<object, object>());
            replacementShader = other.replacementShader;
            replacementTag = other.replacementTag;
            transform.SetPositionAndRotation(other.transform.position, other.transform.rotation);
            gameObject.layer = other.gameObject.layer;
        }

        public void SetReplacementShader(Shader shader, string replacementTag)
        {
            replacementShader = shader;
            this.replacementTag = replacementTag;
        }

        /// <summary>
        /// Sends the camera's enabled scripts OnPreCull, OnPreRender, OnRenderImage (from the
        /// camera's image through one temporary per image effect to the target texture, null for
        /// the screen) and OnPostRender. Nothing is drawn.
        /// </summary>
        public void Render()
        {
            SendToScripts("OnPreCull");
            SendToScripts("OnPreRender");
            List<KeyValuePair<MonoBehaviour, MethodInfo>> effects = new List<KeyValuePair<MonoBehaviour, MethodInfo>>();
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
            {
                MethodInfo m = null;
                for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
                }
                if (m != null && mb.isActiveAndEnabled)
                {
                    effects.Add(new KeyValuePair<MonoBehaviour, MethodInfo>(mb, m));
                }
            }
            RenderTexture source = effects.Count > 0 ? RenderTexture.GetTemporary(pixelWidth, pixelHeight, 24) : null;
            for (int i = 0; i < effects.Count; i++)
            {
                RenderTexture dest = i == effects.Count - 1 ? targetTexture : RenderTexture.GetTemporary(pixelWidth, pixelHeight, 24);
                try
                {
                    effects[i].Value.Invoke(effects[i].Key, new object[] { source, dest });
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e);
                }
                RenderTexture.ReleaseTemporary(source);
                source = dest;
            }
            SendToScripts("OnPostRender");
        }

        void SendToScripts(string message)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
            {
                if (mb.isActiveAndEnabled)
                {
                    mb.SendUnityMessage(message);
                }
            }
        }
    }
}
