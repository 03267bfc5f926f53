/*
 * Singleton that calls Update on every registered Tick each time its own Update runs, skipping
 * paused ones and discarding invalid ones.
 */
using System.Collections.Generic;
using Branobex;

namespace Branobex.Utils
{
    public class TickManager
    {
        //缓冲Timer
        private List<Tick> _timers = new List<Tick>();

        private static TickManager _ins = new TickManager();
        private TickManager() { }
        public static TickManager GetIns()
        {
            return _ins;
        }

        public void Update(float delay)
        {
            // Walking backwards lets invalid entries be removed in place without skipping any;
            // ticks registered during the pass land past the start index and first run on the next
            // call.
            for (int i = _timers.Count - 1; i >= 0; i--)
            {
                var item = _timers[i];
                if (item.isValid == false)
                {
                    _timers.RemoveAt(i);
                }
                else
                {
                    //是否有效并且进入循环
                    if (!item.isPause)
                    {
                        _timers[i].Update(delay);
                    }
                }
            }
        }

        /**
         * 注册对象
         * */
        public void Register(Tick t)
        {
            if (t != null)
            {
                _timers.Add(t);
            }
        }
        /**
         * 移除对象
         * */
        public void UnRegister(Tick t)
        {
            // Removal is deferred: the tick only leaves the list at the next Update.
            if (t != null)
            {
                t.isValid = false;
            }
        }
    }
}
