/*
 * Downloads a URL into a file and resumes from the file's current length with an HTTP range
 * request. LoadAssets stores the target and calls FPointDown, which opens the file, sends the
 * request and checks the response. After that, each Step call reads one buffer into the file and
 * reports progress, either in ThreadRun's loop or when called directly. Err records failures, and
 * Step reports them only after a delay counted in calls, then passes false to the completion
 * callback. Pause closes everything and reopens the download on resume, and Clear resets the
 * object for reuse and ends the ThreadRun loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Security.Cryptography.X509Certificates;


namespace Core
{
    /// <summary>
    /// 支持断点续传的文件下载
    /// </summary>
    public class WebLoader : IClear
    {
        public string error
        {
            get;
            private set;
        }

        public bool isDone
        {
            get;
            private set;
        }

        /// <summary>
        /// Total expected bytes, including what was already on disk when the request was made.
        /// FPointDown rejects a negative content length.
        /// </summary>
        public long countLength
        {
            get;
            private set;
        }

        /// <summary>
        /// Length of the file on disk after the latest write, so it includes bytes from earlier
        /// runs.
        /// </summary>
        public long currentLength
        {
            get;
            private set;
        }

        private static bool _inited = false;
        private HttpWebRequest _request;
        private HttpWebResponse _response;
        private Stream _responesStream;
        private FileStream _fileStream;
        private Action<bool> _onComplete;
        private byte[] _bufferBytes;
        private int _bufferSize;
        /// <summary>
        /// Number of Step calls an error waits before it is reported; LoadAssets overwrites this
        /// default.
        /// </summary>
        private int _loadGap = 10;
        private int _errorDelay = 0;

        public Action<int, int> OnUpdateProcess;
        public Action<string> OnUpdateError;

        /// <summary>
        /// Process-wide: sets the default connection limit, raised to at least 1, and installs a
        /// global certificate callback.
        /// </summary>
        public static void InitWebRequest(int limitConnection)
        {
            if (limitConnection < 1)
            {
                limitConnection = 1;
            }
            if (ServicePointManager.DefaultConnectionLimit != limitConnection)
            {
                ServicePointManager.DefaultConnectionLimit = limitConnection;
            }
            _inited = true;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(TrustCertificate);
        }

        private static bool TrustCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Milliseconds, used for both the request timeout and the read/write timeout.
        /// </summary>
        public int timeout = 10000;
        public int readSleep = 300;

        public void LoadAssets(string url, string savePath, Action<bool> onComplete, int bufferSize = 1024, int loadGap = 30, int sleep = 300)
        {
            if (!_inited)
            {
                InitWebRequest(5);
            }

            uri = url;
            saveFile = savePath;
            _onComplete = onComplete;
            _loadGap = loadGap;
            // bufferSize is in KiB: the default 1024 gives a 1,048,576-byte buffer, filled by at
            // most one Read per Step.
            _bufferSize = bufferSize * 1024;
            readSleep = sleep;
            FPointDown();
        }

        private void FPointDown()
        {
            loading = true;
            isDone = false;
            error = null;
            currentLength = 0;

            long alreadyDownLen = 0;
            if (File.Exists(saveFile))
            {
                // OpenWrite positions the stream at 0, and the existing length becomes the resume
                // offset.
                _fileStream = File.OpenWrite(saveFile);
                alreadyDownLen = _fileStream.Length;
            }
            else
            {
                string dir = Path.GetDirectoryName(saveFile);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                _fileStream = new FileStream(saveFile, FileMode.OpenOrCreate);
            }

            try
            {
                _request = (HttpWebRequest)WebRequest.Create(uri);
                _request.Timeout = timeout;
                _request.Proxy = null;
                _request.ReadWriteTimeout = timeout;//写入读取都有超时设置
                _request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
            }
            catch (Exception ex)
            {
                Close();
                Err("--create--", ex);
                return;
            }

            try
            {
                if (alreadyDownLen > 0)
                {
                    _request.AddRange(alreadyDownLen);
                }
                _response = (HttpWebResponse)_request.GetResponse();
            }
            catch (WebException ex)
            {
                // A canceled request is taken to mean the file is already complete. The callback
                // is told success and loading ends at once.
                if (ex.Status == WebExceptionStatus.RequestCanceled)
                {
                    Logger.LogWarning(string.Format("load completed:uri={0},fileLen={1}", uri, alreadyDownLen));
                    isDone = true;
                    Close();
                    if (_onComplete != null)
                    {
                        _onComplete(true);
                    }
                    loading = false;
                }
                else
                {
                    Close();
                    Err("--" + ex.Status.ToString() + "--", ex, true);
                }
                return;
            }
            catch (Exception ex)
            {
                Close();
                Err("--GetResponse--", ex);
                return;
            }

            try
            {
                countLength = _response.ContentLength;
                // On a resume, any status other than 206 or 200, or an unknown length, deletes the
                // partial file and fails, so the next attempt starts over.
                if ((alreadyDownLen > 0 && (int)_response.StatusCode != 206 && (int)_response.StatusCode != 200) || countLength < 0)
                {
                    if (File.Exists(saveFile))
                    {
                        File.Delete(saveFile);
                    }
                    Close();
                    Err("--ContentLength=" + countLength + ",fileLen=" + alreadyDownLen, null, true);
                    return;
                }

                // A 200 on a resume means the server ignored the range and is sending the whole
                // file, so the partial data is dropped.
                if (alreadyDownLen > 0 && (int)_response.StatusCode == 200)
                {
                    _fileStream.SetLength(0);
                    alreadyDownLen = 0;
                }

                _responesStream = _response.GetResponseStream();
                // Seeking from the current position 0 moves to the end of the kept data, so new
                // bytes are appended.
                _fileStream.Seek(alreadyDownLen, SeekOrigin.Current);
            }
            catch (Exception ex)
            {
                Close();
                Err("--GetResponseStream--", ex, true);
                return;
            }
            // A 206 reports only the remaining bytes. Example: 400 bytes on disk and a
            // ContentLength of 600 give countLength 1000.
            countLength += alreadyDownLen;
            _bufferBytes = new byte[_bufferSize];
        }

        private object lockObj = new object();

        //线程调用
        public void ThreadRun()
        {
            // Clear sets uri to null, which ends this loop. lockObj keeps each Step here from
            // overlapping Clear or Pause.
            while (uri != null)
            {
                lock (lockObj)
                {
                    Step();
                }
                Thread.Sleep(readSleep);
            }
        }

        //主线程调用
        public void Step()
        {
            if (!loading)
            {
                return;
            }
            if (error != null)
            {
                // The post-increment compares the old value. With _loadGap 30 the error is
                // reported on the 31st call, about 9.3 s at the default 300 ms sleep.
                if (_errorDelay++ == _loadGap)
                {
                    _errorDelay = 0;
                    if (OnUpdateError != null)
                    {
                        OnUpdateError(error);
                    }
                    Close();
                    if (_onComplete != null)
                    {
                        error = null;
                        loading = false;
                        _onComplete(false);
                    }
                }

                return;
            }
            // Reached when Read saw currentLength reach countLength on the previous call. Err also
            // sets isDone, but the error branch above runs first.
            if (isDone)
            {
                Close();
                loading = false;
                if (_onComplete != null)
                {
                    _onComplete(true);
                }
                return;
            }
            Read();
        }

        private void Read()
        {
            int count = 0;
            if (currentLength < countLength)
            {
                try
                {
                    count = _responesStream.Read(_bufferBytes, 0, _bufferSize);
                }
                catch (Exception ex)
                {
                    Close();
                    Err("--read--", ex);
                    return;
                }
                if (count > 0)
                {
                    try
                    {
                        _fileStream.Write(_bufferBytes, 0, count);
                    }
                    catch (Exception ex)
                    {
                        Close();
                        Err("--write--", ex);
                        return;
                    }
                }
                else
                {
                    // Reading zero bytes before countLength is reached counts as a failure. With
                    // no exception, the error text is the tag "--read--".
                    Close();
                    Err("--read--", null);
                    return;
                }
                currentLength = _fileStream.Length;
                curLen = currentLength;
                countLen = countLength;

                // Progress is passed as ints, so past int.MaxValue both values are sent in MiB.
                // Example: 3,221,225,472 bytes becomes 3072.
                if (countLen > int.MaxValue)
                {
                    curLen /= 1048576;
                    countLen /= 1048576;
                }
                if (OnUpdateProcess != null)
                {
                    OnUpdateProcess((int)curLen, (int)countLen);
                }
            }
            else
            {
                isDone = true;
            }
        }

        private void Err(string str, Exception e, bool report = false)
        {
            error = e != null ? e.Message : str;
            isDone = true;
        }

        /// <summary>
        /// Closes the file, response stream, response and request in that order. An exception is
        /// logged and the fields are still nulled, so Close can be called again.
        /// </summary>
        private void Close()
        {
            try
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                }
                if (_responesStream != null)
                {
                    _responesStream.Close();
                }
                if (_response != null)
                {
                    _response.Close();
                }
                if (_request != null)
                {
                    _request.Abort();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(string.Format("WebLoader.Clear,msg={0}", ex.Message));
            }
            _request = null;
            _response = null;
            _responesStream = null;
            _fileStream = null;
        }

        private bool loading;
        string uri;
        string saveFile;
        private long curLen;
        private long countLen;

        /// <summary>
        /// Resets the loader for reuse through IClear. It closes any open request and drops the
        /// callbacks, so nothing is reported afterward.
        /// </summary>
        public void Clear()
        {
            lock (lockObj)
            {
                if (_request != null)
                {
                    Close();
                }
                _onComplete = null;
                _bufferBytes = null;
                OnUpdateProcess = null;
                OnUpdateError = null;
                loading = false;
                uri = null;
                error = null;
                saveFile = null;
            }
        }

        /// <summary>
        /// val true stops reading and closes the connection, and false reopens it through
        /// FPointDown, which resumes from the file's length. A call that matches the current state
        /// does nothing.
        /// </summary>
        public void Pause(bool val)
        {
            lock (lockObj)
            {
                if (loading == !val)
                {
                    return;
                }
                loading = !val;
                Close();
                if (!val)
                {
                    FPointDown();
                }
            }
        }
    }
}
