/*
 * Wraps SharpZipLib to compress and decompress data between files, streams and byte arrays, and to
 * build or extract multi-file zip archives. The single-payload methods all route through the
 * private Compress(Stream, Stream) and DeCompress(Stream, Stream), which write one entry and read
 * back only the first entry, so their output is a zip archive, not a bare deflate stream.
 * ZipCompress packs files under names relative to a base directory, and ZipDecompress extracts an
 * archive while refusing entries that would land outside the target folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;

///<summary>
/// ZIP压缩和解压缩
///</summary>
public class ZIPHelper {
    /// <summary>
    /// Buffer size in bytes for the copy loops here.
    /// </summary>
    public const int BufferSize = 4096; // 4Kb
    /// <summary>
    /// Highest SharpZipLib level, used by the single-entry Compress methods; ZipCompress takes its
    /// level as a parameter instead.
    /// </summary>
    public const int CompressionLevel = 9;

    #region 文件压缩和解压缩

    /// <summary>
    /// 压缩文件(会覆盖目标文件)
    /// </summary>
    /// <param name="inpath">输入文件路径</param>
    /// <param name="outpath">输出文件路径</param>
    public static long Compress(string inpath, string outpath){
        long size = 0;
        // Returns the uncompressed input length, read before compressing; FileMode.Open throws if
        // inpath does not exist, and FileMode.Create truncates an existing outpath.
        using (FileStream inputFS = new FileStream(inpath, FileMode.Open)){
            size = inputFS.Length;
            using (FileStream outputFS = new FileStream(outpath, FileMode.Create)){
                Compress(inputFS, outputFS);
            }
               
        }
        return size;
    }

    /// <summary>
    /// 解压文件(会覆盖目标文件)
    /// </summary>
    /// <param name="inpath">输入文件路径</param>
    /// <param name="outpath">输出文件路径</param>
    public static void DeCompress(string inpath, string outpath){
        using (FileStream inputFS = new FileStream(inpath, FileMode.Open)){
            using (FileStream outputFS = new FileStream(outpath, FileMode.Create)){
                // Only the first entry of the archive is written to outpath.
                DeCompress(inputFS, outputFS);
            }
        }
    }

    /// <summary>
    /// 压缩指定文件流
    /// </summary>
    /// <param name="inputFS">需要压缩的文件流对像</param>
    /// <param name="outputFS">压缩后的文件流对像</param>
    private static void Compress(Stream inputFS, Stream outputFS)
    {
        using (ZipOutputStream gZipStream = new ZipOutputStream(outputFS))
        {
            gZipStream.SetLevel(CompressionLevel);
            int bufferSize = BufferSize;
            byte[] gzBuffer = new byte[bufferSize];
            // Every payload goes into one entry with a fixed name; DeCompress ignores the name and
            // reads whichever entry comes first.
            ZipEntry entry = new ZipEntry("___");
            gZipStream.PutNextEntry(entry);
            // Copies until Read returns 0; the using block's Dispose completes the archive.
            while ((bufferSize = inputFS.Read(gzBuffer, 0, bufferSize)) > 0)
                gZipStream.Write(gzBuffer, 0, bufferSize);
            gZipStream.Flush();
        }
    }
        

    /// <summary>
    /// 解压文件流
    /// </summary>
    /// <param name="inputFS"></param>
    /// <param name="outputFS"></param>
    private static void DeCompress(Stream inputFS, Stream outputFS)
    {
        using (ZipInputStream gZipStream = new ZipInputStream(inputFS))
        {
            int bufferSize = BufferSize;
            byte[] gzBuffer = new byte[bufferSize];
            // GetNextEntry positions the stream at the first entry's data; any later entries are
            // ignored.
            ZipEntry entry = gZipStream.GetNextEntry();
            while ((bufferSize = gZipStream.Read(gzBuffer, 0, bufferSize)) > 0)
                outputFS.Write(gzBuffer, 0, bufferSize);
            outputFS.Flush();
        }
            
    }
    #endregion



    #region 字节流

    /// <summary>
    /// 压缩Byte[]
    /// 把传入的Byte[]压缩后返回
    /// </summary>
    /// <param name="inData">被压缩的Byte[]</param>
    /// <returns></returns>
    public static byte[] Compress(byte[] inData)
    {
        byte[] outData = null;

        using (MemoryStream inputFS = new MemoryStream(inData))
        using (MemoryStream outputFS = new MemoryStream())
        {
            Compress(inputFS, outputFS);
            outData = outputFS.ToArray();
        }

        return outData;
    }

    /// <summary>
    /// 解压缩Byte[]
    /// 把传入的Byte[]解压缩成我们需要的Byte[]返回
    /// </summary>
    /// <param name="inData">被解压缩的Byte[]</param>
    /// <returns></returns>
    public static byte[] DeCompress(byte[] inData, int sourcesSize){
        // The output array is allocated from sourcesSize and wrapped in a non-expandable
        // MemoryStream: data longer than that makes Write throw NotSupportedException, and shorter
        // data leaves the tail zero. The size returned by Compress(inpath, outpath) is the value
        // that fits.
        byte[] outData = new byte[sourcesSize];
        using (MemoryStream inputFS = new MemoryStream(inData))
        using (MemoryStream outputFS = new MemoryStream(outData))
        {
            DeCompress(inputFS, outputFS);
        }
            

        return outData;
    }
    #endregion


    public static byte[] Compress(string inpath){
        byte[] outData = null;

        // Returns the zipped bytes without writing to disk; 1024 is only the starting capacity.
        using (FileStream inputFS = new FileStream(inpath, FileMode.Open))
        using (MemoryStream outputFS = new MemoryStream(1024))
        {
            Compress(inputFS, outputFS);
            outData = outputFS.ToArray();
        }

        return outData;
    }

    public static void DeCompress(byte[] inData, string outpath){
        using (MemoryStream inputFS = new MemoryStream(inData))
        using (FileStream outputFS = new FileStream(outpath, FileMode.Create))
        {
              DeCompress(inputFS, outputFS);
        }
    }

    #region Zip 压缩文件

    /// <summary>
    /// 压缩一个文件夹下（包括子文件夹）的匹配文件 到指定文件
    /// </summary>
    /// <param name="dir">需要压缩的路径</param>
    /// <param name="toFileName">压缩后的zip文件名（绝对路径）</param>
    /// <param name="searchPattern">匹配模式</param>
    /// <param name="CompressionLevel">1-9</param>
    public static void ZipCompress(string dir, string toFileName, string searchPattern, int CompressionLevel)
    {
        DirectoryInfo directoryInfo = new DirectoryInfo(dir);

        // SearchOption.AllDirectories takes matching files from every subfolder, e.g. '*.txt' at
        // any depth.
        FileInfo[] files = directoryInfo.GetFiles(searchPattern, SearchOption.AllDirectories);
            

        ZipCompress(dir, files, toFileName, CompressionLevel);
            
    }

    /// <summary>
    /// 压缩指定的一些文件
    /// </summary>
    /// <param name="dir"></param>
    /// <param name="files"></param>
    /// <param name="toFileName"></param>
    /// <param name="CompressionLevel"></param>
    public static void ZipCompress(string dir, FileInfo[] files, string toFileName, int CompressionLevel)
    {
        int size = BufferSize;
        byte[] buffer = new byte[BufferSize];

        ZipEntry entry = null;
        dir = dir.Replace('/', Path.DirectorySeparatorChar);

        using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(toFileName)))
        {
            zipStream.SetLevel(CompressionLevel);

            foreach (var file in files)
            {
                using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read))
                {
                    entry = new ZipEntry(file.FullName.Replace(dir, ""));

                    // The entry time is the earlier of creation and last-write time, so a copied
                    // file with a newer creation time keeps its older write time.
                    entry.DateTime = file.CreationTime > file.LastWriteTime ? file.LastWriteTime : file.CreationTime;
                    zipStream.PutNextEntry(entry);
                    size = BufferSize;
                    while ((size = stream.Read(buffer, 0, size)) > 0)
                        zipStream.Write(buffer, 0, size);
                }
            }
            // Finish writes the archive's central directory before the using block closes it.
            zipStream.Finish();
        }
    }
    #endregion

    #region Zip 解压文件

    public static void ZipDecompress(string zipFile, string targetPath)
    {
        if (!Directory.Exists(targetPath))
        {
            Directory.CreateDirectory(targetPath);
        }

        string tName = null;

        int size = BufferSize;
        byte[] buffer = new byte[BufferSize];

        ZipEntry entry = null;

        string targetFullPath = Path.GetFullPath(targetPath);

        using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(zipFile)))
        {
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                // targetPath is concatenated, not combined, so it needs a trailing separator:
                // 'out/' with 'ui/a.txt' gives 'out/ui/a.txt', while 'out' would give
                // 'outui/a.txt'.
                string path = targetPath + entry.Name;
                // A rooted entry name, or one whose full path resolves outside targetPath, stops
                // extraction with ZipException; files written before that entry remain.
                if (Path.IsPathRooted(entry.Name) || !IsInsideFolder(targetFullPath, Path.GetFullPath(path)))
                {
                    throw new ZipException("Zip entry is outside the target folder: " + entry.Name);
                }
                #region CreateDirectory
                // The parent folder is created for every entry, so directory entries need nothing
                // more and are skipped below.
                tName = Path.GetDirectoryName(path);
                if (!Directory.Exists(tName))
                {
                    Directory.CreateDirectory(tName);
                }
                #endregion
                if (entry.IsDirectory)
                {
                    continue;
                }
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    while (true)
                    {
                        // Read returns 0 at the end of the current entry, not of the archive, so
                        // each loop copies one file.
                        size = zipStream.Read(buffer, 0, buffer.Length);
                        if (size > 0)
                        {
                            stream.Write(buffer, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    stream.Flush();
                }
            }
        }
    }

    private static bool IsInsideFolder(string folderFullPath, string fullPath)
    {
        // Ordinal prefix test, then a scan for '..' segments: folder '/data/out' with
        // '/data/out/ui/a.txt' leaves '/ui/a.txt', which has no '..', so it counts as inside.
        if (!fullPath.StartsWith(folderFullPath, StringComparison.Ordinal))
        {
            return false;
        }
        string rest = fullPath.Substring(folderFullPath.Length);
        foreach (string part in rest.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar))
        {
            if (part == "..")
            {
                return false;
            }
        }
        return true;
    }
    #endregion
}
