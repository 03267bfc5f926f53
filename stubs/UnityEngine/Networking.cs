// Stand-in for the Unity engine's UnityWebRequest family (UnityEngine.Networking) and WWWForm:
// http(s) requests really run over HttpClient on a background task, file:// URLs and absolute
// paths read the file. Data reaches the download handler as it arrives (a DownloadHandlerScript
// gets its callbacks on the main thread, as in Unity); the request ends on the main thread, at
// the start of a frame, where result and error are set and the operation turns done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly StringBuilder m_Body = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (m_Body.Length > 0)
            {
                m_Body.Append('&');
            }
            m_Body.Append(Networking.UnityWebRequest.Encode(fieldName, "%20")).Append('=').Append(Networking.UnityWebRequest.Encode(value, "%20"));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        public byte[] data { get { return Encoding.UTF8.GetBytes(m_Body.ToString()); } }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress = 0,
            Success = 1,
            ConnectionError = 2,
            ProtocolError = 3,
            DataProcessingError = 4
        }

        static readonly HttpClient s_Client = NewClient(null);

        readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        UnityWebRequestAsyncOperation m_Op;
        CancellationTokenSource m_Cts;
        bool m_Finished;
        volatile bool m_AbortRequested;
        volatile bool m_HandlerFailed;
        long m_ResponseCode;
        string m_Reason;
        long m_Downloaded;
        long m_ContentLength = -1;

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public CertificateHandler certificateHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool disposeCertificateHandlerOnDispose { get; set; } = true;
        public Result result { get; private set; }
        public string error { get; private set; }
        public long responseCode { get { return Interlocked.Read(ref m_ResponseCode); } }
        public ulong downloadedBytes { get { return (ulong)Interlocked.Read(ref m_Downloaded); } }
        public bool isDone { get { return m_Finished; } }

        [Obsolete("UnityWebRequest.isNetworkError is deprecated. Use (UnityWebRequest.result == UnityWebRequest.Result.ConnectionError) instead.")]
        public bool isNetworkError { get { return result == Result.ConnectionError; } }

        [Obsolete("UnityWebRequest.isHttpError is deprecated. Use (UnityWebRequest.result == UnityWebRequest.Result.ProtocolError) instead.")]
        public bool isHttpError { get { return result == Result.ProtocolError; } }

        public float downloadProgress
        {
            get
            {
                if (downloadHandler is DownloadHandlerScript)
                {
                    return downloadHandler.Progress();
                }
                if (m_Finished)
                {
                    return 1f;
                }
                long length = Interlocked.Read(ref m_ContentLength);
                return length > 0 ? Mathf.Clamp01((float)Interlocked.Read(ref m_Downloaded) / length) : 0f;
            }
        }

        public UnityWebRequest()
        {
        }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null);
        }

        /// <summary>As in Unity 2020-2021: the string is URL-escaped and sent as a form body.</summary>
        public static UnityWebRequest Post(string uri, string postData)
        {
            UploadHandlerRaw upload = null;
            if (!string.IsNullOrEmpty(postData))
            {
                upload = new UploadHandlerRaw(Encoding.UTF8.GetBytes(EscapeURL(postData)));
                upload.contentType = "application/x-www-form-urlencoded";
            }
            return new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), upload);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            byte[] data = formData.data;
            UnityWebRequest request = new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(data.Length == 0 ? null : data));
            foreach (KeyValuePair<string, string> header in formData.headers)
            {
                request.SetRequestHeader(header.Key, header.Value);
            }
            return request;
        }

        public static string EscapeURL(string s)
        {
            return Encode(s, "+");
        }

        /// <summary>Unity's URL encoding: UTF-8 bytes, reserved and non-printable ones as lower-case %xx.</summary>
        internal static string Encode(string s, string space)
        {
            if (s == null)
            {
                return null;
            }
            const string forbidden = "@&;:<>=?\"'/\\!#%+$,{}|^[]`";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                if (b == ' ')
                {
                    sb.Append(space);
                }
                else if (b < 32 || b > 126 || forbidden.IndexOf((char)b) >= 0)
                {
                    sb.Append('%').Append(b.ToString("x2"));
                }
                else
                {
                    sb.Append((char)b);
                }
            }
            return sb.ToString();
        }

        public void SetRequestHeader(string name, string value)
        {
            m_RequestHeaders[name] = value;
        }

        public string GetRequestHeader(string name)
        {
            string value;
            return m_RequestHeaders.TryGetValue(name, out value) ? value : null;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Op != null)
            {
                throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin request");
            }
            m_Op = new UnityWebRequestAsyncOperation();
            result = Result.InProgress;
            m_Cts = new CancellationTokenSource();
            if (timeout > 0)
            {
                m_Cts.CancelAfter(timeout * 1000);
            }
            Task.Run(Run);
            return m_Op;
        }

        public void Abort()
        {
            if (m_Op == null || m_Finished)
            {
                return;
            }
            m_AbortRequested = true;
            m_Cts.Cancel();
            if (PlayerLoop.IsMainThread)
            {
                Finish(Result.ConnectionError, "Request aborted", false);
            }
            else
            {
                PlayerLoop.Post(() => Finish(Result.ConnectionError, "Request aborted", false));
            }
        }

        public void Dispose()
        {
            Abort();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null)
            {
                downloadHandler.Dispose();
            }
            if (disposeUploadHandlerOnDispose && uploadHandler != null)
            {
                uploadHandler.Dispose();
            }
            if (disposeCertificateHandlerOnDispose && certificateHandler != null)
            {
                certificateHandler.Dispose();
            }
        }

        static HttpClient NewClient(CertificateHandler certificates)
        {
            SocketsHttpHandler handler = new SocketsHttpHandler();
            handler.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
            if (certificates != null)
            {
                handler.SslOptions.RemoteCertificateValidationCallback = (sender, cert, chain, errors) => cert != null && certificates.Validate(cert.GetRawCertData());
            }
            HttpClient client = new HttpClient(handler);
            client.Timeout = Timeout.InfiniteTimeSpan;
            return client;
        }

        /// <summary>The local file a file:// URL or an absolute path names, or null for a network URL.</summary>
        static string LocalPath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string path = url.Substring(7);
                if (path.Length > 2 && path[0] == '/' && path[2] == ':')
                {
                    path = path.Substring(1);
                }
                return File.Exists(path) ? path : Uri.UnescapeDataString(path);
            }
            return url.Contains("://") ? null : url;
        }

        async Task Run()
        {
            CancellationToken token = m_Cts.Token;
            try
            {
                string path = LocalPath(url);
                if (path != null)
                {
                    await ReadFile(path, token);
                    PlayerLoop.Post(() => Finish(Result.Success, null, true));
                    return;
                }
                HttpClient client = certificateHandler == null ? s_Client : NewClient(certificateHandler);
                try
                {
                    await RunHttp(client, token);
                }
                finally
                {
                    if (client != s_Client)
                    {
                        client.Dispose();
                    }
                }
                long code = responseCode;
                if (code >= 400)
                {
                    PlayerLoop.Post(() => Finish(Result.ProtocolError, "HTTP/1.1 " + code + " " + m_Reason, true));
                }
                else
                {
                    PlayerLoop.Post(() => Finish(Result.Success, null, true));
                }
            }
            catch (Exception e)
            {
                if (m_AbortRequested)
                {
                    return;
                }
                string message = ErrorText(e, token);
                Result kind = m_HandlerFailed ? Result.DataProcessingError : Result.ConnectionError;
                PlayerLoop.Post(() => Finish(kind, message, false));
            }
        }

        static string ErrorText(Exception e, CancellationToken token)
        {
            if (e is OperationCanceledException && token.IsCancellationRequested)
            {
                return "Request timeout";
            }
            HttpRequestException http = e as HttpRequestException;
            if (http != null && http.HttpRequestError == HttpRequestError.NameResolutionError)
            {
                return "Cannot resolve destination host";
            }
            if (http != null && http.HttpRequestError == HttpRequestError.SecureConnectionError)
            {
                return "Unable to complete SSL connection";
            }
            if ((e is IOException && !(e is FileNotFoundException) && !(e is DirectoryNotFoundException)) || (http != null && http.HttpRequestError == HttpRequestError.ResponseEnded))
            {
                return "Failed to receive data";
            }
            return "Cannot connect to destination host";
        }

        async Task ReadFile(string path, CancellationToken token)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Interlocked.Exchange(ref m_ResponseCode, 200);
                await Pump(fs, fs.Length, token);
            }
        }

        async Task RunHttp(HttpClient client, CancellationToken token)
        {
            using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), url))
            {
                byte[] body = uploadHandler != null ? uploadHandler.data : null;
                if (body != null)
                {
                    message.Content = new ByteArrayContent(body);
                    string type = GetRequestHeader("Content-Type") ?? uploadHandler.contentType ?? "application/octet-stream";
                    message.Content.Headers.TryAddWithoutValidation("Content-Type", type);
                }
                foreach (KeyValuePair<string, string> header in m_RequestHeaders)
                {
                    if (!header.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                    {
                        message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                    else if (message.Content != null && !header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
                using (HttpResponseMessage response = await client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    m_Reason = response.ReasonPhrase ?? "";
                    Interlocked.Exchange(ref m_ResponseCode, (long)response.StatusCode);
                    using (Stream stream = await response.Content.ReadAsStreamAsync(token))
                    {
                        await Pump(stream, response.Content.Headers.ContentLength ?? -1, token);
                    }
                }
            }
        }

        /// <summary>Hands the body to the download handler chunk by chunk (on the main thread for a script handler).</summary>
        async Task Pump(Stream stream, long length, CancellationToken token)
        {
            DownloadHandler handler = downloadHandler;
            bool onMain = handler is DownloadHandlerScript;
            Interlocked.Exchange(ref m_ContentLength, length);
            if (handler != null && length >= 0)
            {
                if (onMain)
                {
                    PlayerLoop.Post(() => { if (!m_Finished) handler.DeliverLength((ulong)length); });
                }
                else
                {
                    handler.DeliverLength((ulong)length);
                }
            }
            int size = handler != null && handler.m_ChunkSize > 0 ? handler.m_ChunkSize : 64 * 1024;
            while (true)
            {
                byte[] chunk = new byte[size];
                int n = await stream.ReadAsync(chunk, 0, size, token);
                if (n <= 0)
                {
                    return;
                }
                Interlocked.Add(ref m_Downloaded, n);
                if (handler == null)
                {
                    continue;
                }
                if (onMain)
                {
                    PlayerLoop.Post(() =>
                    {
                        if (!m_Finished && !m_HandlerFailed && !Deliver(handler, chunk, n))
                        {
                            m_HandlerFailed = true;
                            m_Cts.Cancel();
                        }
                    });
                }
                else if (!Deliver(handler, chunk, n))
                {
                    m_HandlerFailed = true;
                }
                if (m_HandlerFailed)
                {
                    throw new IOException("The download handler refused the data.");
                }
            }
        }

        static bool Deliver(DownloadHandler handler, byte[] chunk, int length)
        {
            try
            {
                return handler.Deliver(chunk, length);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
        }

        /// <summary>Ends the request on the main thread: the handler completes (or learns of the failure), then the operation turns done.</summary>
        void Finish(Result kind, string message, bool transferred)
        {
            if (m_Finished)
            {
                return;
            }
            if (m_HandlerFailed)
            {
                kind = Result.DataProcessingError;
                message = "Data Processing Error, see Download Handler error";
                transferred = false;
            }
            m_Finished = true;
            result = kind;
            error = message;
            if (downloadHandler != null)
            {
                try
                {
                    downloadHandler.End(transferred, kind == Result.DataProcessingError ? message : null);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            m_Op.SetDone();
        }
    }

    public class DownloadHandler : IDisposable
    {
        internal int m_ChunkSize;
        bool m_IsDone;

        public bool isDone { get { return m_IsDone; } }
        public string error { get; private set; }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }

        protected virtual byte[] GetData()
        {
            return null;
        }

        protected virtual string GetText()
        {
            byte[] bytes = GetData();
            return bytes == null ? null : new UTF8Encoding(false).GetString(bytes);
        }

        protected virtual bool ReceiveData(byte[] data, int dataLength)
        {
            return true;
        }

        protected virtual void ReceiveContentLengthHeader(ulong contentLength)
        {
            ReceiveContentLength((int)contentLength);
        }

        protected virtual void ReceiveContentLength(int contentLength)
        {
        }

        protected virtual void CompleteContent()
        {
        }

        protected virtual float GetProgress()
        {
            return 0f;
        }

        /// <summary>The request failed or was aborted before the body was complete.</summary>
        internal virtual void Failed()
        {
        }

        internal bool Deliver(byte[] chunk, int length) { return ReceiveData(chunk, length); }
        internal void DeliverLength(ulong length) { ReceiveContentLengthHeader(length); }
        internal float Progress() { return GetProgress(); }

        internal void End(bool transferred, string failure)
        {
            m_IsDone = true;
            error = failure;
            if (transferred)
            {
                CompleteContent();
            }
            else
            {
                Failed();
            }
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>Keeps the body in memory.</summary>
    public class DownloadHandlerBuffer : DownloadHandler
    {
        readonly MemoryStream m_Stream = new MemoryStream();

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            lock (m_Stream)
            {
                m_Stream.Write(data, 0, dataLength);
            }
            return true;
        }

        protected override byte[] GetData()
        {
            lock (m_Stream)
            {
                return m_Stream.ToArray();
            }
        }
    }

    /// <summary>Writes the body to a file as it arrives; the file is created, or overwritten, when the response starts.</summary>
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_Path;
        FileStream m_File;

        public bool removeFileOnAbort { get; set; }

        public DownloadHandlerFile(string path)
        {
            m_Path = path;
        }

        FileStream File()
        {
            if (m_File == null)
            {
                m_File = new FileStream(m_Path, FileMode.Create, FileAccess.Write);
            }
            return m_File;
        }

        protected override void ReceiveContentLengthHeader(ulong contentLength)
        {
            File();
        }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            File().Write(data, 0, dataLength);
            return true;
        }

        protected override void CompleteContent()
        {
            File().Dispose();
        }

        internal override void Failed()
        {
            Dispose();
            if (removeFileOnAbort && System.IO.File.Exists(m_Path))
            {
                System.IO.File.Delete(m_Path);
            }
        }

        public override void Dispose()
        {
            if (m_File != null)
            {
                m_File.Dispose();
            }
        }
    }

    /// <summary>Keeps the body and reads it as a PNG or JPG image into a texture once asked.</summary>
    public sealed class DownloadHandlerTexture : DownloadHandlerBuffer
    {
        readonly bool m_Readable;
        Texture2D m_Texture;

        public DownloadHandlerTexture()
        {
        }

        public DownloadHandlerTexture(bool readable)
        {
            m_Readable = readable;
        }

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null && isDone)
                {
                    Texture2D t = new Texture2D(2, 2);
                    byte[] bytes = GetData();
                    if (bytes != null && t.LoadImage(bytes, !m_Readable))
                    {
                        m_Texture = t;
                    }
                }
                return m_Texture;
            }
        }
    }

    /// <summary>Keeps the body and opens it as an AssetBundle the first time GetContent asks.</summary>
    public sealed class DownloadHandlerAssetBundle : DownloadHandlerBuffer
    {
        readonly uint m_Crc;
        AssetBundle m_Bundle;
        bool m_Opened;

        public DownloadHandlerAssetBundle(string url, uint crc)
        {
            m_Crc = crc;
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (!m_Opened && isDone && error == null)
                {
                    m_Opened = true;
                    m_Bundle = AssetBundle.LoadFromMemory(GetData(), m_Crc);
                }
                return m_Bundle;
            }
        }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            DownloadHandlerAssetBundle handler = www.downloadHandler as DownloadHandlerAssetBundle;
            return handler != null && www.result == UnityWebRequest.Result.Success ? handler.assetBundle : null;
        }
    }

    /// <summary>
    /// The base for handlers written in script: ReceiveData, ReceiveContentLengthHeader,
    /// CompleteContent are called on the main thread as the data arrives; with a preallocated
    /// buffer, chunks are no longer than it.
    /// </summary>
    public class DownloadHandlerScript : DownloadHandler
    {
        public DownloadHandlerScript()
        {
        }

        public DownloadHandlerScript(byte[] preallocatedBuffer)
        {
            m_ChunkSize = preallocatedBuffer.Length;
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_Data;

        public byte[] data { get { return m_Data; } }
        public string contentType { get; set; }

        public virtual void Dispose()
        {
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            m_Data = data;
        }
    }

    /// <summary>Decides on https server certificates when set on a request; the default refuses all.</summary>
    public class CertificateHandler : IDisposable
    {
        protected virtual bool ValidateCertificate(byte[] certificateData)
        {
            return false;
        }

        internal bool Validate(byte[] certificateData)
        {
            return ValidateCertificate(certificateData);
        }

        public void Dispose()
        {
        }
    }

    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri)
        {
            return GetAssetBundle(uri, 0u);
        }

        public static UnityWebRequest GetAssetBundle(string uri, uint crc)
        {
            return new UnityWebRequest(uri, "GET", new DownloadHandlerAssetBundle(uri, crc), null);
        }
    }
}
