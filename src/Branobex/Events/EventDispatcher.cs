/*
 * Maps each event type string to a list of handlers and calls that list when an event of the type
 * is dispatched. AddEventListener creates a type's list on first use and ignores a handler already
 * in it, so each handler appears at most once per type. Handlers leave by type and delegate, by
 * delegate target across all types, or all at once, and emptied lists stay in the map.
 */
using System.Collections.Generic;

namespace Branobex.Events
{
    public class EventDispatcher
    {
        public delegate void OnEventHandler(Event evt);
        private Dictionary<string, List<OnEventHandler>> _listeners = new Dictionary<string, List<OnEventHandler>>();

        public EventDispatcher()
        {

        }

        /// <summary>
        /// 添加事件监听
        /// </summary>
        public void AddEventListener(string type, OnEventHandler handler)
        {
            List<OnEventHandler> handlerList;
            if (_listeners.ContainsKey(type))
            {
                handlerList = _listeners[type];
            }
            else
            {
                handlerList = new List<OnEventHandler>();
                _listeners.Add(type, handlerList);
            }

            //判断当前的处理事件中是否已经包含在Event列表中
            for (int i = handlerList.Count - 1; i >= 0; --i)
            {
                // Delegate equality compares target and method, so a new delegate built from the
                // same instance method counts as a duplicate and is not added again.
                if (handlerList[i] == handler)
                {
                    return;
                }
            }
            handlerList.Add(handler);
        }



        /// <summary>
        /// 移除事件监听
        /// </summary>
        public void RemoveEventListener(object target)
        {
            // Drops, from every type's list, each handler whose Target is this object by
            // reference; handlers made from static methods have a null Target, so passing null
            // removes those. Lists are edited in place, so the dictionary itself is not changed
            // while it is enumerated.
            foreach(KeyValuePair<string, List<OnEventHandler>> kvp in _listeners)
            {
                List<OnEventHandler> handlerList = kvp.Value;
                // Walking backwards keeps RemoveAt from shifting entries that have not been
                // checked yet.
                for (int i = handlerList.Count - 1; i >= 0; --i)
                {
                    if (handlerList[i].Target == target)
                    {
                        handlerList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// 移除事件监听
        /// </summary>
        public void RemoveEventListener(string type, OnEventHandler handler)
        {
            if (_listeners.ContainsKey(type))
            {
                List<OnEventHandler> handlerList = _listeners[type];
                // Returns after the first match; AddEventListener keeps a handler from being
                // listed twice, so one removal is enough.
                for (int i = handlerList.Count - 1; i >= 0; --i)
                {
                    if (handlerList[i] == handler)
                    {
                        handlerList.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 移除所有事件监听
        /// </summary>
        public virtual void RemoveAllListener()
        {
            _listeners.Clear();
        }


        public virtual void DispatchEvent(Event evt)
        {
            // evt.type must not be null, since ContainsKey throws on a null key; a type with no
            // listeners does nothing.
            if(evt != null && _listeners.ContainsKey(evt.type))
            {
                List<OnEventHandler> arr = _listeners[evt.type];
                // Handlers run from last added to first. Iterating over a copy means a handler that
                // removes itself or others does not make the loop skip or repeat entries; removed ones are not run.
                OnEventHandler[] snapshot = arr.ToArray();
                for (int i = snapshot.Length - 1; i >= 0; --i)
                {
                    // A handler added during dispatch is absent from the snapshot and first runs
                    // on the next dispatch.
                    if (arr.Contains(snapshot[i]))
                    {
                        snapshot[i].Invoke(evt);
                    }
                }
            }
        }


    }
}
