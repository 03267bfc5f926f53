// Stand-in for the Unity engine's audio, immediate-mode GUI, input, gizmos, profiler, video and
// uGUI types. Nothing plays, shows or is read from a device: audio sources keep their state, GUI
// controls are never clicked, a key is down only in the frame the host presses it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        public float length { get; internal set; }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_StartedAt = -1f;

        [field: SerializeField] public AudioClip clip { get; set; }
        [field: SerializeField] public float volume { get; set; } = 1f;
        [field: SerializeField] public float pitch { get; set; } = 1f;
        [field: SerializeField] public bool mute { get; set; }
        [field: SerializeField] public bool loop { get; set; }
        [field: SerializeField] public bool playOnAwake { get; set; } = true;
        [field: SerializeField] public float spatialBlend { get; set; }

        float Rate { get { return Mathf.Max(Mathf.Abs(pitch), 1e-5f); } }

        /// <summary>Playing from Play until the clip's length has passed (forever when looping).</summary>
        public bool isPlaying
        {
            get { return m_StartedAt >= 0f && clip != null && (loop || (Time.time - m_StartedAt) * Rate < clip.length); }
        }

        internal override void OnActivated()
        {
            if (playOnAwake && enabled)
            {
                Play();
            }
        }

        public void Play() { m_StartedAt = Time.time; }

        public void Stop()
        {
            m_StartedAt = -1f;
        }

        public void PlayOneShot(AudioClip clip) { }
    }

    /// <summary>Plays nothing: keeps the pause switch and the master volume.</summary>
    public sealed class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;

        internal static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static string TextField(Rect position, string text) { return text; }
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options) { }
    }

    public static class GUIUtility
    {
        /// <summary>The clipboard, kept in this process.</summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    [Serializable]
    public class RectOffset
    {
        public RectOffset()
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawSphere(Vector3 center, float radius) { }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        /// <summary>The managed heap in use.</summary>
        public static long usedHeapSizeLong { get { return GC.GetTotalMemory(false); } }
    }
}

namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
    }

    public class Image : MonoBehaviour
    {
    }

    public class Button : MonoBehaviour
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
}

namespace UnityEngine.Playables
{
}
