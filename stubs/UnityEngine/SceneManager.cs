// Stand-in for the Unity engine's scenes and AsyncOperation. Engine scenes are not written: a
// scene is a name that objects belong to. Loading one by name (single mode) destroys the objects
// of the scenes it replaces, except those kept with DontDestroyOnLoad; a host may give a builder
// that places a scene's objects when it loads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        volatile bool m_IsDone;
        float m_Progress;
        Action<AsyncOperation> m_Completed;

        public bool isDone { get { return m_IsDone; } }
        public float progress { get { return m_IsDone ? 1f : m_Progress; } internal set { m_Progress = value; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_IsDone)
                {
                    value(this);
                }
                else
                {
                    m_Completed += value;
                }
            }
            remove { m_Completed -= value; }
        }

        /// <summary>Marks the operation done; the completed handlers run on the main thread.</summary>
        internal void SetDone()
        {
            if (m_IsDone)
            {
                return;
            }
            m_Progress = 1f;
            m_IsDone = true;
            if (m_Completed != null)
            {
                if (PlayerLoop.IsMainThread)
                {
                    m_Completed(this);
                }
                else
                {
                    PlayerLoop.Post(() => m_Completed(this));
                }
            }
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

        public int handle { get { return m_Handle; } }
        public string name { get { return SceneManager.NameOf(m_Handle); } }
        public string path { get { return name == null ? null : "Assets/Scenes/" + name + ".unity"; } }
        public bool isLoaded { get { return SceneManager.IsLoaded(m_Handle); } }
        public int buildIndex { get { return -1; } }
        public bool IsValid() { return SceneManager.NameOf(m_Handle) != null; }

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

        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, string> s_Scenes = new Dictionary<int, string> { { 1, "Boot" } };
        static readonly Dictionary<string, Action<Scene>> s_Builders = new Dictionary<string, Action<Scene>>();
        static int s_NextHandle = 2;
        static int s_Active = 1;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        internal static int ActiveSceneHandle { get { return s_Active; } }

        internal static string NameOf(int handle)
        {
            string name;
            return s_Scenes.TryGetValue(handle, out name) ? name : null;
        }

        internal static bool IsLoaded(int handle)
        {
            return s_Scenes.ContainsKey(handle);
        }

        public static int sceneCount { get { return s_Scenes.Count; } }

        /// <summary>Lets the host place the objects of a named scene when it loads.</summary>
        public static void SetSceneBuilder(string sceneName, Action<Scene> builder)
        {
            s_Builders[sceneName] = builder;
        }

        public static Scene GetActiveScene() { return new Scene(s_Active); }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid())
            {
                return false;
            }
            Scene old = GetActiveScene();
            s_Active = scene.handle;
            if (activeSceneChanged != null)
            {
                activeSceneChanged(old, scene);
            }
            return true;
        }

        public static Scene GetSceneByName(string name)
        {
            foreach (KeyValuePair<int, string> pair in s_Scenes)
            {
                if (pair.Value == name)
                {
                    return new Scene(pair.Key);
                }
            }
            return new Scene(0);
        }

        public static Scene GetSceneAt(int index)
        {
            int i = 0;
            foreach (int handle in s_Scenes.Keys)
            {
                if (i++ == index)
                {
                    return new Scene(handle);
                }
            }
            return new Scene(0);
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Load(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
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

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            return UnloadSceneAsync(GetSceneByName(sceneName));
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            AsyncOperation op = new AsyncOperation();
            Unload(scene.handle);
            op.SetDone();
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
            Action<Scene> builder;
            if (s_Builders.TryGetValue(sceneName, out builder))
            {
                int previous = s_Active;
                s_Active = newHandle;
                builder(scene);
                s_Active = mode == LoadSceneMode.Single ? newHandle : previous;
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
