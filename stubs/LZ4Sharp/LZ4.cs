// Stand-in for LZ4Sharp's static LZ4 class: raw LZ4 blocks, handed on to the served
// K4os.Compression.LZ4 package.
using System;
using K4os.Compression.LZ4;

namespace LZ4Sharp
{
    public static class LZ4
    {
        public static byte[] Compress(byte[] source)
        {
            byte[] target = new byte[LZ4Codec.MaximumOutputSize(source.Length)];
            int length = LZ4Codec.Encode(source, 0, source.Length, target, 0, target.Length);
            Array.Resize(ref target, length);
            return target;
        }

        /// <summary>The size is not known: the output buffer grows until the block fits.</summary>
        public static byte[] Decompress(byte[] source)
        {
            int size = Math.Max(64, source.Length * 4);
            while (true)
            {
                byte[] target = new byte[size];
                int length = LZ4Codec.Decode(source, 0, source.Length, target, 0, target.Length);
                if (length >= 0 && length < size)
                {
                    Array.Resize(ref target, length);
                    return target;
                }
                if (size > 1 << 30)
                {
                    throw new ArgumentException("LZ4 block is corrupt");
                }
                size *= 2;
            }
        }

        public static int DecompressKnownSize(byte[] source, byte[] target, int size)
        {
            int length = LZ4Codec.Decode(source, 0, source.Length, target, 0, size);
            if (length != size)
            {
                throw new ArgumentException("LZ4 block is corrupt");
            }
            return length;
        }
    }
}
