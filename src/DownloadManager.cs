/*
 * Downloads URLs one at a time on a background thread into the local cache folder. Each URL
 * reports success through its own callback and progress through its own DownloadData. Download
 * queues a URL under _locker. The worker loop started by Init dequeues it and starts an
 * asynchronous WebClient transfer. The WebClient events then update the data and fire the callback
 * for the URL held in _currDownloadFile, and Dispose stops the loop.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System;
using System.Net;
using System.Diagnostics;

public class DownloadManager
{
    private static DownloadManager _instance = new DownloadManager();
    public static DownloadManager instance { get { return _instance; } }
    private Thread _thread;
    private Stopwatch _sw = new Stopwatch();
    private readonly object _locker = new object();
    private Queue<string> _queue = new Queue<string>();
    private bool _isAlive;
    /// <summary>
    /// 当前下载文件名
    /// </summary>
    private string _currDownloadFile = string.Empty;

    private IDictionary<string, Action<bool>> _callbacks = new Dictionary<string, Action<bool>>();
    /// <summary>
    /// 下载信息
    /// </summary>
    public class DownloadData
    {
        public long bytesReceived;
        public long totalBytesToReceive;
        public int progressPercentage;
    }
    private IDictionary<string, DownloadData> _downloadDatas = new Dictionary<string, DownloadData>();

    /// <summary>
    /// The static initializer runs this while _instance is still null, so only later constructions
    /// log; they still return a separate object.
    /// </summary>
    public DownloadManager()
    {
        if (_instance != null)
        {
            UnityEngine.Debug.LogError("Please use instance to get DownloadManager");
            return;
        }
    }

    public void Init()
    {
        _isAlive = true;
        _thread = new Thread(_OnUpdate);
        _thread.Start();
    }

    /// <summary>
    /// 通过url下载文件
    /// </summary>
    public void Download(string url, Action<bool> callback)
    {
        // A URL whose callback is still pending is refused; the entry is removed only in
        // _DownloadFileCompleted.
        if (_callbacks.ContainsKey(url))
        {
            UnityEngine.Debug.LogError("Error: Please wait download complete !");
            return;
        }
        lock (_locker)
        {
            _callbacks.Add(url, callback);
            // A repeat download of the same URL gets a fresh DownloadData with zeroed counters.
            if (_downloadDatas.ContainsKey(url))
            {
                _downloadDatas[url] = new DownloadData();
            }
            else
            {
                _downloadDatas.Add(url, new DownloadData());
            }
            _queue.Enqueue(url);
        }

    }
    private void _OnUpdate()
    {
        while (_isAlive)
        {
            lock (_locker)
            {
                if (_queue.Count > 0)
                {
                    string path = _queue.Dequeue();
                    try
                    {
                        _OnDownloadFile(path);
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.LogError(e.Message);
                    }
                }
            }
            // The 1 ms sleep outside the lock lets Download take _locker between passes.
            Thread.Sleep(1);
        }
        _thread = null;
    }
    private void _OnDownloadFile(string url)
    {
        _currDownloadFile = url;
        using (WebClient webClient = new WebClient())
        {
            _sw.Start();
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(_ProgressChanged);
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(_DownloadFileCompleted);
            // DownloadFileAsync returns before the transfer ends. The file keeps the last segment
            // of the URL path, so a URL ending in "/a/b.zip" is saved as b.zip in the cache
            // folder.
            webClient.DownloadFileAsync(new Uri(url), AssetConst.localCacheURI + System.IO.Path.GetFileName(new Uri(url).LocalPath));
        }
    }

    private void _DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
    {
        _sw.Reset();
        if (_callbacks.ContainsKey(_currDownloadFile))
        {
            // Success means the transfer was neither cancelled nor failed; removing the callback
            // afterwards lets the same URL be queued again.
            _callbacks[_currDownloadFile](!e.Cancelled && e.Error == null);
            _callbacks.Remove(_currDownloadFile);
        }
    }

    private void _ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
        if (_downloadDatas.ContainsKey(_currDownloadFile))
        {
            _downloadDatas[_currDownloadFile].bytesReceived = e.BytesReceived;
            _downloadDatas[_currDownloadFile].totalBytesToReceive = e.TotalBytesToReceive;
            _downloadDatas[_currDownloadFile].progressPercentage = e.ProgressPercentage;
        }
    }

    public DownloadData GetDownloadData(string url)
    {
        // Returns the live object that progress events keep updating, or null for a URL never
        // passed to Download.
        if (_downloadDatas.ContainsKey(url))
        {
            return _downloadDatas[url];
        }
        return null;
    }
    public void Dispose()
    {
        // The worker sees this only at its next loop check, then clears _thread.
        _isAlive = false;
    }
}
