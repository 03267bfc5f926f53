/*
 * Downloads asset bundles in the background, grouped by level, so content for levels a little
 * above the player's current level is fetched ahead of time. InitUgDownload parses a
 * level-to-bundle-list table and sets _init, after which Update calls DownloadAssetBundleAsync to
 * start requests. Update then polls the in-flight StealDownloadNode requests and retires them. The
 * download position (level index plus file index) is stored in PlayerPrefs so a later session
 * resumes where this one stopped. DownLoadAssetsBundle and IsExist serve single files on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using BELMETO;
using BELMETO.LitJson;
using Core.Utilities;
using UnityEngine;
using UnityEngine.Networking;

[DisallowMultipleComponent]
public class downloadMgr : MonoBehaviour
{
    public static string TMP_EXTENSION = ".tmp";
    public static string BUNDLE_EXTENSION = ".unity3d";
    public static string DOWNLOAD_LEVEL_KEY = "downloadLevelIndex";
    public static string DOWNLOAD_INDEX_KEY = "downloadIndex";
    
    #region Steal下载
    // Steal下载
    private bool _loopTag = true;
    
    private static string serverUrl;
    private static string localCacheURI;

    private bool _isWeb = false;

    
    void Start ()
    {
        // The static URLs are only set here, so DownLoadAssetsBundle builds wrong paths if it is
        // called before this component's Start has run.
        serverUrl = GameConfig.instance.platformData.webUrl + "/win/aysncres/";
        localCacheURI = AssetConst.localCacheURI;
        _isWeb = false;
	}

    void Update ()
    {
        // _nextDownloadTime only moves forward when the Steal allocation is used up, so until then
        // a scheduling pass can run every frame.
        if (_init && Time.unscaledTime > _nextDownloadTime)
        {
            DownloadAssetBundleAsync(GameConfig.instance.GetRoleLevel());
        }

        if (_stealDownloadLinkedList.Count == 0)
        {
            return;
        }

        var curNode = _stealDownloadLinkedList.First;
        while (curNode != null)
        {
            StealDownloadNode nowNode = curNode.Value;
            // The next node is taken before Step and Remove, so removing the current node does not
            // break the walk.
            var curNode_copy = curNode;
            curNode = curNode.Next;
            nowNode.Step();
            if (nowNode.isDone)
            {
                // These decrements balance the increments in StealDownloadNode.Start, so each
                // finished request returns its slot to the Steal allocation.
                StealDownloadNode.LoadPriorityInfo.LoadingCount--;
                Resourcer.loadCount--;
                if (nowNode.www != null)
                {
                    nowNode.www.Dispose();
                    nowNode.www = null;
                
                }
                _stealDownloadLinkedList.Remove(curNode_copy);
                // 每20个保存一次
                if (_curDownloadIndex % 20 == 0)
                {
                    PlayerPrefs.SetInt(DOWNLOAD_LEVEL_KEY, _curDownloadLevelIndex);
                    PlayerPrefs.SetInt(DOWNLOAD_INDEX_KEY, _curDownloadIndex);
                }
            }
        }
    }
    
    /// <summary>
    /// Wraps one UnityWebRequest for a bundle. Construct it, call Start once, then call Step each
    /// frame until isDone is set.
    /// </summary>
    private class StealDownloadNode
    {
        public string file;
        public UnityWebRequest www;
        public bool isDone;
        public static Resourcer.LoadPriorityInfo LoadPriorityInfo = Resourcer.LoadPriorityInfo.GetLoadPriorityInfo(Resourcer.LoadPriority.Steal);

        public StealDownloadNode(string file)
        {
            this.file = file;
        }

        public void Start()
        {
            VersionMgr.ConvertPathWithHash(ref file);
            var url = string.Format("{0}{1}{2}", AssetConst.www_localStreamURI, file, BUNDLE_EXTENSION);
            
            LoadPriorityInfo.LoadingCount++;
            Resourcer.loadCount++;

            www = UnityWebRequestAssetBundle.GetAssetBundle(url);
            www.SendWebRequest();
        }

        public void Step()
        {
            if (www != null)
            {
                // A request that reports an error also counts as done, so a failed download is
                // retired like a finished one.
                if (www.isDone || www.error != null)
                {
                    isDone = true;
                }
            }
        }
    }

    /// <summary>
    /// Resumes just after the saved level and file indexes. It starts at most the Steal allocation
    /// of new requests per call.
    /// </summary>
    private void DownloadAssetBundleAsync(int playerLevel)
    {
        int preDownloadLen = CalcPreDownloadLen(playerLevel);
        var pri = Resourcer.CalcAllocateCanLoadCount(Resourcer.LoadPriority.Steal);
        
        var info = Resourcer.LoadPriorityInfo.GetLoadPriorityInfo(Resourcer.LoadPriority.Steal);
        // 上一次断了, 从上次保存的位置下载, 这样就不用无休止的从头遍历
        for (var levelIndex = _curDownloadLevelIndex+1; levelIndex < _stealDownloadLevelList.Count; levelIndex++)
        {
            var queryLevel = _stealDownloadLevelList[levelIndex];
            // 超过预下载的等级就停止
            if (queryLevel > playerLevel + preDownloadLen)
            {
                // 保存进度, 下次接着下载
                PlayerPrefs.SetInt(DOWNLOAD_LEVEL_KEY, _curDownloadLevelIndex);
                return;
            }
            var bundlePathList = _stealDownloadDict[queryLevel];
            for (int fileIndex = _curDownloadIndex + 1; fileIndex < bundlePathList.Count; fileIndex++ )
            {
                // 依据主引擎分配的下载数量确定本地下载上限
                if (pri <= 0)
                {
                    // When there are no free slots, the next pass is delayed by half a second.
                    _nextDownloadTime += 0.5f;
                    return;
                }

                var file = bundlePathList[fileIndex];
                
                pri--;
                var stealNode = new StealDownloadNode(file);
                stealNode.Start();
                _stealDownloadLinkedList.AddLast(stealNode);
                
                // The index is recorded as each file starts, so a resumed pass skips files already
                // started.
                _curDownloadIndex = fileIndex;
            }
            
            // A fully started level moves the level cursor forward and resets the file cursor for
            // the next level.
            _curDownloadIndex = -1;
            _curDownloadLevelIndex = levelIndex;
        }
    }

    /// <summary>
    /// Lower levels look further ahead. Below 50 the window is 10, from 50 to 149 it is 5, from 150
    /// to 299 it is 3, and from 300 up it is 1.
    /// </summary>
    private static int CalcPreDownloadLen(int playerLevel)
    {
        var len = 1;
        if (playerLevel < 50)
        {
            len = 10;
        }
        else if (playerLevel >= 50 && playerLevel < 150)
        {
            len = 5;
        }
        else if (playerLevel >= 150 && playerLevel < 300)
        {
            len = 3;
        }

        return len;
    }

    private void OnApplicationQuit()
    {
        PlayerPrefs.SetInt(DOWNLOAD_LEVEL_KEY, _curDownloadLevelIndex);
        PlayerPrefs.SetInt(DOWNLOAD_INDEX_KEY, _curDownloadIndex);
    }

    private LinkedList<StealDownloadNode> _stealDownloadLinkedList = new LinkedList<StealDownloadNode>();

    private int _curDownloadLevelIndex = 0;
    /// <summary>
    /// -1 means no file has been started in the level after _curDownloadLevelIndex.
    /// </summary>
    private int _curDownloadIndex;

    // 按照等级放进dict中, 读取时相对简单
    private IDictionary<int, List<string>> _stealDownloadDict = null;
    /// <summary>
    /// Keys of _stealDownloadDict in ascending order. _curDownloadLevelIndex indexes into this
    /// list.
    /// </summary>
    private List<int> _stealDownloadLevelList = null;

    #endregion
    
    #region 

    private bool _init = false;

    /// <summary>
    /// 初始化splitLevResource, 读取字符串, 反序列化成Json对象, 存储进字典
    /// 下面会优先从此字典下载资源
    /// </summary>
    public void InitUgDownload<T>()
    {
        if (_isWeb)
        {
            // Expects a JSON object whose keys are level numbers as strings and whose values are
            // arrays of bundle paths. Int32.Parse throws on a key that is not numeric. Keys that
            // parse to the same number, such as "01" and "1", are merged into one list.
            DownLoadAssetsBundle<string>("splitLevResource", (bool b, string s) =>
            {
                if (b)
                {
                    _stealDownloadDict = new Dictionary<int, List<string>>();
                    JsonData data = JsonMapper.ToObject(s);
                    foreach (string level in data.Keys)
                    {
                        int l = Int32.Parse(level);

                        if (!_stealDownloadDict.ContainsKey(l))
                        {
                            _stealDownloadDict.Add(l, new List<string>());
                        }

                        List<string> listRef = _stealDownloadDict[l];
                        JsonData strList = data[level];
                        for (int i = 0; i < strList.Count; i++)
                        {
                            listRef.Add((string)strList[i]);
                        }
                    }

                    _stealDownloadLevelList = _stealDownloadDict.Keys.ToList();
                    _stealDownloadLevelList.Sort();

                    // Saved progress defaults to -1, so a first run starts from the first file of
                    // the first level.
                    _curDownloadLevelIndex = PlayerPrefs.GetInt(DOWNLOAD_LEVEL_KEY, -1);
                    _curDownloadIndex = PlayerPrefs.GetInt(DOWNLOAD_INDEX_KEY, -1);
                    _init = true;
                }
            }, null, 64, 0, true);
        }
    }
    #endregion
    
    #region 加载
    private float _nextDownloadTime = 0f;
    /// <summary>
    /// 获取Asset检验, 判断Asset是否已经下载
    /// </summary>
    /// <param name="file">Assets/hello/a.t3d</param>
    public bool IsExist(string file)
    {
        VersionMgr.ConvertPathWithHash(ref file);
        string localCacheRes = AssetConst.localCacheURI + file + ".unity3d";
        // The file counts as present if either the streaming path or the local cache path exists.
        if (FileTool.IsExistFile(AssetConst.localStreamURI + file + ".unity3d", "and/" + file + ".unity3d") ||
            FileTool.IsExistFile(localCacheRes, ""))
        {
            return true;
        }
        return false;
    }
    
    public void DownLoadAssetsBundle<T>(string file, System.Action<bool, T> onComplete, System.Action<float> onProgress = null, int bufferSize = 64, int wt = 0, bool isText = false)
    {
        VersionMgr.ConvertPathWithHash(ref file);
        string url = string.Format("{0}{1}{2}", serverUrl, file, BUNDLE_EXTENSION);

        if (_isWeb)
        {
            // In web mode the URL points at the streaming location, and text files use .txt. The
            // cache path below keeps the bundle extension in both modes.
            url = string.Format("{0}{1}{2}", AssetConst.www_localStreamURI, file, isText ? ".txt" : BUNDLE_EXTENSION);
        }
        string localCacheRes = string.Format("{0}{1}{2}", localCacheURI, file, BUNDLE_EXTENSION);

        asyncDownload.downloadNode node = null;
        node = new asyncDownload.downloadNode(file);
        node.initRequest<T>(url, localCacheRes, onComplete, onProgress, bufferSize, wt);
        // The download runs as a coroutine on this component, so it stops if the GameObject is
        // disabled or destroyed.
        StartCoroutine(node.Start(isText));
    }
    #endregion

}
