/*
 * Downloads a file in a Unity coroutine and reports the result through a typed callback.
 * downloadNode owns one downloadUnityWebRequest: initRequest must be called before Start, which
 * returns that request's coroutine. Because InitDownloadAssets sets isWeb to false, Start writes
 * the response to disk through BRANOBEXDownloadHandler, which appends to a .temp file beside the
 * save path, so a rerun asks only for the missing bytes with a Range header. When the content is
 * complete, the temp file replaces the save file and is loaded as an AssetBundle for the callback;
 * an error closes the file and reports false, keeping the partial temp file.
 */
using asyncDownload;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace asyncDownload
{
    class downloadNode
    {
        /// <summary>
        /// 缓存节点
        /// </summary>
        public downloadNode _pre, _next;

        private string _fileName;

        /// <summary>
        /// 下载请求
        /// </summary>
        private downloadUnityWebRequest request;

        private List<downloadNode> list;
        public downloadNode(string fileName)
        {
            _fileName = fileName;
        }
        public string GetFile()
        {
            return this._fileName;
        }
        /// <summary>
        /// 获取文件地址
        /// </summary>
        /// <returns></returns>
        public string GetSavePath()
        {
            // null until initRequest has run.
            if (request != null)
            {
                return request.saveFile;
            }
            return null;
        }
        /// <summary>
        /// bufferSize is in kilobytes and wt in tenths of a second; T must accept what is passed,
        /// the AssetBundle on success and null on failure.
        /// </summary>
        public void initRequest<T>(string url, string savePath, System.Action<bool, T> onComplete, System.Action<float> onProgress = null, int bufferSize = 32, int wt = 3)
        {
            request = new downloadUnityWebRequest();
            request.InitDownloadAssets(url, savePath, onComplete, onProgress, bufferSize, wt);
        }

        internal IEnumerator Start(bool isText = false)
        {
            // initRequest must come first, or request is null here.
            return request.Start(isText);
        }
    }
    
    public class BRANOBEXDownloadHandler : DownloadHandlerScript
    {
        
        public event System.Action<bool, AssetBundle> eventComplete;
        private string m_SavePath;
        private string m_TempFilePath;
        public string fileName { get; private set; }
        public string dirPath { get; private set; }

        private System.IO.FileStream fs;
        // The request this handler writes for: the body of an error answer is not saved.
        public UnityWebRequest request;
        public long downloadedFileLen { get; private set; }
        public long totalFileLen { get; private set; }

        public BRANOBEXDownloadHandler()
        {

        }
        public BRANOBEXDownloadHandler(byte[] buffer, string savepath) : base(buffer)
        {
            // Backslashes become '/' so one LastIndexOf splits folder and name: "a\b\c.ab" gives
            // dirPath "a/b" and fileName "c.ab". A path with no separator makes Substring throw.
            m_SavePath = savepath.Replace('\\', '/');
            fileName = m_SavePath.Substring(m_SavePath.LastIndexOf('/') + 1);
            dirPath = m_SavePath.Substring(0, m_SavePath.LastIndexOf('/'));

            if (!System.IO.Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }
            m_TempFilePath = System.IO.Path.Combine(dirPath, fileName + ".temp");
            // Append keeps bytes from an earlier attempt, and downloadedFileLen starts at their
            // count, e.g. 4096, which Start turns into "Range: bytes=4096-".
            fs = new System.IO.FileStream(m_TempFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write);
            downloadedFileLen = fs.Length;
        }

        //该方法在下载数据的时候会被循环调用
        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            // An empty buffer, or the body of an error answer, closes the file and returns false,
            // which makes UnityWebRequest abort the transfer.
            if (data == null || data.Length < 1 || request.responseCode >= 400)
            {
                Debug.Log("LoggingDownloadHandler :: ReceiveData - received a null/empty buffer");
                Close();
                return false;
            }
            Debug.Log($"LoggingDownloadHandler :: ReceiveData - received {dataLength} bytes");
            // Only dataLength bytes are valid; the buffer can be larger.
            fs?.Write(data, 0, dataLength);
            downloadedFileLen += dataLength;
            return true;
        }

        protected override void CompleteContent()
        {
            Debug.Log("LoggingDownloadHandler :: CompleteContent - DOWNLOAD COMPLETE!");
            fs.Close();
            fs.Dispose();
            if (System.IO.File.Exists(m_TempFilePath))
            {
                // The finished temp file replaces any earlier save file.
                if (System.IO.File.Exists(m_SavePath))
                {
                    System.IO.File.Delete(m_SavePath);
                }
                System.IO.File.Move(m_TempFilePath, m_SavePath);
            }
            else
            {
                Debug.LogFormat("【下载失败】<color=red>下载文件{0}时失败</color>", fileName);
            }
            // eventComplete always reports true here; AssetBundle.LoadFromFile gives null when the
            // file cannot be loaded.
            AssetBundle asset = AssetBundle.LoadFromFile(m_SavePath);
            eventComplete?.Invoke(true, asset);
        }

        // Closes the temp file when the transfer fails; the bytes saved so far stay for a resume.
        public void Close()
        {
            fs?.Close();
            fs?.Dispose();
        }

        protected override float GetProgress()
        {
            // Example: 4096 bytes already on disk and a content length of 6000 give a total of
            // 10096; after 2000 more bytes, progress is 6096 / 10096, about 0.60.
            if (totalFileLen <= 0) return 0;
            return (float)downloadedFileLen / (float)totalFileLen;
        }

        protected override void ReceiveContentLength(int contentLength)
        {
            Debug.Log($"LoggingDownloadHandler :: ReceiveContentLength - length {contentLength}");
            // A zero length is taken as already finished, and the file is completed at once.
            if (contentLength == 0)
            {
                Debug.Log("【下载已经完成】");
                CompleteContent();
                return;
            }
            // A range response counts only the remaining bytes, so the bytes already on disk are
            // added.
            totalFileLen = contentLength + downloadedFileLen;
        }
    }



    /// <summary>
    /// 下载适配器
    /// </summary>
    class downloadUnityWebRequest
    {
        /// <summary>
        /// Seconds, as UnityWebRequest.timeout expects; 5 is used whatever wt is.
        /// </summary>
        int _timeout = 5;
        WaitForSeconds _wfs;
        string url;
        public string saveFile { get; private set; }
        public System.Action<bool, object> _onComplete { get; private set; }

        public System.Action<float> _onProgress { get; private set; }

        int _bufferSize = 512;
        bool isWeb;


        /// <summary>
        /// 下载构造函数
        /// </summary>
        /// <param name="url">连接</param>
        /// <param name="savePath">保存地址</param>
        /// <param name="onComplete">完成回调,</param>
        /// <param name="onProgress">进度回调type类型</param>
        /// <param name="bufferSize">chuck buffersize kb</param>
        /// <param name="wt">期待的超时时间</param>
        public void InitDownloadAssets<T>(string url, string savePath, System.Action<bool, T> onComplete, System.Action<float> onProgress = null,
            int bufferSize = 32, int wt = 3)
        {
            this.url = url;
            saveFile = savePath.Replace('\\', '/');
            // Wraps the typed callback so the handler's Action<bool, AssetBundle> event and the
            // failure calls can share it; a null argument cast to a value-type T would throw.
            _onComplete = (b, t) =>
            {
                onComplete(b, (T)t);
            };
            _onProgress = onProgress;
            // Kilobytes to bytes: 32 becomes 32768.
            _bufferSize = bufferSize * 1024;
            _wfs = new WaitForSeconds(wt / 10f);
            isWeb = false;
        }
        public IEnumerator Start(bool isText = false)
        {
            Logger.Log("Start unitywebRequest url" + url);
            // The using block disposes the request when the coroutine ends, also after yield
            // break.
            using (UnityWebRequest www = UnityWebRequest.Get(url))
            {

                www.timeout = _timeout;

                if (isWeb)
                {
                    www.SendWebRequest();
                    while (!www.isDone)
                    {
                        if (www.isNetworkError || www.isHttpError)
                        {
                            _onComplete(false, null);
                            yield break;
                        }
                        _onProgress?.Invoke(www.downloadProgress);
                        // Yielding 1 waits one frame in a Unity coroutine.
                        yield return 1;
                    }
                    if (www.isNetworkError || www.isHttpError)
                    {
                        _onComplete(false, null);
                    }
                    else
                    {
                        byte[] data = www.downloadHandler.data;
                        try
                        {
                            if (isText)
                            {
                                _onComplete(true, www.downloadHandler.text);
                            }
                            else
                            {
                                AssetBundle asset = AssetBundle.LoadFromMemory(data);
                                _onComplete(true, asset);
                            }
                        }
                        catch (System.Exception)
                        {
                            Logger.Log("downloadUnityWebRequest AssetBundle in memory:" + www.url);
                            _onComplete(false, null);
                        }
                    }
                }
                else
                {
                    BRANOBEXDownloadHandler dh = new BRANOBEXDownloadHandler(new byte[_bufferSize], saveFile);
                    // On success the handler's CompleteContent reports through _onComplete; this
                    // loop only reports failures.
                    dh.eventComplete += _onComplete;
                    // The handler reads responseCode from this request to refuse an error answer's
                    // body.
                    dh.request = www;
                    if (dh.downloadedFileLen > 0)
                    {
                        www.SetRequestHeader("Range", "bytes=" + dh.downloadedFileLen + "-");
                    }

                    // The handler must be set before SendWebRequest.
                    www.downloadHandler = dh;
                    //发送请求,异步发送方法
                    www.SendWebRequest();
                    while (!www.isDone)
                    {
                        // A failure while running closes the temp file, reports false once and
                        // ends; the partial file stays for the next attempt.
                        if (www.isNetworkError || www.isHttpError)
                        {
                            dh.Close();
                            _onComplete(false, null);
                            yield break;
                        }
                        _onProgress?.Invoke(www.downloadProgress);
                        yield return 1;
                    }
                    // An error in the frame the request finished, or an error answer the handler
                    // refused, fails the download too.
                    if (www.result != UnityWebRequest.Result.Success)
                    {
                        dh.Close();
                        _onComplete(false, null);
                    }
                }

            }
        }
    }
}
