using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SharpCompress.Compressors.LZMA;

namespace Core
{
    /// <summary>
    /// 文件与目录工具；LZMA 压缩为 LZMA SDK 的单文件格式：5 字节属性 + 8 字节原长度 + 数据
    /// </summary>
    public class FileTool
    {
        public static readonly Encoding utf8 = new UTF8Encoding(false);

        public static bool IsExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// subPath 为安卓包内 streamingAssets 下的相对路径，其他平台直接查文件
        /// </summary>
        public static bool IsExistFile(string path, string subPath = "")
        {
            return File.Exists(path);
        }

        public static bool DeleteFile(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            File.Delete(path);
            return true;
        }

        public static bool DeleteDirectory(string path, bool recursive = true)
        {
            if (!Directory.Exists(path))
            {
                return false;
            }
            Directory.Delete(path, recursive);
            return true;
        }

        public static bool IsAbsolutePath(string path)
        {
            return Path.IsPathRooted(path);
        }

        public static string[] GetAllFilePaths(string dir, string pattern = "*", SearchOption option = SearchOption.AllDirectories)
        {
            if (!Directory.Exists(dir))
            {
                return new string[0];
            }
            string[] files = Directory.GetFiles(dir, pattern, option);
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = files[i].Replace('\\', '/');
            }
            return files;
        }

        public static List<string> GetAllFilePaths(string[] dirs, string pattern = "*", SearchOption option = SearchOption.AllDirectories)
        {
            List<string> list = new List<string>();
            foreach (string dir in dirs)
            {
                list.AddRange(GetAllFilePaths(dir, pattern, option));
            }
            return list;
        }

        public static FileInfo GetFileInfo(string path)
        {
            return new FileInfo(path);
        }

        public static long GetFileSize(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        private static void CreateParent(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        public static bool WriteBytesToFile(string path, byte[] bytes, bool append = true)
        {
            CreateParent(path);
            using (FileStream fs = new FileStream(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
            return true;
        }

        public static DirectoryInfo CreateDirectory(string path)
        {
            return Directory.CreateDirectory(path);
        }

        public static byte[] ReadBytesFromFile(string path)
        {
            path = Util.LocalPath(path);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public static bool WriteAllText(string path, string text, Encoding encoding = null, bool append = false)
        {
            CreateParent(path);
            if (append)
            {
                File.AppendAllText(path, text, encoding ?? utf8);
            }
            else
            {
                File.WriteAllText(path, text, encoding ?? utf8);
            }
            return true;
        }

        public static string ReadAllText(string path, Encoding encoding = null)
        {
            return File.Exists(path) ? File.ReadAllText(path, encoding ?? utf8) : null;
        }

        /// <summary>
        /// 读取文本，路径可带 file:// 前缀，不存在返回空串；subPath 同 IsExistFile
        /// </summary>
        public static string GetFileContent(string path, string subPath = "")
        {
            path = Util.LocalPath(path);
            return File.Exists(path) ? File.ReadAllText(path, utf8) : "";
        }

        /// <summary>
        /// 复制文件，目标目录不存在时创建
        /// </summary>
        public static bool CopyFullPath(string src, string dst, bool overwrite = true)
        {
            if (!File.Exists(src))
            {
                return false;
            }
            CreateParent(dst);
            File.Copy(src, dst, overwrite);
            return true;
        }

        public static bool Copy(string src, string dst, bool overwrite = true)
        {
            if (!File.Exists(src) || (!overwrite && File.Exists(dst)))
            {
                return false;
            }
            File.Copy(src, dst, overwrite);
            return true;
        }

        public static bool Move(string src, string dst)
        {
            if (!File.Exists(src))
            {
                return false;
            }
            CreateParent(dst);
            DeleteFile(dst);
            File.Move(src, dst);
            return true;
        }

        /// <summary>
        /// 目录下扩展名为 oldExt 的文件改为 newExt
        /// </summary>
        public static void ReplaceExt(string dir, string oldExt, string newExt)
        {
            foreach (string file in GetAllFilePaths(dir, "*" + oldExt))
            {
                Move(file, file.Substring(0, file.Length - oldExt.Length) + newExt);
            }
        }

        public static void MoveFolderTo(string src, string dst)
        {
            CopyFolderTo(src, dst);
            Directory.Delete(src, true);
        }

        public static void CopyFolderTo(string src, string dst)
        {
            src = src.TrimEnd('/');
            foreach (string file in GetAllFilePaths(src))
            {
                CopyFullPath(file, dst.TrimEnd('/') + file.Substring(src.Length), true);
            }
        }

        /// <summary>
        /// 依次读出目录下每个文件的字节
        /// </summary>
        public static void ReadBytesByAllFiles(string dir, Action<byte[]> cb)
        {
            foreach (string file in GetAllFilePaths(dir))
            {
                cb(File.ReadAllBytes(file));
            }
        }

        public static void Compress(string inFile, string outFile, CodeProgress progress = null)
        {
            CreateParent(outFile);
            using (FileStream input = File.OpenRead(inFile))
            using (FileStream output = File.Create(outFile))
            {
                LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, output);
                output.Write(lzma.Properties, 0, lzma.Properties.Length);
                output.Write(BitConverter.GetBytes(input.Length), 0, 8);
                Pump(input, lzma, input.Length, progress);
                lzma.Dispose();
            }
        }

        public static void DeCompressedBytesAndSave(string inFile, string outFile, CodeProgress progress = null)
        {
            CreateParent(outFile);
            using (FileStream input = File.OpenRead(inFile))
            using (FileStream output = File.Create(outFile))
            {
                byte[] properties = new byte[5];
                byte[] size = new byte[8];
                input.Read(properties, 0, 5);
                input.Read(size, 0, 8);
                long outSize = BitConverter.ToInt64(size, 0);
                using (LzmaStream lzma = new LzmaStream(properties, input, -1, outSize))
                {
                    Pump(lzma, output, outSize, progress);
                }
            }
        }

        private static void Pump(Stream from, Stream to, long total, CodeProgress progress)
        {
            byte[] buffer = new byte[1 << 16];
            long done = 0;
            int n;
            while ((n = from.Read(buffer, 0, buffer.Length)) > 0)
            {
                to.Write(buffer, 0, n);
                done += n;
                if (progress != null)
                {
                    progress.SetProgressPercent(total, done);
                }
            }
        }
    }
}
