/*
 * Holds Lua functions in a table keyed by name, and subclasses call them by name from Unity
 * callbacks. A removed function is parked in a second list rather than disposed at once. Each
 * later registration disposes the oldest parked one, and destruction disposes everything still
 * held. If no Lua client instance exists when a call is requested, every held function is disposed
 * and the table is emptied instead of calling anything.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

namespace Core.Common
{
    public class LuaBehaviour : MonoBehaviour
    {
        public void RegisterDelegate(string name, LuaFunction action)
        {
            // Each registration disposes at most one parked function, the oldest, so removed
            // functions are released gradually.
            if (_useless.Count > 0)
            {
                _useless[0].Dispose();
                _useless.RemoveAt(0);
            }

            // On a duplicate name the first function stays registered, and the new one is neither
            // stored nor disposed.
            if (_callers.ContainsKey(name))
            {
                Debugger.Log("LuaBehaviour:RegisterDelegate - Don't add the same delegate twice." + gameObject.name);
                return;
            }
            _callers.Add(name, action);
        }

        /// <summary>
        /// Unknown names do nothing. A known function is moved to _useless instead of being
        /// disposed here.
        /// </summary>
        public void RemoveDelegate(string name)
        {
            if (_callers.ContainsKey(name))
            {
                _useless.Add(_callers[name]);
                _callers.Remove(name);
            }
        }

        IDictionary<string, LuaFunction> _callers = new Dictionary<string, LuaFunction>();
        List<LuaFunction> _useless = new List<LuaFunction>();

        /// <summary>
        /// Arguments are chosen by nullness. Both null gives Call(), a non-null p2 gives Call(p1,
        /// p2) even if p1 is null, and otherwise Call(p1). For example, ("OnHover", go, false)
        /// boxes false as non-null and makes a two-argument call.
        /// </summary>
        protected void _CallDelegate(string name, object p1 = null, object p2 = null)
        {
            if (_callers.ContainsKey(name))
            {
                // Without a Lua client the requested function is not called. All registered and
                // parked functions are disposed, but only the registered table is cleared.
                if (LuaClient.Instance == null)
                {
                    if (_callers.Count > 0)
                    {
                        List<string> tmpKeys = new List<string>(_callers.Keys);
                        for (int p = 0, max = tmpKeys.Count; p < max; p ++)
                        {
                            _callers[tmpKeys[p]].Dispose();
                        }
                    }

                    if (_useless.Count > 0)
                    {
                        for (int p = 0, max = _useless.Count; p < max; p ++)
                        {
                            _useless[p].Dispose();
                        }
                    }
                    _callers.Clear();
                    return;
                }

                // Outside play mode a registered call is silently skipped.
                if (Application.isPlaying)
                {
                    if (p1 == null && p2 == null)
                    {
                        _callers[name].Call();
                    }
                    else if (p2 != null)
                    {
                        _callers[name].Call(p1, p2);
                    }
                    else
                    {
                        _callers[name].Call(p1);
                    }
                }
            }
        }

        /// <summary>
        /// Subclasses that override this call it last, so their own Lua callbacks run before the
        /// functions are disposed.
        /// </summary>
        protected virtual void OnDestroy()
        {
            if (_callers.Count > 0)
            {
                List<string> tmpKeys = new List<string>(_callers.Keys);
                for (int p = 0, max = tmpKeys.Count; p < max; p ++)
                {
                    _callers[tmpKeys[p]].Dispose();
                }
            }

            if (_useless.Count > 0)
            {
                for (int p = 0, max = _useless.Count; p < max; p ++)
                {
                    _useless[p].Dispose();
                }
            }
            _callers.Clear();
            _useless.Clear();
        }

        /// <summary>
        /// When MyRunTime.intercept is true, nothing is released here. Otherwise the cleanup
        /// empties both collections, so a later OnDestroy finds nothing left to dispose.
        /// </summary>
        public void OnApplicationQuit()
        {
            if (MyRunTime.intercept)
            {
                return;
            }
            OnDestroy();
        }
    }
}
