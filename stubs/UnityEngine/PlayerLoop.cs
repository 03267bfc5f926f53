// Stand-in for the frame loop of the Unity player: what the host (start/ or a test) calls to run
// frames. Each frame: queued main-thread work, Start for scripts that have not started, Update,
// Invoke, coroutines, LateUpdate, the enabled cameras rendered in depth order, end-of-frame
// coroutines, then the objects destroyed during the frame; Application.Quit ends the loop with
// OnApplicationQuit.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal struct InvokeEntry
        {
            public string methodName;
            public float time;
            public float repeatRate;

            public InvokeEntry(string methodName, float time, float repeatRate)
            {
                this.methodName = methodName;
                this.time = time;
                this.repeatRate = repeatRate;
            }
        }

        struct PendingDestroy
        {
            public Object obj;
            public float time;
        }

        static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<PendingDestroy> s_Destroy = new List<PendingDestroy>();
        static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
        static readonly List<KeyCode> s_Pressed = new List<KeyCode>();
        static int s_MainThreadId = Thread.CurrentThread.ManagedThreadId;

        /// <summary>Set once Application.Quit went through and OnApplicationQuit has run.</summary>
        public static bool hasQuit { get; private set; }

        internal static bool quitRequested;

        internal static bool IsMainThread { get { return Thread.CurrentThread.ManagedThreadId == s_MainThreadId; } }

        internal static void Register(GameObject go)
        {
            lock (s_GameObjects)
            {
                s_GameObjects.Add(go);
            }
        }

        internal static void Unregister(GameObject go)
        {
            lock (s_GameObjects)
            {
                s_GameObjects.Remove(go);
            }
        }

        internal static void Register(MonoBehaviour mb)
        {
            s_Behaviours.Add(mb);
        }

        internal static void Unregister(MonoBehaviour mb)
        {
            s_Behaviours.Remove(mb);
        }

        internal static GameObject[] AllGameObjects()
        {
            lock (s_GameObjects)
            {
                return s_GameObjects.ToArray();
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_Destroy.Add(new PendingDestroy { obj = obj, time = Time.time + t });
        }

        /// <summary>Runs an action on the main thread at the start of the next frame.</summary>
        public static void Post(Action action)
        {
            s_Posted.Enqueue(action);
        }

        /// <summary>Calls the [RuntimeInitializeOnLoadMethod] hooks of the assembly, in Unity's order of load types.</summary>
        public static void RunInitializeHooks(Assembly assembly)
        {
            List<KeyValuePair<RuntimeInitializeLoadType, MethodInfo>> hooks = new List<KeyValuePair<RuntimeInitializeLoadType, MethodInfo>>();
            foreach (Type t in assembly.GetTypes())
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    RuntimeInitializeOnLoadMethodAttribute a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                    if (a != null)
                    {
                        hooks.Add(new KeyValuePair<RuntimeInitializeLoadType, MethodInfo>(a.loadType, m));
                    }
                }
            }
            RuntimeInitializeLoadType[] order =
            {
                RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded,
                RuntimeInitializeLoadType.BeforeSplashScreen, RuntimeInitializeLoadType.BeforeSceneLoad,
                RuntimeInitializeLoadType.AfterSceneLoad
            };
            foreach (RuntimeInitializeLoadType type in order)
            {
                foreach (KeyValuePair<RuntimeInitializeLoadType, MethodInfo> hook in hooks.Where(h => h.Key == type))
                {
                    hook.Value.Invoke(null, null);
                }
            }
        }

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void RunFrame(float deltaTime)
        {
            s_MainThreadId = Thread.CurrentThread.ManagedThreadId;
            Time.Advance(deltaTime);
            Input.s_Down.Clear();
            Input.s_Down.UnionWith(s_Pressed);
            s_Pressed.Clear();

            Action action;
            while (s_Posted.TryDequeue(out action))
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }

            MonoBehaviour[] all = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
            {
                if (!mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed)
                {
                    mb.m_Started = true;
                    mb.SendUnityMessage("Start");
                }
            }
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed)
                {
                    mb.SendUnityMessage("Update");
                }
            }
            RunInvokes();
            RunCoroutines(false);
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed)
                {
                    mb.SendUnityMessage("LateUpdate");
                }
            }
            foreach (Camera cam in Camera.allCameras.OrderBy(c => c.depth))
            {
                cam.Render();
            }
            RunCoroutines(true);
            RunDestroys();

            if (quitRequested && !hasQuit)
            {
                DoQuit();
            }
        }

        static void RunInvokes()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Invokes.Count == 0 || mb.m_Destroyed || !mb.gameObject.activeInHierarchy)
                {
                    continue;
                }
                for (int i = 0; i < mb.m_Invokes.Count; i++)
                {
                    InvokeEntry e = mb.m_Invokes[i];
                    if (e.time > Time.time)
                    {
                        continue;
                    }
                    if (e.repeatRate > 0f)
                    {
                        e.time += e.repeatRate;
                        mb.m_Invokes[i] = e;
                    }
                    else
                    {
                        mb.m_Invokes.RemoveAt(i);
                        i--;
                    }
                    mb.SendUnityMessage(e.methodName);
                    if (mb.m_Destroyed)
                    {
                        break;
                    }
                }
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Coroutines.Count == 0)
                {
                    continue;
                }
                foreach (Coroutine c in mb.m_Coroutines.ToArray())
                {
                    if (!c.m_Done && c.Ready(endOfFrame))
                    {
                        c.Step();
                    }
                }
            }
        }

        static void RunDestroys()
        {
            for (int i = 0; i < s_Destroy.Count; i++)
            {
                PendingDestroy d = s_Destroy[i];
                if (d.time <= Time.time)
                {
                    s_Destroy.RemoveAt(i);
                    i--;
                    if (d.obj)
                    {
                        d.obj.DestroyNow();
                    }
                }
            }
        }

        static void DoQuit()
        {
            hasQuit = true;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed)
                {
                    mb.SendUnityMessage("OnApplicationQuit");
                }
            }
            Application.RaiseQuitting();
            foreach (GameObject go in AllGameObjects())
            {
                if (go && go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
        }

        /// <summary>Sends OnApplicationPause to every script, as a player does when the app is paused or resumed.</summary>
        public static void SetPause(bool paused)
        {
            Broadcast("OnApplicationPause", paused);
        }

        /// <summary>Sends OnApplicationFocus to every script, as a player does when the app gains or loses focus.</summary>
        public static void SetFocus(bool focused)
        {
            Broadcast("OnApplicationFocus", focused);
        }

        /// <summary>Presses a key for one frame, as a player's input does: Input.GetKeyDown reports it in the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            s_Pressed.Add(key);
        }

        static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed && mb.isActiveAndEnabled)
                {
                    mb.SendUnityMessage(message, arg, true);
                }
            }
        }

        /// <summary>Runs frames of deltaTime until Application.Quit ends the loop.</summary>
        public static void Run(float deltaTime = 1f / 60f)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!hasQuit)
            {
                long start = watch.ElapsedMilliseconds;
                RunFrame(deltaTime);
                int rest = (int)(deltaTime * 1000f) - (int)(watch.ElapsedMilliseconds - start);
                if (rest > 0)
                {
                    Thread.Sleep(rest);
                }
            }
        }

        /// <summary>
        /// Runs frames of deltaTime until the condition holds or timeoutSeconds of real time have
        /// passed, giving other threads a moment between frames. True when the condition held.
        /// </summary>
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds = 10f, float deltaTime = 1f / 60f)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > timeoutSeconds || hasQuit)
                {
                    return condition();
                }
                RunFrame(deltaTime);
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Runs count frames of deltaTime.</summary>
        public static void RunFrames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame(deltaTime);
            }
        }

        /// <summary>
        /// Tears down every object at once (OnDisable and OnDestroy run) and starts a fresh player:
        /// time at zero, no queued work, quit undone. A host runs it before it builds a scene.
        /// </summary>
        public static void Reset()
        {
            s_MainThreadId = Thread.CurrentThread.ManagedThreadId;
            foreach (GameObject go in AllGameObjects())
            {
                if (go && go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
            lock (s_GameObjects)
            {
                s_GameObjects.Clear();
            }
            s_Behaviours.Clear();
            s_Destroy.Clear();
            s_Pressed.Clear();
            Input.s_Down.Clear();
            Action ignored;
            while (s_Posted.TryDequeue(out ignored))
            {
            }
            hasQuit = false;
            quitRequested = false;
            Time.Reset();
            SceneManagement.SceneManager.Reset();
            Application.ResetEvents();
        }
    }
}
