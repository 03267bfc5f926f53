using System.Collections.Generic;

namespace Core.Net
{
    /// <summary>
    /// Keeps one array per length and hands it out again on the next Alloc of that length, so the
    /// caller must be done with it by then.
    /// </summary>
    public class ArrayPoolFixLength<T>
    {
        private Dictionary<int, T[]> _arrays = new Dictionary<int, T[]>();

        public T[] Alloc(int len)
        {
            T[] array;
            if (!_arrays.TryGetValue(len, out array))
            {
                array = new T[len];
                _arrays.Add(len, array);
            }
            return array;
        }
    }
}
