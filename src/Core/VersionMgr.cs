using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace Core
{
    /// <summary>
    /// 版本检查与热更新
    /// 服务器 {versionFileURL}/win/versionData 为版本记录(VersionData)，其中列出的每个更新版本 N 在
    /// {sourcesUpdateURL}/win/N/update.upk 有一个更新包(PackFolder 打包)，包内为改动的资源，
    /// 可附带 crcVersionFile、preloadFiles 与 lastNeedUpdateFile(需要按需下载的资源)表。
    /// 本地版本记录与各表存于缓存目录，首次运行时先把包内 streamingFiles 列出的文件拷到缓存。
    /// </summary>
    public class VersionMgr
    {
        public enum UpdateState
        {
            none,
            preDownload,
            loadPreCfg,
            checkServerDeliver,
            loadVersionData,
            loadDBFile,
            loadPreFiles,
            done,
            error,
        }

        public enum ErrorType
        {
            net,
            io,
            other,
        }

        public static readonly VersionMgr instance = new VersionMgr();
        //资源服务器地址
        public static string sourcesUpdateURL = "";
        public string platfrom_dir = AssetConst.PLATFROM_DIR;
        public UpdateState state { get; private set; }

        private string _versionFileURL = "";
        private VersionData _localData;
        private VersionData _serverData;
        private DeliverServerEnum _deliver = DeliverServerEnum.UnInit;
        private bool _isNeedReadLocal = false;
        private Dictionary<string, string> _crcDic = new Dictionary<string, string>();
        private Dictionary<string, string> _hashDic = new Dictionary<string, string>();
        private HashSet<string> _needDownload = new HashSet<string>();
        private HashSet<string> _patchedFiles = new HashSet<string>();

        private Action _onComplete;
        private Action<long, long> _onProgress;
        private Action<UpdateState> _onState;
        private Action<ErrorType, string> _onError;
        private Action<bool> _onAppUpdate;
        private bool _useUpdate;

        private UnityWebRequest _www;
        private DecodeApp _decodeApp;
        private List<int> _patches = new List<int>();
        private int _patchIndex;
        private long _patchDoneBytes;
        private long _patchTotalBytes;
        private List<string> _preFiles = new List<string>();
        private int _preIndex;
        private int _preLoading;

        private VersionMgr()
        {
            state = UpdateState.none;
        }

        private static string CachePath(string name)
        {
            return AssetConst.localCacheURI + name;
        }

        private static string StreamPath(string name)
        {
            return AssetConst.localStreamURI + name;
        }

        private static string ReadText(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
        }

        /// <summary>
        /// 读取本地版本记录与各表：缓存优先；安装包版本比缓存新时改用包内记录，删去缓存中的旧资源
        /// </summary>
        public void Init()
        {
            VersionData stream = LoadData(StreamPath(AssetConst.UPDATE_VERSION));
            VersionData cache = LoadData(CachePath(AssetConst.UPDATE_VERSION));
            _isNeedReadLocal = stream != null && cache != null && stream.appVersion > cache.appVersion;
            if (_isNeedReadLocal)
            {
                //缓存中旧版本的资源作废，此后都读包内的
                foreach (string f in FileTool.GetAllFilePaths(AssetConst.localCacheURI, "*" + AssetConst.BUNDLE_EXTENSION))
                {
                    File.Delete(f);
                }
            }
            _localData = (cache != null && !_isNeedReadLocal) ? cache : (stream ?? new VersionData());
            _serverData = null;
            _deliver = DeliverServerEnum.UnInit;
            string tableDir = (cache != null && !_isNeedReadLocal) ? AssetConst.localCacheURI : AssetConst.localStreamURI;
            _crcDic = AssetConst.VerToDic(ReadText(tableDir + AssetConst.CRC_FILES));
            _hashDic = AssetConst.VerToDic(ReadText(tableDir + AssetConst.FILES_VER));
            AssetConst.preloadFiles.Clear();
            AssetConst.preloadFiles.AddRange(Entries(ReadText(tableDir + AssetConst.PRELOAD_FILES)));
            _needDownload.Clear();
            _needDownload.UnionWith(Entries(_isNeedReadLocal ? "" : ReadText(CachePath(AssetConst.LAST_NEED_UPDATE_FILE))));
            _patchedFiles.Clear();
        }

        //逗号分隔的表，空文本为空表
        private static string[] Entries(string text)
        {
            return text.Length == 0 ? new string[0] : text.Split(AssetConst.FILE_GAP);
        }

        private static VersionData LoadData(string path)
        {
            string text = ReadText(path);
            return text.Length == 0 ? null : new VersionData().SetData(text);
        }

        public void StartUpdate(Action onComplete, Action<long, long> onProgress, Action<UpdateState> onState, Action<ErrorType, string> onError, bool useUpdate, Action<bool> onAppUpdate)
        {
            Clear();
            _onComplete = onComplete;
            _onProgress = onProgress;
            _onState = onState;
            _onError = onError;
            _onAppUpdate = onAppUpdate;
            _useUpdate = useUpdate;
            if (!useUpdate)
            {
                _deliver = DeliverServerEnum.Normal;
                Finish();
                return;
            }
            StartPreDownload();
        }

        private void SetState(UpdateState s)
        {
            state = s;
            if (_onState != null)
            {
                _onState(s);
            }
        }

        private void Fail(ErrorType type, string msg)
        {
            DisposeRequest();
            SetState(UpdateState.error);
            if (_onError != null)
            {
                _onError(type, msg);
            }
        }

        private void Progress(long cur, long total)
        {
            if (_onProgress != null)
            {
                _onProgress(cur, total);
            }
        }

        //首次运行：拷贝包内文件到缓存
        private void StartPreDownload()
        {
            SetState(UpdateState.preDownload);
            //字体、shader 与进度界面，失败提示也要等字体
            AssetsBehaviour.instance.OnDecodeFont();
            string list = File.Exists(CachePath(AssetConst.UPDATE_VERSION)) && !_isNeedReadLocal ? "" : ReadText(StreamPath(AssetConst.APP_STREAM_FILES));
            if (list.Length == 0)
            {
                StartLoadPreCfg();
                return;
            }
            List<string> files = new List<string>(AssetConst.VerToDic(list).Keys);
            _decodeApp = DecodeApp.CreateDecodeApp();
            _decodeApp.Start(files, (i, n) => Progress(i, n), () =>
            {
                _decodeApp = null;
                StartLoadPreCfg();
            }, (type, msg) =>
            {
                _decodeApp = null;
                Fail(type, msg);
            });
        }

        //地址配置：缓存的 versionFileURL.txt、sourcesUpdateURL.txt 优先，否则用平台配置
        private void StartLoadPreCfg()
        {
            SetState(UpdateState.loadPreCfg);
            string versionUrl = GameConfig.instance.platformData.versionUrl;
            _versionFileURL = ReadText(CachePath(AssetConst.file_name_versionFileURL));
            if (_versionFileURL.Length == 0)
            {
                _versionFileURL = versionUrl;
            }
            sourcesUpdateURL = ReadText(CachePath(AssetConst.file_name_sourcesUpdateURL));
            if (sourcesUpdateURL.Length == 0)
            {
                sourcesUpdateURL = versionUrl;
            }
            _versionFileURL = _versionFileURL.TrimEnd('/');
            sourcesUpdateURL = sourcesUpdateURL.TrimEnd('/');
            StartCheckServerDeliver();
        }

        //取服务器版本记录；本地 app 版本比服务器新时为审核包
        private void StartCheckServerDeliver()
        {
            SetState(UpdateState.checkServerDeliver);
            _www = UnityWebRequest.Get(FormatUrl("{0}{1}{2}?m={3}", _versionFileURL, platfrom_dir, AssetConst.UPDATE_VERSION, Util.GetTime()));
            Util.AddCertificatesSignedWithASpecificPublicKey(_www);
            _www.SendWebRequest();
        }

        private void OnServerVersionData()
        {
            try
            {
                _serverData = new VersionData().SetData(_www.downloadHandler.text.Trim());
            }
            catch (Exception e)
            {
                Fail(ErrorType.other, "versionData: " + e.Message);
                return;
            }
            DisposeRequest();
            _deliver = _localData.appVersion > _serverData.appVersion ? DeliverServerEnum.Check : DeliverServerEnum.Normal;
            SetState(UpdateState.loadVersionData);
            if (_deliver == DeliverServerEnum.Check)
            {
                Finish();
                return;
            }
            if (_serverData.appVersion > _localData.appVersion)
            {
                //整包更新，由玩家确认
                if (_onAppUpdate != null)
                {
                    _onAppUpdate(true);
                }
                return;
            }
            _patches.Clear();
            _patchTotalBytes = 0;
            foreach (int v in _serverData._upVersions)
            {
                if (v > _localData.updateVersion)
                {
                    _patches.Add(v);
                }
            }
            _patchTotalBytes = _serverData.GetUpdateVersionSize(_localData.updateVersion);
            _patchIndex = 0;
            _patchDoneBytes = 0;
            SetState(UpdateState.loadDBFile);
            NextPatch();
        }

        private string PatchFile(int version)
        {
            return CachePath(version + "_" + AssetConst.UPDATE_UPK);
        }

        private void NextPatch()
        {
            if (_patchIndex >= _patches.Count)
            {
                SaveLocal(_serverData);
                StartLoadPreFiles();
                return;
            }
            int v = _patches[_patchIndex];
            _www = new UnityWebRequest(FormatUrl("{0}{1}{2}/{3}", sourcesUpdateURL, platfrom_dir, v, AssetConst.UPDATE_UPK), "GET");
            _www.downloadHandler = new DownloadHandlerFile(PatchFile(v));
            Util.AddCertificatesSignedWithASpecificPublicKey(_www);
            _www.SendWebRequest();
        }

        //解开更新包到缓存，合并各表
        private void OnPatchDownloaded()
        {
            int v = _patches[_patchIndex];
            _patchDoneBytes += (long)_www.downloadedBytes;
            DisposeRequest();
            string upk = PatchFile(v);
            List<string> files = new List<string>();
            try
            {
                PackFolder.Unpack(upk, AssetConst.localCacheURI, null, LZ4Helper.DeCompress, files);
            }
            catch (Exception e)
            {
                Fail(ErrorType.io, "update.upk " + v + ": " + e.Message);
                return;
            }
            File.Delete(upk);
            foreach (string f in files)
            {
                string rel = f.Replace('\\', '/').TrimStart('/');
                if (rel.EndsWith(AssetConst.BUNDLE_EXTENSION))
                {
                    rel = rel.Substring(0, rel.Length - AssetConst.BUNDLE_EXTENSION.Length);
                    _patchedFiles.Add(rel);
                    _needDownload.Remove(rel);
                }
            }
            Merge(_crcDic, AssetConst.CRC_FILES);
            Merge(_hashDic, AssetConst.FILES_VER);
            string[] pre = Entries(ReadText(CachePath(AssetConst.PRELOAD_FILES)));
            if (pre.Length > 0)
            {
                AssetConst.preloadFiles.Clear();
                AssetConst.preloadFiles.AddRange(pre);
            }
            _needDownload.UnionWith(Entries(ReadText(CachePath(v + "_" + AssetConst.LAST_NEED_UPDATE_FILE))));
            //记下已完成的版本，中断后从下一个版本继续
            _localData.AddVersionSize(v, _serverData._upVersionsSize[_serverData._upVersions.IndexOf(v)]);
            _localData.updateVersion = v;
            SaveLocal(_localData);
            _patchIndex++;
            NextPatch();
        }

        //包内的表覆盖到已有的表上，再整体写回缓存
        private void Merge(Dictionary<string, string> dic, string name)
        {
            foreach (KeyValuePair<string, string> pair in AssetConst.VerToDic(ReadText(CachePath(name))))
            {
                dic[pair.Key] = pair.Value;
            }
        }

        private void SaveLocal(VersionData data)
        {
            if (data != _localData)
            {
                _localData = data.Clone();
            }
            Directory.CreateDirectory(AssetConst.localCacheURI);
            File.WriteAllText(CachePath(AssetConst.UPDATE_VERSION), _localData.GetData());
            File.WriteAllText(CachePath(AssetConst.CRC_FILES), AssetConst.DicToVer(_crcDic));
            File.WriteAllText(CachePath(AssetConst.FILES_VER), AssetConst.DicToVer(_hashDic));
            SaveNeedDownload();
        }

        private void SaveNeedDownload()
        {
            File.WriteAllText(CachePath(AssetConst.LAST_NEED_UPDATE_FILE), string.Join(AssetConst.FILE_GAP.ToString(), _needDownload));
        }

        //预加载文件中需要下载的先下载
        private void StartLoadPreFiles()
        {
            SetState(UpdateState.loadPreFiles);
            _preFiles.Clear();
            foreach (string f in AssetConst.preloadFiles)
            {
                if (NeedDownloadFile(f))
                {
                    _preFiles.Add(f);
                }
            }
            _preIndex = 0;
            _preLoading = 0;
            if (_preFiles.Count == 0)
            {
                Finish();
                return;
            }
            foreach (string f in _preFiles)
            {
                _preLoading++;
                AssetMgr.instance.GetAssetAsync(f, AssetConst.GetAssetType(f), (obj, success) =>
                {
                    _preLoading--;
                    _preIndex++;
                    Progress(_preIndex, _preFiles.Count);
                }, null, false, -1, true);
            }
        }

        private void Finish()
        {
            SetState(UpdateState.done);
            if (_onComplete != null)
            {
                _onComplete();
            }
        }

        public void Step()
        {
            if (_decodeApp != null)
            {
                _decodeApp.Update();
                return;
            }
            switch (state)
            {
                case UpdateState.checkServerDeliver:
                    if (_www != null && _www.isDone)
                    {
                        OnRequestDone(OnServerVersionData);
                    }
                    break;
                case UpdateState.loadDBFile:
                    if (_www != null)
                    {
                        Progress(_patchDoneBytes + (long)_www.downloadedBytes, Math.Max(_patchTotalBytes, _patchDoneBytes + (long)_www.downloadedBytes));
                        if (_www.isDone)
                        {
                            OnRequestDone(OnPatchDownloaded);
                        }
                    }
                    break;
                case UpdateState.loadPreFiles:
                    if (_preFiles.Count > 0 && _preLoading == 0)
                    {
                        _preFiles.Clear();
                        Finish();
                    }
                    break;
            }
        }

        private void OnRequestDone(Action onSuccess)
        {
            if (_www.result != UnityWebRequest.Result.Success)
            {
                Fail(ErrorType.net, _www.error);
            }
            else
            {
                onSuccess();
            }
        }

        private void DisposeRequest()
        {
            if (_www != null)
            {
                _www.Dispose();
                _www = null;
            }
        }

        public void Clear()
        {
            DisposeRequest();
            _decodeApp = null;
            _preFiles.Clear();
            _preLoading = 0;
            state = UpdateState.none;
        }

        public string GetAppUpdateURL()
        {
            if (_serverData != null && !string.IsNullOrEmpty(_serverData.apkUrl))
            {
                return _serverData.apkUrl;
            }
            return GameConfig.instance.platformData.webUrl;
        }

        public string GetShowVersion()
        {
            return _localData == null ? "" : _localData.updateShowVersion;
        }

        public string GetShowNewVersion()
        {
            return _serverData == null ? GetShowVersion() : _serverData.updateShowVersion;
        }

        public string GetVersionTime()
        {
            return _localData == null ? "" : _localData.GetVersionTime();
        }

        public DeliverServerEnum GetDeliverState()
        {
            return _deliver;
        }

        //渠道 SDK 的资源包下载进度
        public void SetProgressPercent(int cur, int total)
        {
            Progress(cur, total);
        }

        /// <summary>
        /// 资源名换成带哈希的名字(filesVer 表中有记录时)
        /// </summary>
        public static void ConvertPathWithHash(ref string path)
        {
            string hash;
            if (instance._hashDic.TryGetValue(path, out hash) && hash.Length > 0)
            {
                path = path + AssetConst.HASH_GAP + hash;
            }
        }

        public static string FormatUrl(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        //crcVersionFile、preloadFiles、lastNeedUpdateFile 以缓存中的文件名为键(filesVer 有哈希时带哈希)
        //调用方给原名或带哈希的名字都可
        private static string Stored(string path)
        {
            if (path != null)
            {
                ConvertPathWithHash(ref path);
            }
            return path;
        }

        public uint GetBundleCRC(string path)
        {
            string crc;
            uint value;
            if (path != null && _crcDic.TryGetValue(Stored(path), out crc) && uint.TryParse(crc, out value))
            {
                return value;
            }
            return 0;
        }

        public bool IsPreloadFile(string path)
        {
            return AssetConst.preloadFiles.Contains(Stored(path));
        }

        public bool NeedDownloadFile(string path)
        {
            return _needDownload.Contains(Stored(path));
        }

        //按需下载完成
        public void UpdateNeedDownloadFiles(string path)
        {
            path = Stored(path);
            if (_needDownload.Remove(path))
            {
                _patchedFiles.Add(path);
                SaveNeedDownload();
            }
        }

        /// <summary>
        /// 安装包比缓存新时，未在本版本更新过的资源从包内读取
        /// </summary>
        public bool isNeedReadLocalFile(string path)
        {
            path = Stored(path);
            return _isNeedReadLocal && !_patchedFiles.Contains(path) && !_needDownload.Contains(path);
        }
    }
}
