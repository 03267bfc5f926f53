// Stand-in for Unity's Post-processing Stack v2 (UnityEngine.Rendering.PostProcessing): effect
// settings with override parameters, profiles, volumes, and a layer that builds one bundle per
// [PostProcess] effect and, before its camera culls, blends the volumes that reach it into the
// bundles' settings and runs the enabled effects' renderers. Nothing is drawn. The package's
// assembly name, Unity.Postprocessing.Runtime, resolves to the assembly holding this stand-in, so
// that assembly-qualified type names written for the package (Type.GetType("...Bloom,
// Unity.Postprocessing.Runtime")) find its types.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine.Rendering.PostProcessing
{
    static class PackageAssembly
    {
        [ModuleInitializer]
        internal static void Register()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                new AssemblyName(e.Name).Name == "Unity.Postprocessing.Runtime" ? typeof(PackageAssembly).Assembly : null;
        }
    }

    public enum PostProcessEvent
    {
        BeforeTransparent = 0,
        BeforeStack = 1,
        AfterStack = 2
    }

    public enum GradingMode
    {
        LowDefinitionRange = 0,
        HighDefinitionRange = 1,
        External = 2
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PostProcessAttribute : Attribute
    {
        public readonly Type renderer;
        public readonly PostProcessEvent eventType;
        public readonly string menuItem;
        public readonly bool allowInSceneView;

        public PostProcessAttribute(Type renderer, PostProcessEvent eventType, string menuItem, bool allowInSceneView = true)
        {
            this.renderer = renderer;
            this.eventType = eventType;
            this.menuItem = menuItem;
            this.allowInSceneView = allowInSceneView;
        }
    }

    public abstract class ParameterOverride
    {
        public bool overrideState;

        /// <summary>Moves this value towards the other parameter's by t (0..1).</summary>
        internal abstract void InterpFrom(ParameterOverride to, float t);
        internal abstract void CopyFrom(ParameterOverride other);
    }

    [Serializable]
    public class ParameterOverride<T> : ParameterOverride
    {
        public T value;

        public ParameterOverride() : this(default(T), false) { }

        public ParameterOverride(T value, bool overrideState)
        {
            this.value = value;
            this.overrideState = overrideState;
        }

        /// <summary>Blends from..to by t; a value that cannot be blended switches as soon as t is above 0.</summary>
        public virtual void Interp(T from, T to, float t) { value = t > 0f ? to : from; }

        internal override void InterpFrom(ParameterOverride to, float t) { Interp(value, ((ParameterOverride<T>)to).value, t); }
        internal override void CopyFrom(ParameterOverride other) { value = ((ParameterOverride<T>)other).value; }

        public static implicit operator T(ParameterOverride<T> prop) { return prop.value; }
    }

    [Serializable]
    public sealed class FloatParameter : ParameterOverride<float>
    {
        public override void Interp(float from, float to, float t) { value = from + (to - from) * t; }
    }

    [Serializable]
    public sealed class BoolParameter : ParameterOverride<bool>
    {
    }

    [Serializable]
    public sealed class ColorParameter : ParameterOverride<Color>
    {
        public override void Interp(Color from, Color to, float t) { value = Color.Lerp(from, to, t); }
    }

    [Serializable]
    public sealed class GradingModeParameter : ParameterOverride<GradingMode>
    {
    }

    /// <summary>
    /// An effect's settings. In the package this is a ScriptableObject; here it is an engine
    /// object (ScriptableObject is another part's).
    /// </summary>
    [Serializable]
    public class PostProcessEffectSettings : ScriptableObject
    {
        public bool active = true;
        public BoolParameter enabled = new BoolParameter { value = false };

        /// <summary>The settings' parameter fields in declaration order.</summary>
        internal List<ParameterOverride> parameters
        {
            get
            {
                List<ParameterOverride> list = new List<ParameterOverride>();
                foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    ParameterOverride p = f.GetValue(this) as ParameterOverride;
                    if (p != null)
                    {
                        list.Add(p);
                    }
                }
                return list;
            }
        }

        public virtual bool IsEnabledAndSupported(PostProcessRenderContext context) { return enabled.value; }
    }

    /// <summary>The renderer of the package's own effects: it draws nothing.</summary>
    sealed class BuiltinRenderer<T> : PostProcessEffectRenderer<T> where T : PostProcessEffectSettings
    {
        public override void Render(PostProcessRenderContext context) { }
    }

    // The package's own effects run in the stack, here before the AfterStack effects.
    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<AmbientOcclusion>), PostProcessEvent.BeforeStack, "Unity/Ambient Occlusion")]
    public sealed class AmbientOcclusion : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<AutoExposure>), PostProcessEvent.BeforeStack, "Unity/Auto Exposure")]
    public sealed class AutoExposure : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<Bloom>), PostProcessEvent.BeforeStack, "Unity/Bloom")]
    public sealed class Bloom : PostProcessEffectSettings
    {
        public FloatParameter intensity = new FloatParameter { value = 0f };
        public FloatParameter threshold = new FloatParameter { value = 1f };
        public BoolParameter fastMode = new BoolParameter { value = false };

        public override bool IsEnabledAndSupported(PostProcessRenderContext context) { return enabled.value && intensity.value > 0f; }
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<ChromaticAberration>), PostProcessEvent.BeforeStack, "Unity/Chromatic Aberration")]
    public sealed class ChromaticAberration : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<ColorGrading>), PostProcessEvent.BeforeStack, "Unity/Color Grading")]
    public sealed class ColorGrading : PostProcessEffectSettings
    {
        public GradingModeParameter gradingMode = new GradingModeParameter { value = GradingMode.HighDefinitionRange };
        public FloatParameter temperature = new FloatParameter { value = 0f };
        public FloatParameter tint = new FloatParameter { value = 0f };
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<DepthOfField>), PostProcessEvent.BeforeStack, "Unity/Depth of Field")]
    public sealed class DepthOfField : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<Grain>), PostProcessEvent.BeforeStack, "Unity/Grain")]
    public sealed class Grain : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<LensDistortion>), PostProcessEvent.BeforeStack, "Unity/Lens Distortion")]
    public sealed class LensDistortion : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<MotionBlur>), PostProcessEvent.BeforeStack, "Unity/Motion Blur")]
    public sealed class MotionBlur : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<ScreenSpaceReflections>), PostProcessEvent.BeforeStack, "Unity/Screen-space reflections")]
    public sealed class ScreenSpaceReflections : PostProcessEffectSettings
    {
    }

    [Serializable]
    [PostProcess(typeof(BuiltinRenderer<Vignette>), PostProcessEvent.BeforeStack, "Unity/Vignette")]
    public sealed class Vignette : PostProcessEffectSettings
    {
    }

    /// <summary>A set of effect settings. In the package a ScriptableObject (see PostProcessEffectSettings).</summary>
    public sealed class PostProcessProfile : ScriptableObject
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

        public T GetSetting<T>() where T : PostProcessEffectSettings { return (T)settings.Find(s => s is T); }
    }

    /// <summary>The package's shader and texture list. In the package a ScriptableObject.</summary>
    public sealed class PostProcessResources : ScriptableObject
    {
    }

    public sealed class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile sharedProfile;
        public bool isGlobal;
        public float blendDistance;
        public float weight = 1f;
        [SerializeField] float m_Priority;

        public float priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }
    }

    public sealed class PostProcessBundle
    {
        internal PostProcessBundle(Type settingsType, PostProcessAttribute attribute)
        {
            this.attribute = attribute;
            settings = (PostProcessEffectSettings)Activator.CreateInstance(settingsType);
            settings.name = settingsType.Name;
            renderer = (PostProcessEffectRenderer)Activator.CreateInstance(attribute.renderer);
            renderer.SetSettings(settings);
            // The defaults the volumes blend from.
            defaults = (PostProcessEffectSettings)Activator.CreateInstance(settingsType);
        }

        public PostProcessAttribute attribute { get; private set; }
        public PostProcessEffectSettings settings { get; private set; }
        internal PostProcessEffectSettings defaults { get; private set; }
        internal PostProcessEffectRenderer renderer { get; private set; }
        internal bool initialized;

        internal void EnsureInit()
        {
            if (!initialized)
            {
                initialized = true;
                renderer.Init();
            }
        }
    }

    public sealed class PostProcessDebugLayer
    {
    }

    public sealed class Fog
    {
    }

    public sealed class FastApproximateAntialiasing
    {
    }

    public sealed class SubpixelMorphologicalAntialiasing
    {
    }

    public sealed class TemporalAntialiasing
    {
    }

    public abstract class PostProcessEffectRenderer
    {
        internal abstract void SetSettings(PostProcessEffectSettings settings);

        public virtual void Init() { }
        public virtual DepthTextureMode GetCameraFlags() { return DepthTextureMode.None; }
        public virtual void ResetHistory() { }
        public abstract void Render(PostProcessRenderContext context);
    }

    public abstract class PostProcessEffectRenderer<T> : PostProcessEffectRenderer where T : PostProcessEffectSettings
    {
        public T settings { get; internal set; }

        internal override void SetSettings(PostProcessEffectSettings settings) { this.settings = (T)settings; }
    }

    public sealed class PropertySheet
    {
        internal PropertySheet(Material material)
        {
            this.material = material;
            properties = new MaterialPropertyBlock();
        }

        public MaterialPropertyBlock properties { get; private set; }
        public Material material { get; private set; }
    }

    public sealed class PropertySheetFactory
    {
        readonly Dictionary<Shader, PropertySheet> m_Sheets = new Dictionary<Shader, PropertySheet>();

        /// <summary>One sheet per shader, with a hidden material of it.</summary>
        public PropertySheet Get(Shader shader)
        {
            if (shader == null)
            {
                throw new ArgumentException("Invalid shader (null)");
            }
            PropertySheet sheet;
            if (!m_Sheets.TryGetValue(shader, out sheet))
            {
                Material m = new Material(shader);
                m.name = "PostProcess - " + shader.name;
                m.hideFlags = HideFlags.DontSave;
                sheet = new PropertySheet(m);
                m_Sheets[shader] = sheet;
            }
            return sheet;
        }
    }

    public sealed class PostProcessRenderContext
    {
        public enum StereoRenderingMode
        {
            MultiPass = 0,
            SinglePass = 1,
            SinglePassInstanced = 2,
            SinglePassMultiview = 3
        }

        Camera m_Camera;

        /// <summary>Setting the camera takes its pixel size as the screen size.</summary>
        public Camera camera
        {
            get { return m_Camera; }
            set
            {
                m_Camera = value;
                if (value != null)
                {
                    width = value.pixelWidth;
                    height = value.pixelHeight;
                    screenWidth = width;
                    screenHeight = height;
                }
            }
        }

        public CommandBuffer command { get; set; }
        public RenderTargetIdentifier source { get; set; }
        public RenderTargetIdentifier destination { get; set; }
        public RenderTextureFormat sourceFormat { get; set; } = RenderTextureFormat.ARGB32;
        public PostProcessResources resources { get; internal set; }
        public PropertySheetFactory propertySheets { get; internal set; } = new PropertySheetFactory();
        public int width { get; private set; }
        public int height { get; private set; }
        public int screenWidth { get; private set; }
        public int screenHeight { get; private set; }
        public bool stereoActive { get; private set; }
        public StereoRenderingMode stereoRenderingMode { get; private set; }

        public void GetScreenSpaceTemporaryRT(CommandBuffer cmd, int nameID, int depthBufferBits = 0,
            RenderTextureFormat colorFormat = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default,
            FilterMode filter = FilterMode.Bilinear, int widthOverride = 0, int heightOverride = 0)
        {
            cmd.GetTemporaryRT(nameID, widthOverride > 0 ? widthOverride : width, heightOverride > 0 ? heightOverride : height,
                depthBufferBits, filter, colorFormat, readWrite);
        }
    }

    public static class RuntimeUtilities
    {
        public static float Exp2(float x) { return Mathf.Exp(x * 0.6931472f); }

        /// <summary>Draws nothing.</summary>
        public static void BlitFullscreenTriangle(CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination,
            PropertySheet propertySheet, int pass, bool clear = false, Rect? viewport = null)
        {
        }
    }

    [DisallowMultipleComponent]
    [RequireComponent(typeof(Camera))]
    public sealed class PostProcessLayer : MonoBehaviour
    {
        public enum Antialiasing
        {
            None = 0,
            FastApproximateAntialiasing = 1,
            SubpixelMorphologicalAntialiasing = 2,
            TemporalAntialiasing = 3
        }

        [Serializable]
        public sealed class SerializedBundleRef
        {
            public string assemblyQualifiedName;
            public PostProcessBundle bundle;
        }

        public Transform volumeTrigger;
        public LayerMask volumeLayer;
        public bool stopNaNPropagation = true;
        public bool finalBlitToCameraTarget;
        public Antialiasing antialiasingMode = Antialiasing.None;
        public TemporalAntialiasing temporalAntialiasing = new TemporalAntialiasing();
        public SubpixelMorphologicalAntialiasing subpixelMorphologicalAntialiasing = new SubpixelMorphologicalAntialiasing();
        public FastApproximateAntialiasing fastApproximateAntialiasing = new FastApproximateAntialiasing();
        public Fog fog = new Fog();
        public PostProcessDebugLayer debugLayer = new PostProcessDebugLayer();
        public bool breakBeforeColorGrading;

        PostProcessResources m_Resources;
        Dictionary<Type, PostProcessBundle> m_Bundles;
        readonly PostProcessRenderContext m_CurrentContext = new PostProcessRenderContext();

        public Dictionary<PostProcessEvent, List<SerializedBundleRef>> sortedBundles { get; private set; }
        public bool haveBundlesBeenInited { get; private set; }

        /// <summary>The depth textures the enabled effects ask of the camera.</summary>
        public DepthTextureMode cameraDepthFlags
        {
            get
            {
                DepthTextureMode flags = DepthTextureMode.None;
                if (m_Bundles != null)
                {
                    foreach (PostProcessBundle b in m_Bundles.Values)
                    {
                        if (b.settings.active && b.settings.enabled.value)
                        {
                            flags |= b.renderer.GetCameraFlags();
                        }
                    }
                }
                return flags;
            }
        }

        public void Init(PostProcessResources resources)
        {
            if (resources != null)
            {
                m_Resources = resources;
            }
            InitBundles();
        }

        /// <summary>One bundle for every effect type marked [PostProcess], sorted by the event it runs at.</summary>
        public void InitBundles()
        {
            if (haveBundlesBeenInited)
            {
                return;
            }
            m_Bundles = new Dictionary<Type, PostProcessBundle>();
            sortedBundles = new Dictionary<PostProcessEvent, List<SerializedBundleRef>>();
            foreach (PostProcessEvent e in Enum.GetValues(typeof(PostProcessEvent)))
            {
                sortedBundles[e] = new List<SerializedBundleRef>();
            }
            foreach (Type t in typeof(PostProcessLayer).Assembly.GetTypes())
            {
                PostProcessAttribute attr = t.IsAbstract || !typeof(PostProcessEffectSettings).IsAssignableFrom(t) ? null
                    : t.GetCustomAttribute<PostProcessAttribute>();
                if (attr != null && attr.renderer != null)
                {
                    PostProcessBundle bundle = new PostProcessBundle(t, attr);
                    m_Bundles[t] = bundle;
                    sortedBundles[attr.eventType].Add(new SerializedBundleRef { assemblyQualifiedName = t.AssemblyQualifiedName, bundle = bundle });
                }
            }
            haveBundlesBeenInited = true;
        }

        public PostProcessBundle GetBundle(Type settingsType)
        {
            InitBundles();
            PostProcessBundle bundle;
            return m_Bundles.TryGetValue(settingsType, out bundle) ? bundle : null;
        }

        /// <summary>
        /// Sets each bundle's settings from the defaults, then blends in, from the lowest priority
        /// up, the active settings of each enabled volume on volumeLayer that is global or whose
        /// collider holds the trigger (weight fading out over blendDistance).
        /// </summary>
        public void UpdateVolumeSystem(Camera cam, CommandBuffer cmd)
        {
            InitBundles();
            foreach (PostProcessBundle b in m_Bundles.Values)
            {
                b.settings.active = b.defaults.active;
                List<ParameterOverride> to = b.settings.parameters, from = b.defaults.parameters;
                for (int i = 0; i < to.Count; i++)
                {
                    to[i].CopyFrom(from[i]);
                }
            }
            List<PostProcessVolume> volumes = new List<PostProcessVolume>();
            foreach (Object o in FindObjectsOfType(typeof(PostProcessVolume)))
            {
                PostProcessVolume v = (PostProcessVolume)o;
                if (v.sharedProfile != null && ((1 << v.gameObject.layer) & volumeLayer.value) != 0)
                {
                    volumes.Add(v);
                }
            }
            volumes.Sort((a, b) => a.priority.CompareTo(b.priority));
            Vector3 trigger = volumeTrigger != null ? volumeTrigger.position : transform.position;
            foreach (PostProcessVolume v in volumes)
            {
                float weight = Mathf.Clamp01(v.weight);
                if (!v.isGlobal)
                {
                    float distance = float.PositiveInfinity;
                    foreach (Collider c in v.GetComponents<Collider>())
                    {
                        if (c.enabled)
                        {
                            Bounds bb = c.bounds;
                            Vector3 closest = Vector3.Max(bb.min, Vector3.Min(bb.max, trigger));
                            distance = Mathf.Min(distance, (closest - trigger).magnitude);
                        }
                    }
                    if (distance > v.blendDistance)
                    {
                        continue;
                    }
                    if (v.blendDistance > 0f)
                    {
                        weight *= 1f - distance / v.blendDistance;
                    }
                }
                foreach (PostProcessEffectSettings s in v.sharedProfile.settings)
                {
                    PostProcessBundle b;
                    if (s == null || !s.active || !m_Bundles.TryGetValue(s.GetType(), out b))
                    {
                        continue;
                    }
                    List<ParameterOverride> to = b.settings.parameters, from = s.parameters;
                    for (int i = 0; i < to.Count; i++)
                    {
                        if (from[i].overrideState)
                        {
                            to[i].InterpFrom(from[i], weight);
                        }
                    }
                }
            }
        }

        bool Runs(PostProcessBundle b, PostProcessRenderContext context)
        {
            return b.settings.active && b.settings.IsEnabledAndSupported(context);
        }

        public bool HasActiveEffects(PostProcessEvent evt, PostProcessRenderContext context)
        {
            InitBundles();
            return sortedBundles[evt].Exists(r => Runs(r.bundle, context));
        }

        public bool HasOpaqueOnlyEffects(PostProcessRenderContext context)
        {
            return HasActiveEffects(PostProcessEvent.BeforeTransparent, context);
        }

        void RenderEvent(PostProcessEvent evt, PostProcessRenderContext context)
        {
            context.resources = m_Resources;
            foreach (SerializedBundleRef r in sortedBundles[evt])
            {
                if (Runs(r.bundle, context))
                {
                    r.bundle.EnsureInit();
                    r.bundle.renderer.Render(context);
                }
            }
        }

        /// <summary>Runs the renderers of the enabled effects before and after the stack.</summary>
        public void Render(PostProcessRenderContext context)
        {
            InitBundles();
            RenderEvent(PostProcessEvent.BeforeStack, context);
            RenderEvent(PostProcessEvent.AfterStack, context);
        }

        public void RenderOpaqueOnly(PostProcessRenderContext context)
        {
            InitBundles();
            RenderEvent(PostProcessEvent.BeforeTransparent, context);
        }

        /// <summary>Each frame before the camera culls: blends the volumes and runs the effects on the camera's image.</summary>
        void OnPreCull()
        {
            m_CurrentContext.camera = GetComponent<Camera>();
            m_CurrentContext.command = new CommandBuffer { name = "PostProcessing" };
            m_CurrentContext.source = BuiltinRenderTextureType.CameraTarget;
            m_CurrentContext.destination = BuiltinRenderTextureType.CameraTarget;
            UpdateVolumeSystem(m_CurrentContext.camera, m_CurrentContext.command);
            RenderOpaqueOnly(m_CurrentContext);
            Render(m_CurrentContext);
            m_CurrentContext.command.Release();
        }

        public void ResetHistory()
        {
            if (m_Bundles != null)
            {
                foreach (PostProcessBundle b in m_Bundles.Values)
                {
                    b.renderer.ResetHistory();
                }
            }
        }

        /// <summary>Bakes the multi-scale ambient occlusion map; no ambient occlusion is modelled.</summary>
        public void BakeMSVOMap(CommandBuffer cmd, Camera camera, RenderTargetIdentifier destination, RenderTargetIdentifier? depthMap,
            bool invert, bool isMSAA = false)
        {
        }
    }
}
