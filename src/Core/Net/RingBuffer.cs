using System;

namespace Core.Net
{
    /// <summary>
    /// Circular byte queue: bytes are written at the back, read from the front and then dropped
    /// with clear.
    /// </summary>
    public class RingBuffer
    {
        private byte[] _buffer = new byte[1024 * 64];
        private int _head;
        private int _count;

        public bool canWrite(int len)
        {
            return len <= _buffer.Length - _count;
        }

        public void writeBuffer(byte[] src, int offset, int len)
        {
            if (!canWrite(len))
            {
                throw new InvalidOperationException("RingBuffer full");
            }
            int tail = (_head + _count) % _buffer.Length;
            int first = Math.Min(len, _buffer.Length - tail);
            Buffer.BlockCopy(src, offset, _buffer, tail, first);
            Buffer.BlockCopy(src, offset + first, _buffer, 0, len - first);
            _count += len;
        }

        /// <summary>Copies len bytes from the front into dst without removing them.</summary>
        public void readBuffer(byte[] dst, int offset, int len)
        {
            if (len > _count)
            {
                throw new InvalidOperationException("RingBuffer holds fewer bytes");
            }
            int first = Math.Min(len, _buffer.Length - _head);
            Buffer.BlockCopy(_buffer, _head, dst, offset, first);
            Buffer.BlockCopy(_buffer, 0, dst, offset + first, len - first);
        }

        /// <summary>Drops len bytes from the front.</summary>
        public void clear(int len)
        {
            len = Math.Min(len, _count);
            _head = (_head + len) % _buffer.Length;
            _count -= len;
        }
    }
}
