/*
 * Keeps per-type lists of reusable objects. ReturnInstance clears an object and stores it in the
 * list for its type, and GetInstance hands back the most recently stored one or builds a new one
 * when the list is empty. Both methods create a type's list on first use, and all lists live in
 * one static dictionary keyed by Type. Clear(Type) drops one type's list and Clear() drops every
 * list, so later calls start from fresh empty lists.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// 脚本实例池,回收时先清理实例,已在池中的实例不会重复加入
    /// </summary>
    public static class ObjectPool
    {
        static int maxNum = 128;
        static Dictionary<Type, List<object>> _pool = new Dictionary<Type, List<object>>();

        private static List<object> AddType(Type type)
        {
            List<object> list = new List<object>();
            list.Capacity = maxNum;
            _pool.Add(type, list);
            return list;
        }

        public static void ReturnInstance<T>(T o, Type type = null) where T : IClear
        {
            if (o == null)
            {
                return;
            }

            if (type == null)
            {
                type = typeof(T);
            }
            o.Clear();
            List<object> list;
            if (!_pool.TryGetValue(type, out list))
            {
                list = AddType(type);
            }

            // An object is not kept once the list already holds more than maxNum (128) entries.
            // The check runs before the add, so a list holding exactly 128 still accepts one more.
            if (list.Count > maxNum)
            {
                return;
            }

            if (list.Contains(o))
            {
                return;
            }
            lock (list)
            {
                list.Add(o);
            }

        }

        public static T GetInstance<T>(Type type = null) where T : IClear
        {
            if (type == null)
            {
                type = typeof(T);
            }

            List<object> list = null;
            if (!_pool.TryGetValue(type, out list))
            {
                list = AddType(type);
            }

            object obj;
            lock (list)
            {
                int num = list.Count;
                if (num > 0)
                {
                    // Takes the last entry, so pooled objects come back in last-in, first-out
                    // order.
                    obj = list[num - 1];
                    list.RemoveAt(num - 1);
                }
                else
                {
                    // Activator.CreateInstance needs a public parameterless constructor. The final
                    // cast throws when type cannot be assigned to T.
                    obj = Activator.CreateInstance(type);
                }
            }

            return (T)obj;
        }

        public static void Clear(Type type)
        {
            List<object> list = null;
            lock (_pool)
            {
                if (_pool.TryGetValue(type, out list))
                {
                    list.Clear();
                    _pool.Remove(type);
                }
            }
        }

        public static void Clear()
        {
            IList<Type> list = new List<Type>(_pool.Keys);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                //将池内容器的内容清空后，池容器也要Clear()
                _pool[list[i]].Clear();
            }
            _pool.Clear();
        }
    }
}
