/*
 * Bundles a folder tree into one package file and restores it in four ways: two custom binary
 * layouts (Pack/Unpack with a byte-array compressor, Pack2/Unpack2 with a path-based compressor),
 * WinRAR-built RAR or zip archives made by an external process, and zip extraction through
 * System.IO.Compression. The custom layouts hold a bool compression flag, an int entry count, then
 * per file a length-prefixed relative name, an int data length, the data and, when compressed, an
 * int original length; the unpackers must read these fields in exactly that order. Every unpacker
 * checks each file entry's name for staying inside the output folder before writing it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Text;
using Random = System.Random;
using System.IO.Compression;

/// <summary>
/// 打包文件夹
/// </summary>
public class PackFolder
{
    #region Bundle Methods

    /// <summary>
    /// 打包文件夹
    /// </summary>
    /// <param name="folderpath">文件夹路径</param>
    /// <param name="upkfilepath">打包后的文件路径</param>
    /// <param name="excludes">排除打包的文件扩展名库</param>
    /// <param name="compressFunc">压缩方法</param>
    /// <returns>包长度</returns>
    public static int Pack(string folderpath, string upkfilepath, string[] excludes, Func<byte[], byte[]> compressFunc = null)
    {
        Print("PackFolder:Pack() folderpath={0},upkfilepath={1},excludes={2}", folderpath, upkfilepath, (excludes != null ? string.Join(",", excludes) : "null"));
        // Both paths use the platform separator from here on, so the prefix removed from each file
        // path below matches the form Directory.GetFiles returns.
        folderpath = folderpath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        upkfilepath = upkfilepath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        string dir = Path.GetDirectoryName(upkfilepath);

        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        //获取文件路径
        string[] files = Directory.GetFiles(folderpath, "*.*", SearchOption.AllDirectories);
        int count = files.Length;

        //排除文件类型
        if (excludes != null && excludes.Length > 0)
        {
            // Extensions are compared exactly as Path.GetExtension returns them, dot included and
            // case-sensitive, so excludes must hold entries like ".meta"; a file with no extension
            // has "" and is dropped only if excludes contains "".
            List<string> arr = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string file = files[i];
                string ext = Path.GetExtension(file);
                if (Array.IndexOf(excludes, ext) == -1)
                {
                    arr.Add(file);
                }
            }
            files = arr.ToArray();
            count = files.Length;
        }

        // When nothing is left to pack no package file is written and 0 is returned, though the
        // target directory may already have been created above.
        if (count == 0)
        {
            return 0;
        }

        #region 开始打包
        int sourcesSize = 0, filesSize = 0;
        // A non-null compressFunc compresses every entry; the flag is written first so Unpack
        // knows whether each entry carries a trailing original size.
        bool isCompress = compressFunc != null;

        using (FileStream fs = new FileStream(upkfilepath, FileMode.Create))
        {
            BinaryWriter bw = new BinaryWriter(fs);

            bw.Write(isCompress);//是否压缩
            bw.Write(count);//文件数
            for (int i = 0; i < count; i++)
            {
                string file = files[i];
                //文件信息
                string entryName = file.Replace(folderpath, "");

                bw.Write(entryName);
                //文件流
                byte[] bytes = File.ReadAllBytes(file);
                int sourceSize = bytes.Length;
                if (isCompress)
                {
                    bytes = compressFunc(bytes);
                }

                int fileSize = bytes.Length;

                // Length goes before the data and, for compressed packs, the original size goes
                // after it; Unpack reads the fields back in this order.
                bw.Write(fileSize);
                bw.Write(bytes);

                if (isCompress)
                {
                    bw.Write(sourceSize);
                }

                // Both totals are ints and only feed the log line below.
                filesSize += fileSize;
                sourcesSize += sourceSize;

                // Flushing after each entry pushes that file's bytes into the package before the
                // next file is read.
                fs.Flush();
                bw.Flush();
            }

            //pack size
            int upkSize = (int)fs.Length;
            //print message
            Print("PackFolder:Pack() sources size={0},files size={1},upk size={2},count={3}", sourcesSize, filesSize, upkSize, count);
            // Forces a collection once the package is complete, after all per-file arrays have
            // been dropped.
            GC.Collect();

            return upkSize;
        }
        #endregion
    }

    /// <summary>
    /// 解包文件
    /// </summary>
    /// <param name="upkfilepath">解包文件路径</param>
    /// <param name="outputpath">输出文件夹路径</param>
    /// <param name="progress">进度回调</param>
    /// <param name="deCompressFunc">解压方法</param>
    /// <param name="filepaths">解压文件保存路径</param>
    /// <param name="isOver">是否覆盖原文件</param>
    public static void Unpack(string upkfilepath, string outputpath, Action<long, long> progress, Action<byte[], int, byte[]> deCompressFunc, List<string> filepaths = null, bool isOver = true,bool sleep = false)
    {
        Print("PackFolder:Unpack() upkfilepath={0},outputpath={1},deCompressFunc={2}", upkfilepath, outputpath, deCompressFunc);

        // Normalized the same way as in Pack; the later Replace turns every backslash into '/'
        // anyway.
        outputpath = outputpath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        upkfilepath = upkfilepath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        //打开文件
        using (FileStream fs = File.OpenRead(upkfilepath))
        {
            //使用二进制读取器
            BinaryReader br = new BinaryReader(fs);
            string filename = null;
            int fileSize = 0;
            // One 5 MB output buffer is shared by all entries passed to deCompressFunc and is only
            // replaced when an entry's original size is larger.
            byte[] deCompressBuffer = new byte[5 * 1024 * 1024];
            int sourceSizes = 0;
            //文件长度
            long upkSize = fs.Length;
            const string format = "{0}{1}";
            //读取数据
            bool isCompress = br.ReadBoolean();
            int count = br.ReadInt32();
            // progressSize sums the data lengths of entries already handled, not their names or
            // length fields.
            long progressSize = 0L;
            for (int i = 0; i < count; i++)
            {
                //读取文件信息
                filename = br.ReadString();
                if (!IsInsideFolder(outputpath, filename.TrimStart('\\', '/')))
                {
                    throw new InvalidDataException("PackFolder:Unpack() invalid entry name: " + filename);
                }
                if (filepaths != null)
                {
                    // The name is added as stored, leading separator included, even if the file is
                    // skipped later because it exists.
                    filepaths.Add(filename);
                }

                fileSize = br.ReadInt32();
                //读取文件流
                int sourceSize = 0;
                // The data is read before the overwrite decision so the reader always ends at the
                // next field, whether or not this file is written.
                byte[] fileBuffer = br.ReadBytes(fileSize);

                //写入文件
                string filepath = string.Format(format, outputpath, filename);

                filepath = filepath.Replace(@"\", "/");


                string dir = Path.GetDirectoryName(filepath);

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                if (isCompress)
                {
                    // Read whenever the pack is compressed, even for a skipped file, to stay
                    // aligned with Pack's layout; for uncompressed packs sourceSize stays 0.
                    sourceSize = br.ReadInt32();
                }
                if (isOver || !File.Exists(filepath))
                {
                    if (isCompress && deCompressFunc != null)
                    {
                        // Grows with 512,000 bytes of headroom: sourceSize 6,000,000 gives a
                        // 6,512,000-byte buffer, which later entries up to that size reuse.
                        if (deCompressBuffer.Length < sourceSize)
                        {
                            deCompressBuffer = new byte[sourceSize + 512000];
                        }
                        // deCompressFunc must fill the first sourceSize bytes of the buffer; only
                        // those bytes are written, and any leftover data from earlier entries
                        // beyond them is ignored.
                        deCompressFunc(fileBuffer, sourceSize, deCompressBuffer);
                        using (FileStream outFs = new FileStream(filepath, FileMode.Create))
                        {
                            outFs.Write(deCompressBuffer, 0, sourceSize);
                        }
                    }
                    else
                    {
                        // Reached for uncompressed packs and also when a compressed pack is
                        // unpacked without deCompressFunc, in which case the compressed bytes are
                        // written unchanged.
                        File.WriteAllBytes(filepath, fileBuffer);
                    }

                }
                // Only compressed entries can reach this, since sourceSize stays 0 otherwise.
                if (sourceSize >= 5 * 1024 * 1024)
                {
                    fileBuffer = null;
                    GC.Collect();
                }


                //进度
                if (progress != null)
                {
                    // Reported before adding this entry, so the first call is (0, upkSize), and
                    // since progressSize leaves out headers it stays below upkSize until the
                    // closing call.
                    progress(progressSize, upkSize);
                }
                //消耗/叠加大小
                progressSize += fileSize;
                //叠加源文件大小
                sourceSizes += sourceSize;
                if (sleep)
                {
                    // With sleep set, each entry adds a 1 ms pause.
                    System.Threading.Thread.Sleep(1);
                }
            }
            //结束进度
            if (progress != null)
            {
                // The closing call always reports completion as (upkSize, upkSize).
                progress(upkSize, upkSize);
            }
            //print message
            Print("PackFolder:Unpack() upk size={0},extra size={1}", progressSize, sourceSizes);
            deCompressBuffer = null;
            GC.Collect();
        }
    }
    #endregion

    #region Bundle2 Methods

    /// <summary>
    /// 打包文件夹
    /// </summary>
    /// <param name="folderpath">文件夹路径</param>
    /// <param name="upkfilepath">压缩包保存路径</param>
    /// <param name="excludes">排除打包的文件扩展名库</param>
    /// <param name="compressFunc">压缩方法/不压缩则直接拷贝文件</param>
    /// <returns>包长度</returns>
    public static int Pack2(string folderpath, string upkfilepath, string[] excludes, Func<string, byte[]> compressFunc)
    {
        Print("PackFolder:Pack2() folderpath={0},upkfilepath={1},excludes={2}", folderpath, upkfilepath, (excludes != null ? string.Join(",", excludes) : "null"));
        folderpath = folderpath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        // No directory is created here, so the folder of upkfilepath must already exist before
        // FileMode.Create opens it.
        upkfilepath = upkfilepath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

        //获取文件路径
        string[] files = Directory.GetFiles(folderpath, "*.*", SearchOption.AllDirectories);
        int count = files.Length;

        //排除文件类型
        if (excludes != null && excludes.Length > 0)
        {
            List<string> arr = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string file = files[i];
                string ext = Path.GetExtension(file);
                if (Array.IndexOf(excludes, ext) == -1)
                {
                    arr.Add(file);
                }
            }
            files = arr.ToArray();
            count = files.Length;
        }

        if (count == 0)
        {
            return 0;
        }

        #region 开始打包
        int sourcesSize = 0, filesSize = 0;
        string filepath = null;

        // compressFunc gets the file path rather than its bytes and returns what to store; with
        // null, the raw file bytes are stored.
        bool isCompress = compressFunc != null;

        using (FileStream fs = new FileStream(upkfilepath, FileMode.Create))
        {
            BinaryWriter bw = new BinaryWriter(fs);

            bw.Write(isCompress);//是否压缩
            bw.Write(count);//文件数
            for (int i = 0; i < count; i++)
            {
                filepath = files[i];
                //文件信息
                string entryName = filepath.Replace(folderpath, "");

                // Entry names are formed as in Pack, with the folder prefix removed and the
                // leading separator kept.
                bw.Write(entryName);
                //文件流
                byte[] bytes = null;

                if (isCompress)
                {
                    bytes = compressFunc(filepath);
                }
                else
                {
                    bytes = File.ReadAllBytes(filepath);
                }
                int fileSize = bytes.Length;

                bw.Write(fileSize);
                bw.Write(bytes);
                if (isCompress)
                {
                    // Unpack2 reads the original size after the data, as Pack writes it.
                    bw.Write((int)new FileInfo(filepath).Length);
                }
                filesSize += fileSize;

                fs.Flush();
                bw.Flush();
            }

            //pack size
            int upkSize = (int)fs.Length;
            //print message
            Print("PackFolder:Pack2() sources size={0},files size={1},upk size={2},count={3}", sourcesSize, filesSize, upkSize, count);
            GC.Collect();

            return upkSize;
        }
        #endregion
    }

    /// <summary>
    /// 解包文件
    /// </summary>
    /// <param name="upkfilepath">解包文件路径</param>
    /// <param name="outputpath">输出文件夹路径</param>
    /// <param name="progress">进度回调</param>
    /// <param name="deCompressFunc">解压方法</param>
    /// <param name="filepaths">解压文件保存路径</param>
    /// <param name="isOver">是否覆盖原文件</param>
    public static void Unpack2(string upkfilepath, string outputpath, Action<long, long> progress, Action<byte[], string> deCompressFunc, List<string> filepaths = null, bool isOver = true)
    {
        Print("PackFolder:Unpack2() upkfilepath={0},outputpath={1},deCompressFunc={2}", upkfilepath, outputpath, deCompressFunc);

        outputpath = outputpath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        upkfilepath = upkfilepath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        //打开文件
        using (FileStream fs = File.OpenRead(upkfilepath))
        {
            //使用二进制读取器
            BinaryReader br = new BinaryReader(fs);
            string filename = null;
            int fileSize = 0;
            //文件长度
            int upkSize = (int)fs.Length;
            // Only added to for compressed packs, from the size stored after each entry's data.
            int sourceSizes = 0;
            //读取数据
            bool isCompress = br.ReadBoolean();
            int count = br.ReadInt32();
            long progressSize = 0L;
            for (int i = 0; i < count; i++)
            {
                //读取文件信息
                filename = br.ReadString();
                // Same containment check as Unpack, on the name with leading separators trimmed.
                if (!IsInsideFolder(outputpath, filename.TrimStart('\\', '/')))
                {
                    throw new InvalidDataException("PackFolder:Unpack2() invalid entry name: " + filename);
                }

                if (filepaths != null)
                {
                    filepaths.Add(filename);
                }

                fileSize = br.ReadInt32();
                //读取文件流
                byte[] fileBuffer = br.ReadBytes(fileSize);

                //写入文件

                string filepath = outputpath + filename;

                // Joined and converted to '/' the same way as in Unpack.
                filepath = filepath.Replace(@"\", "/");


                string dir = Path.GetDirectoryName(filepath);

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                int sourceSize = 0;

                if (isCompress)
                {
                    // Read for every entry of a compressed pack, skipped files included, so the
                    // next name is read from the right position.
                    sourceSize = br.ReadInt32();
                }

                if (isOver || !File.Exists(filepath))
                {
                    // Unlike Unpack, deCompressFunc is used whenever supplied, whatever the
                    // compression flag; it gets the stored bytes and the target path and must
                    // write the file itself.
                    if (deCompressFunc != null)
                    {
                        deCompressFunc(fileBuffer, filepath);
                    }
                    else
                    {
                        File.WriteAllBytes(filepath, fileBuffer);
                    }
                }

                // Strictly above 5 MB here, and the entry name and size are logged before the
                // collection.
                if (sourceSize > 5 * 1024 * 1024)
                {
                    fileBuffer = null;
                    Print("PackFolder:Unpack2() max file={0},extra size={1}", filename, sourceSize);
                    GC.Collect();
                }
                //进度
                if (progress != null)
                {
                    // Reported before this entry's size is added, as in Unpack.
                    progress(progressSize, upkSize);
                }
                //消耗/叠加大小
                progressSize += fileSize;
                //叠加源文件大小
                sourceSizes += sourceSize;

            }
            //结束进度
            if (progress != null)
            {
                progress(upkSize, upkSize);
            }
            //print message
            Print("PackFolder:Unpack2() upk size={0},extra size={1}", progressSize, sourceSizes);
            GC.Collect();
        }
    }
    #endregion

    #region WinRar Methods

    /// <summary>
    /// 用 WinRAR 打包文件夹
    /// </summary>
    /// <param name="folderpath">文件夹路径</param>
    /// <param name="upkfilepath">压缩包保存路径</param>
    /// <param name="excludes">排除打包的文件扩展名库</param>
    /// <returns>包长度</returns>
    public static int PackRAR(string folderpath, string upkfilepath, string[] excludes)
    {
        // Unlike Pack and Pack2, the separators in the paths are not normalized here.
        Print("PackFolder:PackRAR() folderpath:{0},upkfilepath={1}", folderpath, upkfilepath);
        //获取文件路径
        string[] files = Directory.GetFiles(folderpath, "*.*", SearchOption.AllDirectories);
        int count = files.Length;

        //排除文件类型
        if (excludes != null && excludes.Length > 0)
        {
            List<string> arr = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string file = files[i];
                string ext = Path.GetExtension(file);
                if (Array.IndexOf(excludes, ext) == -1)
                {
                    arr.Add(file);
                }
            }
            files = arr.ToArray();
            count = files.Length;
        }

        // files and excludes only decide whether anything is packed at all; the archive's contents
        // come from the top-level listing built below.
        if (count == 0)
        {
            return 0;
        }

        //WinRAR.exe
        string winRarPath = string.Empty;
        // WinRAR is looked for in a tool folder beside the project's data folder: with dataPath
        // D:/proj/Assets this gives D:/proj/tool/WinRAR/WinRAR/WinRAR.exe.
        string packPath = UnityEngine.Application.dataPath.Substring(0, UnityEngine.Application.dataPath.LastIndexOf("/")) + "/tool/WinRAR/WinRAR/WinRAR.exe";
        winRarPath = packPath;

        if (string.IsNullOrEmpty(winRarPath))
        {
            UnityEngine.Debug.LogError("PackFolder:PackRAR() Can not compress. WinRar not found! default install path:C:\\Program Files\\WinRAR\\WinRAR.exe");
            return 0;
        }

        StringBuilder sb = new StringBuilder();
        //遍历文件夹,将该文件夹下的所有文件和文件夹名组合成一个文件列表
        string[] fs = Directory.GetDirectories(folderpath);
        string[] ds = Directory.GetFiles(folderpath);

        for (int i = 0; i < fs.Length; i++)
        {
            if (sb.Length > 0)
            {
                sb.Append(" ");
            }
            sb.Append('"').Append(fs[i]).Append('"');
        }
        for (int i = 0; i < ds.Length; i++)
        {
            if (sb.Length > 0)
            {
                sb.Append(" ");
            }
            sb.Append('"').Append(ds[i]).Append('"');
        }

        DateTime dt = DateTime.Now;
        // The archive path comes first and the item list after it; -afrar makes WinRAR write RAR
        // format and -r recurses into the listed folders.
        System.Diagnostics.Process proc = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
        {
            FileName = winRarPath,
            Arguments = string.Format("a -afrar -ep1 -o+ -ibck -inul -y -mt10 -m3 -r -x -k -s \"{0}\" {1}", upkfilepath, sb),
            CreateNoWindow = true, //true 隐藏窗口
            RedirectStandardInput = true, //true 重定向输入
            RedirectStandardError = false, //true 重定向错误输出
            RedirectStandardOutput = true, //true 重定向输出
            UseShellExecute = false, //true 可以为外部执行程序 false 由自身执行
            ErrorDialog = false //true 显示错误信息
        });

        // Blocks the caller in half-second waits until WinRAR exits.
        while (!proc.HasExited)
        {
            proc.WaitForExit(500);
        }
        int upkSize = 0;
        if (File.Exists(upkfilepath))
        {
            // The size is found by reading the whole archive into memory; it stays 0 when WinRAR
            // produced no file.
            upkSize = File.ReadAllBytes(upkfilepath).Length;
            Logger.Log("PackFolder:PackRAR() Exists upkfilepath:" + upkfilepath);
        }
        else {
            Logger.Log("PackFolder:PackRAR() not Exists upkfilepath:" + upkfilepath);
        }


        Logger.Log(string.Format("PackFolder:PackRAR() Compress finished! use {0} sec. FilePath: {1} , FileSize :{2}", (DateTime.Now - dt).TotalSeconds, upkfilepath, upkSize));

        return upkSize;
    }

    /// <summary>
    /// 用 WinRAR 解包文件
    /// </summary>
    /// <param name="upkfilepath">解包文件路径</param>
    /// <param name="outputpath">输出文件夹路径</param>
    /// <param name="progress">进度回调</param>
    /// <param name="filepaths">解压文件保存路径</param>
    /// <param name="isOver">是否覆盖原文件</param>
    /// <param name="sleep">解压等待频率</param>
    public static void UnpackRAR(string upkfilepath, string outputpath, Action<long, long> progress, List<string> filepaths = null, bool isOver = true,int sleep = 10)
    {
        Print("PackFolder:UnpackRAR() upkfilepath={0},outputpath={1},isOver={2}", upkfilepath, outputpath, isOver);
        // Each call uses a fresh RarCompress, so that class's one-shot isDone guard does not block
        // repeated unpacks; sleep is in milliseconds, paused after each extracted file.
        new RarCompress().DeCompress(upkfilepath, outputpath, progress,sleep, isOver, filepaths);
    }
    #endregion

    /// <summary>
    /// Sends this class's log lines through Logger.Log after string.Format.
    /// </summary>
    private static void Print(string format, params object[] args)
    {
        Logger.Log(string.Format(format, args));
    }

    /// <summary>
    /// Resolves name against folder and checks that the result stays inside it. The root gets a
    /// trailing separator so a sibling like /out2/x is not taken as inside /out; GetFullPath
    /// collapses .. segments, so root /out/ with ../etc/x gives /etc/x and returns false. An
    /// absolute name replaces the root in Path.Combine and passes only if it lies under root. An
    /// empty folder means the current directory, and the prefix test ignores case.
    /// </summary>
    private static bool IsInsideFolder(string folder, string name)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(Path.Combine(root, name.Replace('\\', '/')));
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    #region Zip Methods

    /// <summary>
    /// 用Zip 打包文件夹
    /// </summary>
    /// <param name="folderpath">文件夹路径</param>
    /// <param name="upkfilepath">压缩包保存路径</param>
    /// <param name="excludes">排除打包的文件扩展名库</param>
    /// <returns>包长度</returns>
    public static int PackZip(string folderpath, string upkfilepath, string[] excludes)
    {
        //获取文件路径
        string[] files = Directory.GetFiles(folderpath, "*.*", SearchOption.AllDirectories);
        // Filtering only decides whether there is anything to pack, as in PackRAR.
        int count = files.Length;

        //排除文件类型
        if (excludes != null && excludes.Length > 0)
        {
            List<string> arr = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string file = files[i];
                string ext = Path.GetExtension(file);
                if (Array.IndexOf(excludes, ext) == -1)
                {
                    arr.Add(file);
                }
            }
            files = arr.ToArray();
            count = files.Length;
        }

        if (count == 0)
        {
            return 0;
        }

        //WinRAR.exe
        string winRarPath = string.Empty;
        // Same WinRAR location as PackRAR, found beside the project's data folder.
        string packPath = UnityEngine.Application.dataPath.Substring(0, UnityEngine.Application.dataPath.LastIndexOf("/")) + "/tool/WinRAR/WinRAR/WinRAR.exe";
        winRarPath = packPath;

        if (string.IsNullOrEmpty(winRarPath))
        {
            return 0;
        }

        StringBuilder sb = new StringBuilder();
        //遍历文件夹,将该文件夹下的所有文件和文件夹名组合成一个文件列表
        string[] fs = Directory.GetDirectories(folderpath);
        string[] ds = Directory.GetFiles(folderpath);

        for (int i = 0; i < fs.Length; i++)
        {
            if (sb.Length > 0)
            {
                sb.Append(" ");
            }
            sb.Append('"').Append(fs[i]).Append('"');
        }
        for (int i = 0; i < ds.Length; i++)
        {
            if (sb.Length > 0)
            {
                sb.Append(" ");
            }
            sb.Append('"').Append(ds[i]).Append('"');
        }

        DateTime dt = DateTime.Now;
        // Same command and item list as PackRAR except -afzip, which makes WinRAR write a zip
        // archive instead.
        System.Diagnostics.Process proc = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
        {
            FileName = winRarPath,
            Arguments = string.Format("a -afzip -ep1 -o+ -ibck -inul -y -mt10 -m3 -r -x -k -s \"{0}\" {1}", upkfilepath, sb),
            CreateNoWindow = true, //true 隐藏窗口
            RedirectStandardInput = true, //true 重定向输入
            RedirectStandardError = false, //true 重定向错误输出
            RedirectStandardOutput = true, //true 重定向输出
            UseShellExecute = false, //true 可以为外部执行程序 false 由自身执行
            ErrorDialog = false //true 显示错误信息
        });

        while (!proc.HasExited)
        {
            proc.WaitForExit(500);
        }
        int upkSize = 0;
        if (File.Exists(upkfilepath))
        {
            upkSize = File.ReadAllBytes(upkfilepath).Length;
        }
        else {
            Logger.Log("PackFolder:PackZip() not Exists upkfilepath:" + upkfilepath);
        }
       
        Logger.Log(string.Format("PackFolder:PackZip() Compress finished! use {0} sec. FilePath: {1} , FileSize :{2}", (DateTime.Now - dt).TotalSeconds, upkfilepath, upkSize));

        return upkSize;
    }

    /// <summary>
    /// 用 Zip 解包文件
    /// </summary>
    /// <param name="upkfilepath">解包文件路径</param>
    /// <param name="outputpath">输出文件夹路径</param>
    /// <param name="progress">进度回调</param>
    /// <param name="filepaths">解压文件保存路径</param>
    /// <param name="isOver">是否覆盖原文件</param>
    /// <param name="sleep">解压等待频率</param>
    public static void UnpackZip(string upkfilepath, string outputpath, Action<int,int> progress, List<string> filepaths = null, bool isOver = true, int sleep = 10)
    {
        // One 5 MB chunk buffer is shared by every entry.
        const int BufferSize = 5 * 1024 * 1024;
        byte[] buffer = new byte[BufferSize];
        int numRead;
        using (FileStream fileStream = File.OpenRead(upkfilepath))
        using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Read))
        {
            // The total is the sum of uncompressed entry lengths, so progress measures bytes
            // written out, not archive bytes read.
            long sum = archive.Entries.Sum(entry => entry.Length);
            long progressSum = 0;
            foreach (var entry in archive.Entries)
            {
                // Checked before anything is created for the entry; a rejected name throws and
                // leaves earlier entries extracted.
                if (!IsInsideFolder(outputpath, entry.FullName))
                {
                    throw new InvalidDataException("PackFolder:UnpackZip() invalid entry name: " + entry.FullName);
                }
                using (Stream entryStream = entry.Open())
                {
                    // Names ending in a separator are directory entries: the folder is created and
                    // the entry skipped, with the opened stream still disposed by the using block.
                    if (entry.FullName.EndsWith(@"\") || entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(Path.Combine(outputpath, entry.FullName));
                        continue;
                    }
                    string dirPath = Path.GetDirectoryName(entry.FullName);
                    string fileName = Path.GetFileName(entry.FullName);
                    string filePath = Path.Combine(dirPath, fileName);
                    // filepaths gets each relative path at most once; Contains scans the whole
                    // list for every entry.
                    if (filepaths != null && !string.IsNullOrEmpty(filePath) && !filepaths.Contains(filePath))
                    {
                        filepaths.Add(Path.Combine(dirPath, fileName));
                    }

                    string filepath = Path.Combine(outputpath, entry.FullName);
                    // An existing file is left untouched when isOver is false, and its bytes add
                    // nothing to progress.
                    if (File.Exists(filepath) && !isOver)
                    {
                        continue;
                    }
                    string parentDir = Path.GetDirectoryName(filepath);
                    if (!string.IsNullOrEmpty(parentDir))
                    {
                        Directory.CreateDirectory(parentDir);
                    }
                    using (FileStream destStream = File.Create(Path.Combine(outputpath, entry.FullName)))
                    {
                        while ((numRead = entryStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            destStream.Write(buffer, 0, numRead);
                            progressSum += numRead;
                            // progress is called after every chunk with no null check, so a caller
                            // must pass one, and both values are cast to int. The pause follows
                            // each chunk, not each entry: a 12 MB entry takes at least three reads
                            // and so at least three pauses.
                            progress((int)progressSum, (int)sum);
                            Thread.Sleep(sleep);
                        }
                    }
                }
            }
        }
    }
    #endregion
}
