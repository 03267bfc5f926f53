// Stand-in for the Unity engine's scenes and AsyncOperation. Engine scenes are not written: a
// scene is a name that objects belong to. Loading one by name (single mode) destroys the objects
// of the scenes it replaces, except those kept with DontDestroyOnLoad.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        volatile bool m_IsDone;
        float m_Progress;

        public bool isDone { get { return m_IsDone; } }
        public float progress { get { return m_IsDone ? 1f : m_Progress; } internal set { m_Progress = value; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Marks the operation done.</summary>
        internal void SetDone()
        {
            if (m_IsDone)
            {
                return;
            }
            m_Progress = 1f;
            m_IsDone = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        readonly int m_Handle;

        internal Scene(int handle) { m_Handle = handle; }

        public string name { get { return SceneManager.NameOf(m_Handle); } }
        public string path { get { return name == null ? null : "Assets/Scenes/" + name + ".unity"; } }
        public int buildIndex { get { return -1; } }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in PlayerLoop.AllGameObjects())
            {
                if (go.transform.parent == null && go.m_SceneHandle == m_Handle && !go.m_DontDestroyOnLoad)
                {
                    roots.Add(go);
                }
            }
            return roots.ToArray();
        }

        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, string> s_Scenes = new Dictionary<int, string> { { 1, "Boot" } };
        static int s_NextHandle = 2;
        static int s_Active = 1;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;

        internal static int ActiveSceneHandle { get { return s_Active; } }

        internal static string NameOf(int handle)
        {
            string name;
            return s_Scenes.TryGetValue(handle, out name) ? name : null;
        }

        public static Scene GetActiveScene() { return new Scene(s_Active); }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Load(sceneName, mode);
        }

        /// <summary>The scene loads over the next frames; with allowSceneActivation false it waits at 0.9.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            GameObject runner = new GameObject("SceneLoadOperation");
            runner.hideFlags = HideFlags.HideAndDontSave;
            Object.DontDestroyOnLoad(runner);
            runner.AddComponent<SceneLoadRunner>().Begin(op, () => Load(sceneName, mode));
            return op;
        }

        static void Unload(int handle)
        {
            if (!s_Scenes.ContainsKey(handle))
            {
                return;
            }
            Scene scene = new Scene(handle);
            foreach (GameObject go in scene.GetRootGameObjects())
            {
                go.DestroyNow();
            }
            s_Scenes.Remove(handle);
            if (sceneUnloaded != null)
            {
                sceneUnloaded(scene);
            }
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (int handle in new List<int>(s_Scenes.Keys))
                {
                    Unload(handle);
                }
            }
            int newHandle = s_NextHandle++;
            s_Scenes[newHandle] = sceneName;
            Scene scene = new Scene(newHandle);
            if (mode == LoadSceneMode.Single)
            {
                s_Active = newHandle;
                Time.LevelLoaded();
            }
            if (sceneLoaded != null)
            {
                sceneLoaded(scene, mode);
            }
        }

        internal static void Reset()
        {
            s_Scenes.Clear();
            s_Scenes[1] = "Boot";
            s_Active = 1;
        }

        class SceneLoadRunner : MonoBehaviour
        {
            AsyncOperation m_Op;
            Action m_Load;
            int m_Frames;

            internal void Begin(AsyncOperation op, Action load)
            {
                m_Op = op;
                m_Load = load;
            }

            void Update()
            {
                if (m_Frames < 2)
                {
                    m_Frames++;
                    m_Op.progress = 0.45f * m_Frames;
                    return;
                }
                if (!m_Op.allowSceneActivation)
                {
                    m_Op.progress = 0.9f;
                    return;
                }
                m_Load();
                m_Op.SetDone();
                Destroy(gameObject);
            }
        }
    }
}
