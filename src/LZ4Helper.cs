/*
 * Thin wrappers over LZ4Sharp's LZ4 class for files and byte arrays. Compression writes the raw
 * LZ4 output with no size header, and the file variant returns the original length so a caller can
 * pass it back as the known size when decompressing. A size of 0 selects LZ4.Decompress; any other
 * size preallocates exactly that many bytes and uses DecompressKnownSize.
 */
using LZ4Sharp;
using System.IO;

public class LZ4Helper
{
    /// <summary>
    /// 压缩文件
    /// </summary>
    /// <param name="inpath"></param>
    /// <param name="outpath"></param>
    public static int Compress(string inpath, string outpath)
    {
        byte[] input = File.ReadAllBytes(inpath);
        byte[] data = LZ4.Compress(input);
        File.WriteAllBytes(outpath, data);
        // Returns the uncompressed length, the value to pass later as deSize.
        return input.Length;
    }
    /// <summary>
    /// 解提文件
    /// </summary>
    /// <param name="inpath"></param>
    /// <param name="outpath"></param>
    public static void DeCompress(string inpath, string outpath, int deSize = 0)
    {
        byte[] bs = File.ReadAllBytes(inpath);
        byte[] data = null;
        if (deSize == 0)
        {
            data = LZ4.Decompress(bs);
        }
        else
        {
            data = new byte[deSize];
            LZ4.DecompressKnownSize(bs, data, deSize);
        }

        File.WriteAllBytes(outpath, data);
    }


    /// <summary>
    /// 压缩
    /// </summary>
    /// <param name="bs"></param>
    /// <returns></returns>
    public static byte[] Compress(byte[] bs)
    {
        return LZ4.Compress(bs);
    }

    /// <summary>
    /// 解压缩
    /// </summary>
    /// <param name="bs"></param>
    /// <returns></returns>
    public static byte[] DeCompress(byte[] bs,int decompressedSize)
    {
        byte[] data = null;
        if (decompressedSize == 0)
        {
            data = LZ4.Decompress(bs);
        }
        else
        {
            data = new byte[decompressedSize];
            LZ4.DecompressKnownSize(bs, data, decompressedSize);
        }

        return data;
    }
    /// <summary>
    /// Writes into a caller-owned buffer that must hold at least decompressedSize bytes; its shape
    /// fits the Action&lt;byte[], int, byte[]&gt; that PackFolder.Unpack takes as deCompressFunc,
    /// so Unpack can reuse one buffer for every entry.
    /// </summary>
    public static void DeCompress(byte[] bs, int decompressedSize, byte[] decompressedBuffer)
    {

        LZ4.DecompressKnownSize(bs, decompressedBuffer, decompressedSize);
    }
}
