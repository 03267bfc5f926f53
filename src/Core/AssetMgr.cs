/*
 * Caches loaded asset bundles and their main objects under a lowercased, hash-converted path, with
 * a reference count per entry, and loads them either synchronously from a local file or
 * asynchronously through queued LoadInfo requests. GetAssetAsync creates or reuses one LoadInfo
 * per path and attaches the caller's callbacks. Step is called repeatedly and drives
 * AsyncLoadHandler, which polls started loaders, finishes or retries them, and then starts waiting
 * ones up to a concurrency limit. A finished LoadInfo stores its result in the shared cache with a
 * count equal to its callback count, then invokes the callbacks. UnLoadAsset decrements counts and
 * releases entries that reach zero, and paths that failed a synchronous load are remembered so
 * later requests fail at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Core;
using Core.Utilities;

namespace Core
{
	/// <summary>
	/// 资源管理器
	/// </summary>
	public class AssetMgr : IClear
	{
		/// <summary>
		/// Cache keyed by the converted path; each entry's cite is its reference count.
		/// </summary>
		private Dictionary<string, AssetInfo> _assetsDictionary = new Dictionary<string, AssetInfo>();
		/// <summary>
		/// Pending and running async loads, keyed by converted path.
		/// </summary>
		private Dictionary<string, LoadInfo> _loadingInfo = new Dictionary<string, LoadInfo>();
		/// <summary>
		/// Maximum number of loaders started at once; AsyncLoadHandler stops starting new ones when
		/// curLoadCount reaches it.
		/// </summary>
		private int loadCount = 50;
		/// <summary>
		/// curUnloadCount wraps back to zero when it reaches this value.
		/// </summary>
		private int unloadCount = 20;
		/// <summary>
		/// A failed loader is retried until loadAgainCount exceeds this, so with 3 it gets four
		/// attempts in total; scene and preload paths are retried without limit.
		/// </summary>
		private int _maxAgainLoadCount = 3;
		private float _dealyAgainLoadTime = 1f;

		/// <summary>
		/// 静态实例
		/// </summary>
		public static readonly AssetMgr instance = new AssetMgr();

		/// <summary>
		/// 是否显示资源调试
		/// </summary>
		public static bool debugFlg = Logger.isDebugBuild;

		/// <summary>
		/// When true, no web request is created for any loader, so a loader depends on
		/// loadFromLocal to be marked done in LoadInfo.Step.
		/// </summary>
		public static bool useLocalAsset = false;

		/// <summary>
		/// Time of the last unused-asset sweep; GC_ing skips a non-forced sweep within two seconds
		/// of it.
		/// </summary>
		public float _lastUnloadTime;
		/// <summary>
		/// Holds the same keys as _loadingInfo in insertion order; every add or remove on one is
		/// matched on the other, and the loops reach loaders through ks[i].
		/// </summary>
		public List<string> ks = new List<string>();

		public List<string> useAssets = new List<string>();
		/// <summary>
		/// Per path, the lowest role level recorded by RecordResLevelUse.
		/// </summary>
		public Dictionary<string, int> useLevelAssets = new Dictionary<string, int>();

		/// <summary>
		/// 场景目录
		/// </summary>
		public string _sceneDir = AssetConst.GetAssetDir(AssetType.scene);
		/// <summary>
		/// 最后一次加载的bundle路径
		/// </summary>
		public string _lastBundleLevel;

		/// <summary>
		/// Countdown set by GC; Step decrements it and runs a non-forced sweep when it reaches
		/// zero.
		/// </summary>
		public int gcFlg = 0;

		public bool printUseAssets = false;

		/// <summary>
		/// Converted paths whose bundle could not be loaded; GetAsset and GetAssetAsync fail these
		/// immediately until ClearNotExistFiles or Clear empties the list.
		/// </summary>
		private List<string> notExistFiles = new List<string>();

		/// <summary>
		/// Loaders counted as started; decremented on completion, retry or removal, and clamped at
		/// zero on each handler pass.
		/// </summary>
		private int curLoadCount = 0;
		private int curUnloadCount = 0;

		/// <summary>
		/// init
		/// </summary>
		public void Init()
		{

		}

		/// <summary>
		/// For a non-CN language, inserts a folder named after the language before the file name
		/// (a/b/c.png becomes a/b/&lt;language&gt;/c.png) and keeps that path only if the file
		/// exists; otherwise it returns the input unchanged, including any backslashes.
		/// </summary>
		private string FileRedirect(string path)
		{
			string filePath = path.Replace(@"\", @"/");
			string res = filePath;
			if (GameConfig.instance.languageType != Language.CN)
			{
				res = filePath.Insert(filePath.LastIndexOf("/"), "/" + GameConfig.instance.languageType.ToString());
				if (!File.Exists(res))
				{
					res = path;
				}
			}
			return res;
		}

		/// <summary>
		/// Finds a file whose name without extension matches the path's, ignoring case and skipping
		/// .meta files. It tries a _PC variant first when PC assets are enabled, then the plain
		/// name under Assets/Res/&lt;dir&gt; (or Assets/Atlas for moduleatlas paths), then
		/// Assets/&lt;dir&gt; when assets are separate. Returns an empty string when nothing
		/// matches.
		/// </summary>
		protected string GetEditorResPath(string path)
		{
			string dir = Path.GetDirectoryName(path);
			string areaPath = string.Format("Assets/Res/{0}", dir);
			if (dir.Contains("moduleatlas"))
			{
				areaPath = "Assets/Atlas";
			}
			string[] files = null;
			if (Directory.Exists(areaPath))
			{
				files = Directory.GetFiles(areaPath);
				if (AssetConst.usePCAssets)
				{
					// Only _PC files are considered here, and they are compared against the
					// requested name with _PC appended.
					string[] pcAssets = System.Array.FindAll<string>(files, (f) => { return f.Contains("_PC"); });
					foreach (var pcfile in pcAssets)
					{
						// Each candidate goes through FileRedirect, so a localized copy is
						// returned when one exists.
						string file = FileRedirect(pcfile);
						bool matchFile = Path.GetFileNameWithoutExtension(file).ToLowerEx() == Path.GetFileNameWithoutExtension(path + "_PC").ToLowerEx();
						if (matchFile && Path.GetExtension(file) != ".meta")
						{
							return file;
						}
					}
				}

				foreach (var f in files)
				{
					string file = FileRedirect(f);
					if (Path.GetFileNameWithoutExtension(file).ToLowerEx() == Path.GetFileNameWithoutExtension(path).ToLowerEx() && Path.GetExtension(file) != ".meta")
					{
						return file;
					}
				}
			}
			if (AssetConst.isSeparate) //读取mesh和material
			{
				areaPath = string.Format("Assets/{0}", dir);
				if (Directory.Exists(areaPath))
				{
					files = Directory.GetFiles(areaPath);
					foreach (var f in files)
					{
						string file = FileRedirect(f);
						if (Path.GetFileNameWithoutExtension(file).ToLowerEx() == Path.GetFileNameWithoutExtension(path).ToLowerEx() && Path.GetExtension(file) != ".meta")
						{
							return file;
						}
					}
				}
			}
			return "";
		}

		public void AddToTotExistFiles(string path)
		{
			Logger.Log("AssetMgr.AddToTotExistFiles() path:" + path);
			notExistFiles.Add(path);
		}

		public void ClearNotExistFiles()
		{
			notExistFiles.Clear();
		}

		/// <summary>
		/// 资源完整路径 同步读取
		/// </summary>
		/// <param name="path">完整路径</param>
		/// <param name="assetType">视频音频类型</param>
		public UnityEngine.Object GetAsset(string path, AssetType assetType, bool isPack = false)
		{
			// The lowercase path before hash conversion is kept for the CRC lookup and for the
			// asset name inside the bundle.
			path = path.ToLowerEx();
			string originalPath = path;
			AssetType type = AssetConst.GetAssetType(path);
			// From here on, path is the converted form, which is the key for the cache and for
			// notExistFiles.
			VersionMgr.ConvertPathWithHash(ref path);
			if (notExistFiles.Contains(path))
			{
				return null;
			}

			// The asset name inside the bundle is the last path segment; for example,
			// ui/panel/main gives main.
			string _nameOnly = originalPath.Substring(originalPath.LastIndexOf("/") + 1);

			// A cache hit adds one reference inside GetAssetInfoInCache, so each successful
			// GetAsset needs a matching UnLoadAsset.
			AssetInfo info = GetAssetInfoInCache(path, path);
			if (info != null)
			{
				return info.obj;
			}
			UnityEngine.Object prefab = info != null ? info.obj : null;
			if (prefab == null)
			{
				// Lookup order: the special bundle source when that flag is set, then the local
				// cache directory, then the streaming directory with optional renamed or
				// randomized file names.
				string localFilePath = string.Format("{0}{1}{2}", AssetConst.localCacheURI, path, ".unity3d");
				AssetBundle asset = null;
                if (AssetConst.IOS_Assets_MaJiaBao)
                {
                    asset = BundleCreater.GetBundleByPath(path);
                }
                else if (FileTool.IsExistFile(localFilePath))
				{
					asset = _LoadFromFile(localFilePath, originalPath);
				}
				else
				{
					localFilePath = string.Format("{0}{1}{2}", AssetConst.localStreamURI, path, ".unity3d");
                    bool israndomFlg = 1 == 1 && GameConfig.instance.isRandomBundelFilePathAndName;
                    bool isChangeName = 1 == 1 && GameConfig.instance.isChangeBundlePathAndName;
                    if (isChangeName)
                    {
                        // Renamed bundles flatten the path with dashes; for example, ui/panel
                        // becomes ui-panel.unity3d.
                        string fileHash = path.Replace("/", "-");
                        localFilePath = string.Format("{0}{1}{2}", AssetConst.localStreamURI, fileHash, ".unity3d");
                    }
                    // A randomized location is used only when the renamed or plain streaming file
                    // is missing.
                    if (israndomFlg)
                    {
                        if (!FileTool.IsExistFile(localFilePath))
                        {
                            //加入随机目录和名字
                            string repath = RandomBundlePathAndNameX.GetRandomPathByPath(path);
                            localFilePath = string.Format("{0}{1}", AssetConst.localStreamURI, repath);
                        }
                    }

                        asset = _LoadFromFile(localFilePath, originalPath);
				}
				if (asset != null)
				{
					prefab = asset.LoadAsset(_nameOnly);
					// Stores the bundle and its object with a count of one.
					UpdateAssetInfoInCache(path, asset, prefab, type);
				}
				else
				{
                    // Records the failure so later requests for this path return null without
                    // another attempt.
                    if (!notExistFiles.Contains(path))
                    {
                        AddToTotExistFiles(path);
					}
				}
			}
			return prefab;
		}

		/// <summary>
		/// Keeps, per non-sound path, the smallest role level at which it was used: a path first
		/// seen at level 10 and later at 7 stores 7, and a later use at 12 leaves it at 7.
		/// </summary>
		void RecordResLevelUse(string path)
		{
			if (!path.Contains("sound/")) // 是否加入
			{
				int level = GameConfig.instance.GetRoleLevel();
				int val = useLevelAssets.GetValueOrDefault(path, level);
				useLevelAssets[path] = (val <= level) ? val : level;
			}
		}

		/// <summary>
		/// 异步异步读取资源
		/// </summary>
		/// <param name="path">path</param>
		/// <param name="assetType">资源类型</param>
		/// <param name="completeCallback">完成回调</param>
		/// <param name="progressCallback">进度回调</param>
		/// <returns></returns>
		public void GetAssetAsync(string path, AssetType assetType, Action<UnityEngine.Object, bool> completeCallback, Action<float> progressCallback = null, bool isPack = false, int uid = -1, bool justDownload = false)
		{
			// The path is lowercased and converted first, so every later check uses the same key.
			path = path.ToLowerEx();

			AssetType type = AssetConst.GetAssetType(path);
			VersionMgr.ConvertPathWithHash(ref path);
			if (notExistFiles.Contains(path))
			{
				if (completeCallback != null)
				{
					completeCallback(null, false);
				}
				return;
			}
			// A background download whose file is already local reports success with a null object
			// and loads nothing.
			if (justDownload)
			{
				String _path = path;
				if (!VersionMgr.instance.NeedDownloadFile(path) && LocalAssetPath(ref _path))
				{
					if (completeCallback != null)
					{
						completeCallback(null, true);
					}
					return;
				}
			}
			// A cached entry is returned at once, and the lookup adds one reference.
			var info = GetAssetInfoInCache(path, path);

			if (info != null)
			{
				completeCallback(info.obj, true);
				return;
			}
			LoadInfo item = null;
			this._loadingInfo.TryGetValue(path, out item);
			// A scene load already in progress drops all earlier callbacks, so only the newest
			// requester is notified.
			if (item != null && item.startRequire && IsLoadScene(item.path))
			{
				item.uidToLoadCallBack.Clear();
				item.uidToProgressCallback.Clear();
				item.defaultLoadCallBack.Clear();
				item.defaultProgressCallback.Clear();
			}
			// Only the first request for a path builds a loader; later requests only add callbacks
			// to it.
			if (item == null)
			{
				item = new LoadInfo();
				item.path = path;
				string url = path;
				if (VersionMgr.instance.NeedDownloadFile(path))
				{
					// Remote URL built from the update server, platform directory and path; the
					// download is written to the local cache.
					url = VersionMgr.FormatUrl("{0}{1}assets/{2}{3}", VersionMgr.sourcesUpdateURL, VersionMgr.instance.platfrom_dir, path, ".unity3d");
					item.needSaveToLocal = true;
					item.isTextAsset = AssetConst.isTextAsset(type);
					item.url = url;
				}
				else
				{
					// Prefers an existing local file, then the streaming copy, and otherwise falls
					// back to downloading.
					if (LocalAssetPath(ref url))
					{
						item.loadFromLocal = url;
					}
					else
					{
                        url = string.Format("{0}{1}{2}", AssetConst.localStreamURI, path, ".unity3d");

                        if (FileTool.IsExistFile(url, "and/" + path + ".unity3d"))
                        {
                            item.loadFromLocal = url;
                        }
                        else
						{
                            url = VersionMgr.FormatUrl("{0}{1}assets/{2}{3}", VersionMgr.sourcesUpdateURL, VersionMgr.instance.platfrom_dir, path, ".unity3d");
							item.needSaveToLocal = true;
						}
						item.isTextAsset = AssetConst.isTextAsset(type);
						item.url = url;
					}
				}
				this._loadingInfo.Add(path, item);
				ks.Add(path);
			}
			// A background download keeps one callback, which each new caller replaces; it is
			// separate from the normal load callbacks.
			if (justDownload)
			{
				item.bgDownloadCallBack = completeCallback;
			}
			else
			{
				item.AddLoadCallback(uid, completeCallback);
			}
			// For scene paths isDefault is false, so the progress callback goes into the uid
			// dictionary even when uid is -1.
			if (IsLoadScene(path))
			{
				item.AddProgressCallbackList(uid, progressCallback, false);
			}
			else
			{
				item.AddProgressCallbackList(uid, progressCallback, true);
			}
		}

		/// <summary>
		/// Rewrites path to a local file location and returns true when one applies: the streaming
		/// copy when VersionMgr says to read locally, otherwise the cache copy. A cache file found
		/// once is remembered in _localFile so its existence check is not repeated. Otherwise path
		/// is left unchanged and false is returned.
		/// </summary>
		public bool LocalAssetPath(ref string path)
		{
			if (VersionMgr.instance.isNeedReadLocalFile(path))
			{
				path = AssetConst.localStreamURI + path + ".unity3d";
				return true;
			}
			string localpath = AssetConst.localCacheURI + path + ".unity3d";
			if (_localFile.Contains(path))
			{
				path = localpath;
				return true;
			}
			if (FileTool.IsExistFile(localpath))
			{
				_localFile.Add(path);
				path = localpath;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Paths already found to exist in the local cache directory.
		/// </summary>
		List<string> _localFile = new List<string>();

		public void RemoveAsync(int uid)
		{
			// Removes one requester's callbacks from every loader and discards unstarted loaders
			// left with no load callback; the loop runs backwards so RemoveAt does not shift keys
			// still to be visited.
			for (int i = (ks.Count - 1); i >= 0; i--)
			{
				LoadInfo info = _loadingInfo[ks[i]];
				info.RemoveCallback(uid);
				if (info.defaultLoadCallBack.Count == 0 &&
					info.uidToLoadCallBack.Count == 0
					&& !info.startRequire)
				{
					info.Clear();
					_loadingInfo.Remove(ks[i]);
					ks.RemoveAt(i);
					curLoadCount--;
				}
			}
		}

		/// <summary>
		/// 更新缓存信息
		/// </summary>
		public void UpdateAssetInfoInCache(string path, AssetBundle ab, UnityEngine.Object obj, AssetType t, int num = 1)
		{
			// Creates a pooled entry only when the path is new; an existing entry keeps its bundle
			// and object and only gains num references, so a loader with three callbacks adds 3.
			AssetInfo info = null;
			this._assetsDictionary.TryGetValue(path, out info);
			if (info == null)
			{
				info = ObjectPool.GetInstance<AssetInfo>();
				info.ab = ab;
				info.obj = obj;
				info.type = t;
				this._assetsDictionary.Add(path, info);
			}
			info.cite += num;
		}

		public AssetInfo GetAssetInfoInCache(string path, string hashPath = "")
		{
			// A given hashPath is used as the key as is; otherwise path is lowercased and
			// converted. Any hit adds one reference, so this counts as a use, while
			// CheckAssetCache and GetAssetBundleFromCache look up without counting.
			if (hashPath != "")
			{
				path = hashPath;
			}
			else
			{
				path = path.ToLowerEx();
				VersionMgr.ConvertPathWithHash(ref path);
			}
			AssetInfo info = null;
			this._assetsDictionary.TryGetValue(path, out info);
			if (info != null)
			{
				info.cite += 1;
			}
			return info;
		}

		public AssetBundle GetAssetBundleFromCache(string path)
		{
			AssetInfo info = null;
			// Unlike the other lookups, the path is not lowercased before conversion.
			VersionMgr.ConvertPathWithHash(ref path);
			this._assetsDictionary.TryGetValue(path, out info);
			if (info != null)
			{
				return info.ab;
			}
			return null;
		}

		public bool CheckAssetCache(string path)
		{
			VersionMgr.ConvertPathWithHash(ref path);
			return this._assetsDictionary.ContainsKey(path);
		}


		/// <summary>
		/// 异步读取资源
		/// </summary>
		public void AsyncLoadHandler()
		{
			//验证异步请求是否结束
			int count = this._loadingInfo.Count;
			if (count < 1)
			{
				return;
			}
			string url = null;
			// First pass, backwards over ks so removals are safe: each started loader is stepped,
			// a finished one runs OnDone (which may itself set isError), and it is removed only if
			// no error resulted.
			for (int i = count - 1; i >= 0; i--)
			{
				url = ks[i];
				LoadInfo loader = this._loadingInfo[url];
				bool forceFinish = false;
				if (loader.startRequire)
				{
					loader.Step();	
					if (loader.isDone)
					{
						loader.OnDone();
						forceFinish = true;
						if (!loader.isError)
						{
							this._loadingInfo.Remove(url);
							ks.RemoveAt(i);

							curLoadCount--;
						}
					}
					// On error the loader is either abandoned after too many attempts, or reset to
					// download from the server into the cache even if it was local before; a reset
					// loader can be restarted in the second pass of this same call.
					if (loader.isError)
					{
						loader.loadAgainCount++;
						loader.isDone = false;
						bool isLoadingScene = IsLoadScene(loader.path);
						bool isPreloadFile = VersionMgr.instance.IsPreloadFile(loader.path);
						// Scene and preload paths are never abandoned.
						if (loader.loadAgainCount > _maxAgainLoadCount && !isLoadingScene && !isPreloadFile)
						{
							string _p = loader.path;
							if (!forceFinish)
							{
								loader.OnDone();
							}
							this._loadingInfo.Remove(url);
							ks.RemoveAt(i);

							curLoadCount--;
							loader.isError = false;

							// Every waiting caller, background and normal, receives a null failure
							// result before the loader is cleared.
							if (loader.bgDownloadCallBack != null)
							{
								loader.bgDownloadCallBack(null, false);
							}

							loader.CallLoadCallbacks(null, false);

							Logger.LogError("AsyncLoadHandler Load isError : " + _p);
							loader.Clear();
						}
						else
						{
							curLoadCount--;
							if (loader.www != null)
							{
								loader.www.Dispose();
								loader.www = null;
							}
							loader.startRequire = false;
							loader.isError = false;
							loader.isDone = false;
							loader.loadFromLocal = "";
							loader.needSaveToLocal = true;
							loader.url = VersionMgr.FormatUrl("{0}{1}assets/{2}{3}", VersionMgr.sourcesUpdateURL, VersionMgr.instance.platfrom_dir, loader.path, ".unity3d");
							loader.againLoadDealyTime = 0;
						}
					}				
				}
			}
			// Clamped at zero because RemoveAsync also decrements it for loaders that never
			// started.
			curLoadCount = Mathf.Max(curLoadCount, 0);
			count = this._loadingInfo.Count;
			if (count < 1)
			{
				return;
			}
			//加载下一个

			for (int i = (count - 1); i >= 0; i--)
			{
				// Second pass starts unstarted loaders, newest key first, until curLoadCount
				// reaches loadCount.
				if (curLoadCount >= loadCount)
				{
					break;
				}
				url = ks[i];
				LoadInfo loader = this._loadingInfo[url];
				if (!loader.startRequire)
				{
					loader.startRequire = true;
					// Local loaders get no request; LoadInfo.Step marks them done on the next
					// pass, and OnDone reads the file.
					if (!useLocalAsset && string.IsNullOrEmpty(loader.loadFromLocal))
					{
						loader.www = UnityWebRequestAssetBundle.GetAssetBundle(loader.url);
						loader.www.certificateHandler = new Core.Net.AcceptAllCertificatesSignedWithASpecificPublicKey();
						// Downloads that must be kept are streamed straight to the cache file,
						// creating its directory first.
						if (loader.needSaveToLocal)
						{
							string localpath = AssetConst.localCacheURI + "/" + loader.path + ".unity3d";
							string _localcachedir = Path.GetDirectoryName(localpath);
							if (!Directory.Exists(_localcachedir))
							{
								Directory.CreateDirectory(_localcachedir);
							}
							DownloadHandlerFile handler = new DownloadHandlerFile(localpath);
							loader.www.downloadHandler = handler;
							loader.www.disposeDownloadHandlerOnDispose = true;
						}
						loader.op = loader.www.SendWebRequest();
						// A loader wanted only by a background download runs at lower priority;
						// AddLoadCallback restores priority 0 when a real requester arrives.
						if (loader.bgDownloadCallBack != null &&
							loader.defaultLoadCallBack.Count == 0 &&
							loader.uidToLoadCallBack.Count == 0)
						{
							loader.op.priority = -10;
						}
					}
					curLoadCount++;
				}
			}
		}

		public void ClearLoaders()
		{
			// Disposes every loader's request and drops all pending loads without calling their
			// callbacks.
			if (this._loadingInfo.Count < 1)
			{
				return;
			}
			IEnumerator<LoadInfo> itr = this._loadingInfo.Values.GetEnumerator();
			while (itr.MoveNext())
			{
				itr.Current.Clear();
			}
			this._loadingInfo.Clear();
			this.ks.Clear();
		}

		public void UnLoadAsset(string path, int num = 1)
		{
			// Releases num references. When the count reaches zero or below, the entry leaves the
			// cache and goes to ObjectPool.ReturnInstance. An entry loaded for three callbacks has
			// cite 3 and is released after three calls with num 1.
			path = path.ToLowerEx();
			VersionMgr.ConvertPathWithHash(ref path);
			if (string.IsNullOrEmpty(path))
			{
				return;
			}
			AssetInfo a = null;
			this._assetsDictionary.TryGetValue(path, out a);
			if (a != null)
			{
				a.cite -= num;
				if (a.cite <= 0)
				{
					this._assetsDictionary.Remove(path);
					this._UnLoadAsset(a);
					curUnloadCount++;
					if (curUnloadCount >= unloadCount)
					{
						curUnloadCount = 0;
					}
				}
			}
		}

		public int GetAssetsCiteByPath(string path)
		{
			// Reads the count without changing it; unknown or empty paths give 0.
			path = path.ToLowerEx();
			VersionMgr.ConvertPathWithHash(ref path);
			if (string.IsNullOrEmpty(path))
			{
				return 0;
			}
			AssetInfo a = null;
			this._assetsDictionary.TryGetValue(path, out a);
			if (a != null)
			{
				return a.cite;
			}

			return 0;
		}

		public void UnLoadAssetBundle(string path)
		{
			// Unloads only the bundle, keeping its loaded objects, and clears ab; the entry stays
			// cached with its count.
			path = path.ToLowerEx();
			VersionMgr.ConvertPathWithHash(ref path);
			AssetInfo a = null;
			this._assetsDictionary.TryGetValue(path, out a);
			if (a != null)
			{
				a.DestroyBundle(false);
			}
		}

		private void _UnLoadAsset(AssetInfo info)
		{
			ObjectPool.ReturnInstance<AssetInfo>(info);
		}

		public void UnloadAll()
		{
			// Returns every entry to the pool regardless of its count, then empties the cache.
			foreach (var v in _assetsDictionary.Values)
			{
				_UnLoadAsset(v);
			}
			_assetsDictionary.Clear();
		}

		public void GC(bool force = false)
		{
			// A forced call sweeps immediately; otherwise it only sets gcFlg so the next Step
			// sweeps, subject to the two-second throttle.
			if (force)
			{
				GC_ing(true);
				return;
			}
			gcFlg = 1;
		}

		public void GC_ing(bool force = false)
		{
			float curTime = Time.realtimeSinceStartup;
			if (!force && curTime - this._lastUnloadTime < 2.0f)
			{
				return;
			}
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
			this._lastUnloadTime = curTime;
			if (force && debugFlg)
			{
				Logger.Log(GetCacheInfo());
			}
		}

		public string GetCacheInfo()
		{
			StringBuilder sb = new StringBuilder();
			IEnumerator<KeyValuePair<string, AssetInfo>> itr = this._assetsDictionary.GetEnumerator();
			while (itr.MoveNext())
			{
				// One line per entry: the key, then AssetInfo.ToString.
				sb.Append(itr.Current.Key).Append(':').Append(itr.Current.Value).Append('\n');
			}
			return sb.ToString();
		}


		/// <summary>
		/// 加载场景
		/// </summary>
		public void LoadUpdateScene(string level, Action<float> onProgress, Action<UnityEngine.Object, bool> onCompleted)
		{
			// The scene path is remembered so DestroyLastScene and CleanSceneBundle can release it
			// later; both branches issue the same request.
			this._lastBundleLevel = _sceneDir + level;
			if (AssetConst.isSeparate)
			{
				GetAssetAsync(_lastBundleLevel, AssetType.scene, onCompleted,
					(float pre) =>
					{
						if (onProgress != null)
							onProgress(pre);
					});
			}
			else
			{
				GetAssetAsync(_lastBundleLevel, AssetType.scene, onCompleted,
					(float pre) =>
					{
						if (onProgress != null)
							onProgress(pre);
					});
			}
		}

		public void DestroyLastScene()
		{
			// Clears the scene load queue, drops one reference to the last scene bundle and
			// forgets its path.
			if (!string.IsNullOrEmpty(this._lastBundleLevel))
			{
				Core.Utilities.Resourcer.ClearLoadPriorityQueue(Core.Utilities.Resourcer.LoadPriority.Scene);
				this.UnLoadAsset(this._lastBundleLevel);
				this._lastBundleLevel = null;
			}
		}

		public void CleanSceneBundle()
		{
			if (!string.IsNullOrEmpty(this._lastBundleLevel))
			{
				this.UnLoadAssetBundle(this._lastBundleLevel);
			}
		}

		public void Clear()
		{
			// Clears the other managers and pools, drops pending loads without callbacks, releases
			// every cached entry, forgets failed paths and forces a sweep.
			Avtar.Clear();
			ObjectPool.Clear();
			Resourcer.Clear();
			ClearLoaders();
			UnloadAll();
			notExistFiles.Clear();
			GC(true);
		}

		public void Step()
		{
			// Drives the async loads first, then counts down any pending GC request.
			AsyncLoadHandler();
			if (gcFlg > 0)
			{
				if (--gcFlg == 0)
				{
					GC_ing(false);
				}
			}
		}

		public bool CheckLoading(string path)
		{
			return _loadingInfo.ContainsKey(path);
		}

		internal static AssetBundle _LoadFromFile(string absolutePath, string relativePath)
		{
			// Loads with the CRC recorded for the unconverted relative path; if the load fails for
			// a file in the cache directory, that file is deleted.
			uint crc = VersionMgr.instance.GetBundleCRC(relativePath);
			var bundle = AssetBundle.LoadFromFile(absolutePath, crc);
			if (bundle == null)
			{
				if (absolutePath.Contains(AssetConst.localCacheURI))
				{
					FileTool.DeleteFile(absolutePath);
				}
			}
			return bundle;
		}

		public bool IsLoadScene(string subPath)
		{
			// True for paths containing scenes/map, except that when assets are separate, cut
			// files and mesh or materials paths are excluded; so scenes/map01 is a scene, and
			// scenes/map01/mesh is not when assets are separate.
			bool res = false;
			bool isCutFile = false;
			if (!string.IsNullOrEmpty(subPath))
			{
				int lastIndex = subPath.LastIndexOf('/') + 1;
				string _nameOnly = subPath.Substring(lastIndex);
				if (AssetConst.isSeparate)
				{
					isCutFile = subPath.EndsWith(AssetConst.sceneCutFileNameAppend) || subPath.Contains("mesh") || subPath.Contains("materials");
				}
				res = subPath.Contains("scenes/map") && !isCutFile;
			}
			return res;
		}

		/// <summary>
		/// One pending load for a path, shared by all its requesters: callbacks with a uid sit in
		/// dictionaries so RemoveAsync can drop them, and uid -1 callbacks sit in lists. It is
		/// created unstarted, started by AsyncLoadHandler, stepped each pass until done or in
		/// error, and OnDone then delivers the result.
		/// </summary>
		private class LoadInfo : IClear
		{
			internal Dictionary<int, Action<UnityEngine.Object, bool>> uidToLoadCallBack = new Dictionary<int, Action<UnityEngine.Object, bool>>();
			internal Dictionary<int, Action<float>> uidToProgressCallback = new Dictionary<int, Action<float>>();
			internal List<Action<UnityEngine.Object, bool>> defaultLoadCallBack = new List<Action<UnityEngine.Object, bool>>();
			internal List<Action<float>> defaultProgressCallback = new List<Action<float>>();
			/// <summary>
			/// Converted path, also the cache key.
			/// </summary>
			internal string path;
			internal bool isTextAsset;
			internal UnityWebRequest www;
			internal UnityWebRequestAsyncOperation op;
			/// <summary>
			/// When set, OnDone returns this object instead of loading a bundle.
			/// </summary>
			internal UnityEngine.Object asset;
			internal Action<UnityEngine.Object, bool> bgDownloadCallBack;

			internal float lastProgress;
			internal bool isDone;
			internal bool isError;
			internal float againLoadDealyTime;
			//是否启动loader
			internal bool startRequire;
			internal string url;
			/// <summary>
			/// Local file to read instead of downloading; null or empty means the request in www is
			/// used.
			/// </summary>
			internal string loadFromLocal;
			internal bool needSaveToLocal; //是否需要保存到本地
			/// <summary>
			/// Failed attempts so far, compared against _maxAgainLoadCount.
			/// </summary>
			internal int loadAgainCount = 0;

			public void Clear()
			{
				// Disposes any request and resets every field, including callbacks and path, so
				// the object can be reused.
				if (www != null)
				{
					www.Dispose();
				}
				www = null;
				lastProgress = 0;
				isDone = false;
				startRequire = false;
				needSaveToLocal = false;
				loadFromLocal = null;
				isError = false;
				againLoadDealyTime = 0;
				loadAgainCount = 0;
				this.uidToLoadCallBack.Clear();
				this.uidToProgressCallback.Clear();
				this.defaultLoadCallBack.Clear();
				this.defaultProgressCallback.Clear();
				bgDownloadCallBack = null;
				asset = null;
				path = null;
			}

			/// <summary>
			/// Hands the result to every load callback; one that throws is logged and the rest still run.
			/// </summary>
			public void CallLoadCallbacks(UnityEngine.Object loaded, bool success)
			{
				foreach (var info in uidToLoadCallBack)
				{
					try
					{
						info.Value(loaded, success);
					}
					catch (Exception ex)
					{
						Logger.LogError(ex);
					}
				}

				foreach (var info in defaultLoadCallBack)
				{
					try
					{
						info(loaded, success);
					}
					catch (Exception ex)
					{
						Logger.LogError(ex);
					}
				}
			}

			public void AddLoadCallback(int uid, Action<UnityEngine.Object, bool> callback)
			{
				// uid -1 callbacks accumulate in a list; other uids go into a dictionary, where
				// adding the same uid twice on one loader throws. A running low-priority request
				// is raised to normal priority.
				if (uid == -1)
				{
					this.defaultLoadCallBack.Add(callback);
				}
				else
				{
					this.uidToLoadCallBack.Add(uid, callback);
				}
				if (op != null && op.priority != 0)
				{
					op.priority = 0;
				}
			}

			public void AddProgressCallbackList(int uid, Action<float> callback = null, bool isDefault = true)
			{
				// Same split as load callbacks, except that with isDefault false a -1 callback is
				// also keyed by uid.
				if (uid == -1 && isDefault)
				{
					this.defaultProgressCallback.Add(callback);
				}
				else
				{
					this.uidToProgressCallback.Add(uid, callback);
				}
			}

			public bool NeedCallback(int uid)
			{
				// True for -1; otherwise true only if that uid still has a load callback.
				if (uid == -1)
				{
					return true;
				}
				return uidToLoadCallBack.ContainsKey(uid);
			}

			public void RemoveCallback(int uid)
			{
				// Default callbacks are not tracked by owner, so -1 has nothing to remove.
				if (uid == -1)
				{
					return;
				}
				if (uidToLoadCallBack.ContainsKey(uid))
				{
					uidToLoadCallBack.Remove(uid);
				}
				uidToProgressCallback.Remove(uid);
			}

			public void ClearAllCallback()
			{
				// Drops load callbacks only; progress callbacks remain.
				this.defaultLoadCallBack.Clear();
				this.uidToLoadCallBack.Clear();
			}

			public void SetDone()
			{
				// Marks the loader as started and finished, so the next handler pass calls OnDone
				// on it.
				startRequire = true;
				isDone = true;
			}

			public void OnDone()
			{
				// A loader with no load callbacks only reports to the background callback and
				// clears itself, marking a saved download as fetched. Otherwise the bundle comes
				// from memory, a local file, the downloaded cache file or the request's own
				// buffer, and a failure sets isError and returns so AsyncLoadHandler can retry.
				if (bgDownloadCallBack != null)
				{
					bgDownloadCallBack(null, (www != null && www.error == null));
				}
				if (uidToLoadCallBack.Count == 0 && this.defaultLoadCallBack.Count == 0)
				{
					if (needSaveToLocal && www != null && www.error == null)
					{
						VersionMgr.instance.UpdateNeedDownloadFiles(path);
					}
					this.Clear();
					return;
				}
				AssetBundle bundle = null;
				UnityEngine.Object loaded = null;

				if (this.asset != null)
				{
					//in to memory
					loaded = this.asset;
				}
				else if (!string.IsNullOrEmpty(loadFromLocal))
				{
					// Some local paths are served by BundleCreater instead of being read from
					// disk.
					if (VersionMgr.instance.isNeedReadLocalFile(path))
					{
						bundle = BundleCreater.GetBundleByPath(path);
					}
					else
					{
						bundle = _LoadFromFile(loadFromLocal, path);
					}

				}
				else if (www != null && www.error == null)
				{
					if (needSaveToLocal == true)
					{
						// A saved download is read back from its cache file, and VersionMgr is
						// told the file no longer needs fetching.
						bundle = _LoadFromFile(AssetConst.localCacheURI + path + ".unity3d", path);
						VersionMgr.instance.UpdateNeedDownloadFiles(path);
					}
					else
					{
						bundle = DownloadHandlerAssetBundle.GetContent(www);
					}
				}
				else
				{
					if (www != null)
					{
						if (needSaveToLocal == true)
						{
							// The failed download's cache file is deleted before the error is
							// flagged.
							FileTool.DeleteFile(AssetConst.localCacheURI + path + ".unity3d");
						}
						Logger.LogError("LoadInfo.onDone() www.assetBundle www.url:" + www.url + ",error:" + www.error);
						this.isError = true;
						return;
					}
					else
					{
						// With no request and no local bundle, bundle stays null, and the checks
						// below flag the error.
						Logger.LogError("LoadInfo.onDone() localAssetBundle Miss  path: " + this.loadFromLocal);
					}
				}

				if (www != null)
				{
					www.Dispose();
					www = null;
				}
				if (bundle != null)
				{
					string _nameOnly = path.Substring(path.LastIndexOf("/") + 1);
					// Streamed scene bundles hold no loadable asset, so only the bundle is kept
					// and the callback receives null.
					if (!bundle.isStreamedSceneAssetBundle)
					{
						loaded = bundle.LoadAsset(_nameOnly);
					}
				}
				else
				{
					if (loaded == null)
						Logger.LogError("LoadInfo.onDone() loadBundleFail Err path:" + (www!=null? www.url: (string.IsNullOrEmpty(loadFromLocal)? "not value path": loadFromLocal)));
				}


				if (bundle == null && loaded == null)
				{
					this.isError = true;
					return;
				}
				AssetType aType = AssetConst.GetAssetType(path);
				// The cache count equals the number of callbacks about to be notified, so two uid
				// callbacks and one default give 3 and each caller owns one reference; scenes
				// store no object.
				AssetMgr.instance.UpdateAssetInfoInCache(path, bundle, (aType == AssetType.scene) ? null : loaded, aType, uidToLoadCallBack.Count+defaultLoadCallBack.Count);

				//需要cut而且是场景文件
				if (AssetMgr.instance.IsLoadScene(path))
				{
					// For a main scene file loaded while the active scene is not named Loading,
					// all callbacks are cleared first, so CallLoadCallbacks below finds none.
					UnityEngine.SceneManagement.Scene currentActiveScene = SceneManager.GetActiveScene();
					string activeSceneName = "";
					activeSceneName = currentActiveScene.name;
					//加载场景 将其他回调清除
					if (activeSceneName != "Loading" && !path.Contains(AssetConst.sceneCutFileNameAppend))
					{
						uidToLoadCallBack.Clear();
						uidToProgressCallback.Clear();
						defaultLoadCallBack.Clear();
						defaultProgressCallback.Clear();
					}
				}
					
				CallLoadCallbacks(loaded, true);
				uidToLoadCallBack.Clear();
				uidToProgressCallback.Clear();

				defaultLoadCallBack.Clear();
				defaultProgressCallback.Clear();
			}

			public void Step()
			{
				// Protocol or connection errors, or any error text, set isError; a finished
				// request sets isDone with progress 1, and a local loader is done at once.
				// Progress stays 0 while in error.
				float progress = 0;
				if (!this.isError)
				{
					if (this.www != null)
					{
						if (this.www.result == UnityWebRequest.Result.ProtocolError ||
							this.www.result == UnityWebRequest.Result.ConnectionError)
						{
							this.isError = true;
						}
						else if (this.www.error != null)
						{
							this.isError = true;
						}
						else if (this.www.isDone)
						{
							this.isDone = true;
							progress = 1.0f;
						}
						else
						{
							progress = this.www.downloadProgress;
						}
					}
					else if (!string.IsNullOrEmpty(this.loadFromLocal))
					{
						this.isDone = true;
						progress = 1.0f;
					}
				}
				this._UpdateProgress(progress);
			}

			private void _UpdateProgress(float p)
			{
				// Listeners are called only when the value differs from the last report.
				// lastProgress is recorded only once at least one listener exists, so a change
				// seen with no listeners is still reported later.
				if (p == this.lastProgress)
				{
					return;
				}
				if (uidToProgressCallback.Count == 0 && this.defaultProgressCallback.Count == 0)
				{
					return;
				}

				foreach (var info in this.uidToProgressCallback)
				{
					if (info.Value != null)
					{
						info.Value(p);
					}
				}

				foreach (var info in this.defaultProgressCallback)
				{
					if (info != null)
					{
						info(p);
					}
				}
				this.lastProgress = p;
			}
		}

		/// <summary>
		/// Pooled cache entry: cite counts references, ab is the bundle and obj the main loaded
		/// object (null for scenes).
		/// </summary>
		public class AssetInfo : IClear
		{
			public int cite;
			public AssetBundle ab;
			public UnityEngine.Object obj;
			public AssetType type;

			public void Clear()
			{
				// Fully destroys the object and bundle, then resets every field to its default.
				this.DestroyBundle(true);
				this.cite = 0;
				this.obj = null;
				this.ab = null;
				this.type = AssetType.def;
			}

			public void DestroyBundle(bool full)
			{
				// With full, a GameObject is destroyed, any other object is unloaded, and the
				// bundle is unloaded together with its loaded assets; without it, only the bundle
				// is unloaded and its loaded objects are kept.
				if (full && this.obj != null)
				{
					if (this.obj is GameObject)
					{
						GameObject.Destroy(this.obj);
					}
					else
					{
						Resources.UnloadAsset(this.obj);
					}
					this.obj = null;
				}
				if (this.ab != null)
				{
					this.ab.Unload(full);
					this.ab = null;
				}
			}

			public override string ToString()
			{
				return "[AssetInfo:ab=" + ab + ",obj=" + obj + ",type=" + type + ",cite=" + cite + "]";
			}
		}
	}
}
