/*
 * Wraps SharpZipLib gzip streams to compress and decompress between files, byte arrays and
 * in-memory buffers. Each public overload opens a FileStream or MemoryStream pair and hands both
 * to one of the two private stream methods, which copy data through a BufferSize-byte buffer.
 * Compression always uses level CompressionLevel. The gzip data stores no size this code reads
 * back, so the byte-array decompressor needs the original length from the caller, such as the
 * value returned by Compress(inpath, outpath).
 */
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

//=============================================
//装 压缩模块 GZIP实现
//=============================================

public class GZIPHelper
{
    /// <summary>
    /// 压缩用缓冲大小
    /// </summary>
    public const int BufferSize = 4096;

    /// <summary>
    /// 压缩级别 
    /// </summary>
    public const int CompressionLevel = 9;


    #region 压缩 文件 到 文件
    /// <summary>
    /// 压缩文件
    /// </summary>
    /// <param name="inpath"></param>
    /// <param name="outpath"></param>
    public static long Compress(string inpath, string outpath)
    {
        long lenth = 0;
        using (FileStream infile = new FileStream(inpath, FileMode.Open))
        {
            // Length is taken before compression, so the return value is the uncompressed size: a
            // 10,000-byte input returns 10,000 whatever the gzip output size.
            lenth = infile.Length;
            // FileMode.Create truncates an existing outpath, so an earlier file there is replaced,
            // not appended to.
            using (FileStream outfile = new FileStream(outpath, FileMode.Create))
            {
                Compress(infile, outfile);
            }
        }
        return lenth;
    }

    /// <summary>
    /// 解提文件
    /// </summary>
    /// <param name="inpath"></param>
    /// <param name="outpath"></param>
    public static void DeCompress(string inpath, string outpath)
    {
        using (FileStream infile = new FileStream(inpath, FileMode.Open))
        {
            using (FileStream outfile = new FileStream(outpath, FileMode.Create))
            {
                DeCompress(infile, outfile);
            }
        }
    }

    #endregion

    #region 压缩 文件 到 Stream

    /// <summary>
    /// 压缩文件
    /// </summary>
    /// <param name="inputFS"></param>
    /// <param name="outputFS"></param>
    private static void Compress(Stream inputFS, Stream outputFS)
    {
        using (GZipOutputStream zipStream = new GZipOutputStream(outputFS))
        {
            zipStream.SetLevel(CompressionLevel);//跟进实际情况调整压缩级别（0-9）
            //循环写入压缩数据
            int currentIndex = BufferSize;
            byte[] buffer = new byte[currentIndex];
            // currentIndex serves both as the count asked for and the count returned; the loop
            // ends when Read returns 0 at end of input, and each write uses exactly the bytes just
            // read.
            while ((currentIndex = inputFS.Read(buffer, 0, currentIndex)) > 0)
            {
                zipStream.Write(buffer, 0, currentIndex);
            }
            zipStream.Flush();
        }
    }

    /// <summary>
    /// 解提文件
    /// </summary>
    /// <param name="inputFS"></param>
    /// <param name="outputFS"></param>
    private static void DeCompress(Stream inputFS, Stream outputFS)
    {

        using (GZipInputStream zipStream = new GZipInputStream(inputFS))
        {
            //循环写入解压数据
            int currentIndex = BufferSize;
            byte[] buffer = new byte[currentIndex];
            // Reads already-decompressed bytes from the gzip stream and copies them unchanged to
            // the output until the gzip stream returns 0.
            while ((currentIndex = zipStream.Read(buffer, 0, currentIndex)) > 0)
            {
                outputFS.Write(buffer, 0, currentIndex);
            }
            // The output stream belongs to the caller, so it is flushed here but closed by the
            // caller's using block.
            outputFS.Flush();
        }
    }

    #endregion

    #region 压缩/解压 字节数组

    /// <summary>
    /// 压缩字节数据
    /// </summary>
    /// <param name="inData"></param>
    /// <returns></returns>
    public static byte[] Compress(byte[] inData)
    {
        byte[] buffer = null;
        using (MemoryStream inMS = new MemoryStream(inData))
        {
            using (MemoryStream outMS = new MemoryStream())
            {
                Compress(inMS, outMS);
                // ToArray copies all bytes written to outMS, whatever its current position.
                buffer = outMS.ToArray();
            }
        }
        return buffer;
    }

    /// <summary>
    /// 解压字节数据
    /// </summary>
    /// <param name="inData"></param>
    /// <returns></returns>
    public static byte[] DeCompress(byte[] inData, int sourcesSize)
    {
        // The result is exactly sourcesSize bytes, and a MemoryStream built over an existing array
        // cannot grow, so the decompressed data must fit in sourcesSize; if it is shorter, the
        // tail stays zero, e.g. sourcesSize 100 with 80 decompressed bytes returns 100 bytes whose
        // last 20 are 0.
        byte[] buffer = new byte[sourcesSize];
        using (MemoryStream inMS = new MemoryStream(inData))
        {
            using (MemoryStream outMS = new MemoryStream(buffer))
            {
                DeCompress(inMS, outMS);
            }
        }
        return buffer;
    }

    #endregion

    #region 压缩文件 到 MemoryStream

    /// <summary>
    /// 压缩文件
    /// </summary>
    /// <param name="inpath"></param>
    public static byte[] Compress(string inpath)
    {
        byte[] buffer = null;
        using (FileStream infile = new FileStream(inpath, FileMode.Open))
        {
            // 1024 is only the starting capacity; the stream grows as the gzip output is written.
            using (MemoryStream outfile = new MemoryStream(1024))
            {
                Compress(infile, outfile);
                buffer = outfile.ToArray();
            }
        }
        return buffer;
    }

    /// <summary>
    /// 解提文件
    /// </summary>
    /// <param name="inData"></param>
    /// <param name="outpath"></param>
    public static void DeCompress(byte[] inData, string outpath)
    {
        using (MemoryStream inMS = new MemoryStream(inData))
        {
            // FileMode.Create replaces any existing file at outpath.
            using (FileStream outFS = new FileStream(outpath, FileMode.Create))
            {
                DeCompress(inMS, outFS);
            }
        }
    }

    #endregion
}
