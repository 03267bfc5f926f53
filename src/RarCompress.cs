/*
 * Extracts an archive file entry by entry with SharpCompress's forward-only reader into an output
 * folder, reporting progress as compressed bytes passed against the archive file's length. Each
 * instance extracts only once: DeCompress sets isDone at the end and returns at once on later
 * calls. While a file is being written, its output path sits in the static curCompressFile, which
 * IsFileDeCompressing compares with a cache path so other code can tell whether a given .unity3d
 * file is still being extracted. Stop only sets a flag that the loop checks after each entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using SharpCompress.Common;
using SharpCompress.Readers;
using System.Threading;


public class RarCompress
{
    /// <summary>
    /// Length of the archive file, used as the progress total.
    /// </summary>
    public long maxSize;
    /// <summary>
    /// Running sum of entries' compressed sizes, reset to 0 at the start of DeCompress.
    /// </summary>
    public long curSize;
    public string curName;
    public string lastName;
    private Action<long, long> progresAction;
    private bool _isStop = false;
    public bool isDone = false;
    /// <summary>
    /// Static, so every instance shares it; null whenever no file is being written.
    /// </summary>
    public static string curCompressFile;
    public static bool IsFileDeCompressing(string file)
    {

        // The cache path is localCacheURI joined with file plus .unity3d and compared ordinally,
        // so it matches only when curCompressFile was built in exactly the same form; file ui/main
        // yields a path ending in ui/main.unity3d.
        if (curCompressFile != null && Path.Combine(AssetConst.localCacheURI, string.Format("{0}{1}", file, ".unity3d")).Equals(curCompressFile))
        {
            return true;
        }
        return false;

    }
    public void DeCompress(string upkfilepath, string outputpath, Action<long, long> progress, int sleep = 10, bool isOverWrite = true, List<string> filepaths = null)
    {
        if (isDone)
        {
            return;
        }
        // ExtractFullPath keeps each entry's folders under outputpath instead of flattening them.
        ExtractionOptions exOptions = new ExtractionOptions { ExtractFullPath = true };
        if (isOverWrite)
        {
            exOptions.Overwrite = true;
        }
        curSize = 0;
        _isStop = false;
        progresAction = progress;
        // The output root exists after this call even if the archive holds no files.
        Directory.CreateDirectory(outputpath);
        using (Stream steam = File.OpenRead(upkfilepath))
        {

            // LeaveStreamOpen leaves closing the file to the using block.
            IReader reader = ReaderFactory.Open(steam, new ReaderOptions { LeaveStreamOpen = true });
            maxSize = steam.Length;
            while (reader.MoveToNextEntry())
            {
                // Compressed sizes are added for every entry, directories included, before the
                // entry is extracted.
                curSize += reader.Entry.CompressedSize;
                if (!reader.Entry.IsDirectory)
                {

                    // Only file entries are checked and written; directory entries just add to
                    // progress.
                    if (!IsInsideFolder(outputpath, reader.Entry.Key))
                    {
                        throw new InvalidDataException("RarCompress:DeCompress() invalid entry name: " + reader.Entry.Key);
                    }
                    string dirpath = Path.GetDirectoryName(reader.Entry.Key);
                    string outdirpath = Path.Combine(outputpath, dirpath);
                    string filename = Path.GetFileName(reader.Entry.Key);
                    if (filepaths != null)
                    {
                        filepaths.Add(Path.Combine(dirpath, filename));
                    }
                    // Set just before the write and cleared right after, so IsFileDeCompressing
                    // returns true only during this entry's extraction.
                    curCompressFile = Path.Combine(outdirpath, filename);
                    reader.WriteEntryToDirectory(outputpath, exOptions);
                    curCompressFile = null;
                    if (sleep > 0)
                    {
                        Thread.Sleep(sleep);
                    }

                }

                if (progresAction != null)
                {
                    if (curSize > maxSize)
                    {
                        curSize = curSize - 1;
                    }
                    if (curSize < 0)
                    {
                        curSize = 0;
                    }
                    progresAction(curSize, maxSize);
                }
                // After Stop, the tracked file and the callback are cleared; the loop keeps
                // extracting the remaining entries, with no more progress reports and no closing
                // call.
                if (_isStop)
                {
                    curCompressFile = null;
                    progresAction = null;
                }

            }
            if (progresAction != null)
            {
                progresAction(maxSize, maxSize);
            }
            curCompressFile = null;
            progresAction = null;
            // The reader is disposed explicitly before the using block closes the file stream.
            reader.Dispose();
            reader = null;
        }
        // Set only after a complete pass, so an exception thrown mid-archive leaves the instance
        // able to run again.
        isDone = true;
    }
    public void Stop()
    {
        _isStop = true;
    }
    /// <summary>
    /// Same containment rule as PackFolder.IsInsideFolder: the name must resolve under folder with
    /// a trailing separator, compared without case.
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
    /// <summary>
    /// Handler shaped for SharpCompress's CompressedBytesRead event: it adds the event's byte count
    /// to curSize only when curName differs from lastName, then reports that raw count against
    /// maxSize.
    /// </summary>
    private void Reader_CompressedBytesRead(object sender, CompressedBytesReadEventArgs e)
    {
        if (!curName.Equals(lastName))
        {
            lastName = curName;
            curSize += (int)e.CompressedBytesRead;
        }
        Logger.Log("???多少？？？" + e.CurrentFilePartCompressedBytesRead.ToString() + "  ,  " + e.CompressedBytesRead.ToString());
        if (progresAction != null)
        {
            progresAction((int)e.CompressedBytesRead, maxSize);
        }
    }
}
