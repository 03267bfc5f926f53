// Stand-in for the Unity engine's MonoBehaviour: the script messages (Awake, OnEnable, Start,
// Update, LateUpdate, OnDisable, OnDestroy, ...) found by name as Unity finds them, coroutines,
// and Invoke/InvokeRepeating. The frames that drive them come from PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_EnableSent;
        internal bool m_DestroySent;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<PlayerLoop.InvokeEntry> m_Invokes = new List<PlayerLoop.InvokeEntry>();

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal static MethodInfo FindMessage(Type type, string name)
        {
            Dictionary<string, MethodInfo> methods;
            lock (s_Messages)
            {
                if (!s_Messages.TryGetValue(type, out methods))
                {
                    methods = new Dictionary<string, MethodInfo>();
                    s_Messages[type] = methods;
                }
                MethodInfo m;
                if (methods.TryGetValue(name, out m))
                {
                    return m;
                }
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (candidate.Name == name && !candidate.IsGenericMethod && candidate.GetParameters().Length <= 1)
                        {
                            m = candidate;
                            break;
                        }
                    }
                    if (m != null)
                    {
                        break;
                    }
                }
                methods[name] = m;
                return m;
            }
        }

        /// <summary>Calls a script message; an exception is logged, as Unity does, and the frame goes on.</summary>
        internal bool SendUnityMessage(string name, object arg = null, bool passArg = false)
        {
            MethodInfo m = FindMessage(GetType(), name);
            if (m == null)
            {
                return false;
            }
            try
            {
                object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
                object result = m.Invoke(this, args);
                if (result is IEnumerator && (name == "Start" || name == "OnEnable" || name == "Awake" || name == "OnBecameVisible") && !m_Destroyed)
                {
                    StartCoroutine((IEnumerator)result);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        internal override void OnActivated()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                PlayerLoop.Register(this);
                SendUnityMessage("Awake");
                if (m_Destroyed || !m_GameObject.activeInHierarchy)
                {
                    return;
                }
            }
            if (m_Enabled && !m_EnableSent)
            {
                m_EnableSent = true;
                SendUnityMessage("OnEnable");
            }
        }

        internal override void OnDeactivated()
        {
            StopAllCoroutines();
            if (m_EnableSent)
            {
                m_EnableSent = false;
                SendUnityMessage("OnDisable");
            }
        }

        internal override void OnEnabledChanged(bool value)
        {
            if (value && !m_EnableSent && m_Awoken)
            {
                m_EnableSent = true;
                SendUnityMessage("OnEnable");
            }
            else if (!value && m_EnableSent)
            {
                m_EnableSent = false;
                SendUnityMessage("OnDisable");
            }
        }

        internal void SendDestroyMessages()
        {
            StopAllCoroutines();
            CancelInvoke();
            if (m_EnableSent)
            {
                m_EnableSent = false;
                SendUnityMessage("OnDisable");
            }
            if (m_Awoken && !m_DestroySent)
            {
                m_DestroySent = true;
                SendUnityMessage("OnDestroy");
            }
        }

        internal override void DestroyComponent(bool wasActive)
        {
            SendDestroyMessages();
            base.DestroyComponent(wasActive);
            PlayerLoop.Unregister(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            m_Coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMessage(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            Coroutine c = StartCoroutine(routine);
            if (c != null)
            {
                c.m_MethodName = methodName;
            }
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                if (c.m_MethodName == methodName)
                {
                    c.Stop();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                c.Stop();
            }
        }

        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new PlayerLoop.InvokeEntry(methodName, Time.time + time, -1f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            m_Invokes.Add(new PlayerLoop.InvokeEntry(methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke()
        {
            m_Invokes.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            m_Invokes.RemoveAll(e => e.methodName == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return m_Invokes.Exists(e => e.methodName == methodName);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    /// <summary>
    /// A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what the
    /// top one waits for.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        float m_WaitUntil;
        int m_WaitFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }

        /// <summary>Whether what the coroutine waits for has come.</summary>
        internal bool Ready(bool endOfFrame)
        {
            if (m_Wait is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame || Time.frameCount <= m_WaitFrame)
            {
                return false;
            }
            if (m_Wait == null)
            {
                return true;
            }
            if (m_Wait is WaitForSeconds)
            {
                return Time.time >= m_WaitUntil;
            }
            if (m_Wait is AsyncOperation)
            {
                return ((AsyncOperation)m_Wait).isDone;
            }
            if (m_Wait is Coroutine)
            {
                return ((Coroutine)m_Wait).m_Done;
            }
            return true;
        }

        internal void Step()
        {
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_Done)
                {
                    return;
                }
                if (!more)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    m_Stack.Push((IEnumerator)y);
                    continue;
                }
                m_Wait = y;
                m_WaitFrame = Time.frameCount;
                if (y is WaitForSeconds)
                {
                    m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
                }
                return;
            }
        }
    }
}
