/*
 * Loads, instantiates, pools and releases Unity assets on top of AssetMgr, and all of it advances
 * only through the per-frame Step call. Async requests for bundles that are neither cached nor on
 * disk wait in one list per LoadPriority. StepPriorityLoadBundles moves them into _downloadQueue
 * under global and per-priority quotas, StepDownloadBundle starts a few each frame, and
 * StepProcessTimeOutTask frees slots whose callbacks never arrive. Loaded prefabs are queued, and
 * Instantiate creates at most ten per throttled run. Instances are recorded in _assets against
 * their path, so Recycle can either park them in a path-keyed pool, which Step expires by asset
 * type and age, or destroy them and release the asset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace Core.Utilities
{
    /// <summary>
    /// Every member is static, so all callers share one set of queues, pools and caches.
    /// </summary>
    public class Resourcer
    {
        /// <summary>
        /// Pool capacity counted in paths. When AddToPool must create a new path entry while
        /// _poolerKey already holds this many, it first clears the entry at index 0, which is the
        /// earliest one still present.
        /// </summary>
        public static int maxNum = 128;

        //-----pooler
        private static List<PoolObjInfo> _pooler = new List<PoolObjInfo>();
        /// <summary>
        /// Holds the key for the PoolObjInfo at the same index in _pooler. The two lists are added
        /// to, removed from and cleared together, and GetCacheIndex searches this one.
        /// </summary>
        private static List<string> _poolerKey = new List<string>();

        // gameobject pool root
        public static Transform _gameObjectPool;

        //-----record remove reuseable keys
        public static IDictionary<UnityEngine.Object, string> _assets = new Dictionary<UnityEngine.Object, string>();
        /// <summary>
        /// 缓存时间，副本、UI缓存30秒，角色缓存60左右秒
        /// </summary>
        public static Dictionary<AssetType, int> clearCacheTimeByAssetType = new Dictionary<AssetType, int>()
        {
            { AssetType.uiModule, 30 },
            { AssetType.role,60 },
        };
        /// <summary>
        /// 默认缓存时间（秒）
        /// </summary>
        public static int clearCacheTime = 180;


        /// <summary>
        /// 清理检查间隔
        /// </summary>
        public static int checkCacheFrame = 300;
        /// <summary>
        /// 清理间隔检查计数
        /// </summary>
        public static int _checkCacheFrameCount = 0;

        /// <summary>
        /// Pool entry for one asset path. Because it is a struct, reading from _pooler gives a
        /// copy, so AddToPool and GetForPool write the changed value back by index; objs is a
        /// reference shared by every copy.
        /// </summary>
        public struct PoolObjInfo : IClear
        {
            public string path;
            public AssetType assetType;
            public List<UnityEngine.Object> objs;
            /// <summary>
            /// Time.realtimeSinceStartup of the last add or take, which CheckCacheUse compares with
            /// the timeout for assetType.
            /// </summary>
            public float cacheUseTime;

            /// <summary>
            /// Destroys every pooled object, releases the asset with a count equal to the number of
            /// objects, and only then empties the list.
            /// </summary>
            public void Clear()
            {
                assetType = AssetType.def;
                for (int i = objs.Count, j = 0; j < i; j++)
                {
                    UnityEngine.Object.Destroy(objs[j]);
                }

                //卸载资源，调用disassetbundle 卸载
                AssetMgr.instance.UnLoadAsset(path, objs.Count);
                // objs.Count is read by UnLoadAsset above before this clear, so the release count
                // matches the number of destroyed instances.
                objs.Clear();
            }
        }

        //-----timer
        private static IDictionary<UnityEngine.Object, DelayDestroyInfo> _delayDestroy = new Dictionary<UnityEngine.Object, DelayDestroyInfo>();
        /// <summary>
        /// Same keys as _delayDestroy, kept in a list so timerHandler can walk them by index and
        /// remove entries while looping.
        /// </summary>
        private static List<UnityEngine.Object> _delayDestroyKeys = new List<UnityEngine.Object>();
        /// <summary>
        /// Countdown for one object scheduled by RecycleDelay. It is a class, so timerHandler
        /// changes delay on the shared instance.
        /// </summary>
        private class DelayDestroyInfo : IClear
        {
            /// <summary>
            /// Seconds remaining, reduced by timerHandler's t on each Step.
            /// </summary>
            public float delay;
            /// <summary>
            /// Passed on to Recycle when the countdown reaches zero.
            /// </summary>
            public bool canPool;
            public DelayDestroyInfo Init(float delay, bool canPool)
            {
                this.delay = delay;
                this.canPool = canPool;
                return this;
            }
            public void Clear()
            {
            }
        }

        /// <summary>
        /// Everything needed to instantiate a loaded prefab later. _ReuseAsync puts it in
        /// _queueInstancesInfos, Instantiate consumes it, and uid lets RemoveAsync drop it before
        /// that happens.
        /// </summary>
        private struct LoadInfo : IClear
        {
            public string path;
            public System.Action<GameObject> onComplete;
            public UnityEngine.Object prefab;
            public Transform parent;
            public Vector3 localPosition;
            public Quaternion localRotation;
            public Vector3 localScale;
            public int uid;
            /// <summary>
            /// Clears only the reference fields. Since this is a struct, Instantiate calls it on
            /// its own local copy.
            /// </summary>
            public void Clear()
            {
                path = null;
                onComplete = null;
                prefab = null;
                parent = null;
            }
        }

        /// <summary>
        /// Builds paths as type/name, e.g. type "effect" and name "fire" give "effect/fire".
        /// </summary>
        public const string pathFormat = "{0}/{1}";
        /// <summary>
        /// GetAnim and GetAnimAsync pass an empty string as the first argument, so type "hero" and
        /// name "run" give "animations/hero/animation/run".
        /// </summary>
        public const string pathFormatAim = "animations/{0}{1}/animation/{2}";

        public static bool useQueueLoad = true;
        /// <summary>
        /// Global budget for counted loads. CalcAllocateCanLoadCount shares loadingMax minus
        /// loadCount among the priorities.
        /// </summary>
        public static int loadingMax = 10;
        public static int loadFrameDelay = 1;
        /// <summary>
        /// Number of requests promoted into _downloadQueue and not yet released by
        /// ClearLoadRefAction; it is clamped at zero there.
        /// </summary>
        public static int loadCount = 0;

        /// <summary>
        /// Last value handed out by GetUID.
        /// </summary>
        public static int _uid = 0;
        /// <summary>
        /// One waiting list per LoadPriority, indexed by its integer value, so index 0 is AsyncHigh
        /// and index 4 is Steal.
        /// </summary>
        private static List<List<LoadQueueInfo>> _priorityLoadQueue = Enumerable.Range(0, Enum.GetValues(typeof(LoadPriority)).Length).Select(_ => new List<LoadQueueInfo>()).ToList();
        /// <summary>
        /// Maps a waiting request's uid to the index of the priority list it is in, so RemoveAsync
        /// can find it. It is updated on promotion and entries are removed in ClearLoadRefAction.
        /// </summary>
        private static Dictionary<int, int> _uidPriorityDict = new Dictionary<int, int>();
        /// <summary>
        /// Requests that were granted a slot and wait for StepDownloadBundle to start them.
        /// </summary>
        private static List<LoadQueueInfo> _downloadQueue = new List<LoadQueueInfo>();
        /// <summary>
        /// With _downloadDelayFrame at 0, StepDownloadBundle runs on every Step; _downloadPerFrame
        /// caps how many requests one run starts.
        /// </summary>
        private static int _downloadDelayFrame = 0;
        private static int _currFrame = 0;
        private static int _downloadPerFrame = 5;
        /// <summary>
        /// Seconds after downloadStartTime before StepProcessTimeOutTask gives up on a started
        /// request and frees its slot; zero or less disables the timeout.
        /// </summary>
        private static float _downloadTimeOut = 10;
        /// <summary>
        /// Started requests that are watched for completion or timeout.
        /// </summary>
        private static LinkedList<LoadQueueInfo> _downloadCheckLinkedList = new LinkedList<LoadQueueInfo>();

        /// <summary>
        /// Lower values are more urgent. The value is used directly as an index into
        /// _priorityLoadQueue and the LoadPriorityInfo tables, and a stalled request moves to the
        /// value one lower.
        /// </summary>
        public enum LoadPriority
        {
            AsyncHigh = 0,
            AsyncLow = 1,
            Scene = 2,
            PreDownload = 3,
            Steal = 4
        }

        /// <summary>
        /// Quota and bookkeeping for one priority. It is created the first time that priority is
        /// asked for and shared after that.
        /// </summary>
        public class LoadPriorityInfo
        {
            /// <summary>
            /// Tables indexed by LoadPriority. Weight is the fraction of the free global budget a
            /// priority may take, the count is its own cap on concurrent loads, and the time is how
            /// many seconds its head request may wait with no slot before moving up one level. E.g.
            /// PreDownload takes half the free budget, at most 3 at once, and promotes after 10 s.
            /// </summary>
            private static float[] _loadCountWeights = new float[] { 1f, 1f, 1f, 0.5f, 0.1f };
            private static int[] _maxLoadingCounts = new int[] { 10, 10, 10, 3, 1 };
            private static float[] _maxLoadingTimes = new float[] { 0f, 3, 5, 10, 30 };
            private static Dictionary<int, LoadPriorityInfo> _loadPriorityInfos = new Dictionary<int, LoadPriorityInfo>();

            public float LoadCountWeight;
            public int MaxLoadingCount;
            /// <summary>
            /// Requests of this priority that hold a slot; incremented in StepPriorityLoadBundles
            /// and decremented in ClearLoadRefAction.
            /// </summary>
            public int LoadingCount;
            public float MaxLoadingTime;
            /// <summary>
            /// While true, StepPriorityLoadBundles skips this priority and stops part-way through
            /// an allocation.
            /// </summary>
            public bool Unloading;

            public LoadPriorityInfo(float loadCountWeight, int maxLoadingCount, float maxLoadingTime, int loadingCount)
            {
                LoadCountWeight = loadCountWeight;
                MaxLoadingCount = maxLoadingCount;
                MaxLoadingTime = maxLoadingTime;
                LoadingCount = loadingCount;

                Unloading = false;
            }

            /// <summary>
            /// Indexes the static arrays with the enum's integer value, so a value outside 0 to 4
            /// throws IndexOutOfRangeException.
            /// </summary>
            public static LoadPriorityInfo GetLoadPriorityInfo(LoadPriority loadPriority)
            {
                int priority = (int)loadPriority;
                if (!_loadPriorityInfos.ContainsKey(priority))
                {
                    LoadPriorityInfo loadPriorityInfo = new LoadPriorityInfo(
                        _loadCountWeights[priority],
                        _maxLoadingCounts[priority],
                        _maxLoadingTimes[priority],
                        0);
                    _loadPriorityInfos.Add(priority, loadPriorityInfo);
                }

                return _loadPriorityInfos[priority];
            }
        }


        /// <summary>
        /// One async bundle request. The same object moves from a priority list to _downloadQueue
        /// and then to _downloadCheckLinkedList.
        /// </summary>
        public class LoadQueueInfo
        {
            public string queueLoadPath;
            public System.Action<UnityEngine.Object, bool> queueLoadAction;
            public int queueLoadUID;
            /// <summary>
            /// Holds the justDownload flag given to DownloadAssetBundleAsync; StepDownloadBundle
            /// passes it on to GetAsset.
            /// </summary>
            public bool queueUnloadImmediate;
            /// <summary>
            /// Unscaled time when the request was queued, reset on each promotion, and compared
            /// with MaxLoadingTime.
            /// </summary>
            public float addQueueTime;
            /// <summary>
            /// Set when StepDownloadBundle starts the request; the timeout is measured from here.
            /// </summary>
            public float downloadStartTime;
            /// <summary>
            /// Set by ClearLoadRefAction, which lets StepProcessTimeOutTask drop the entry without
            /// a warning.
            /// </summary>
            public bool isDone;
            public LoadPriority loadPriority;
            /// <summary>
            /// Set only when the request is counted into loadCount and LoadingCount. It guards
            /// ClearLoadRefAction, so a counted request is released once, whichever of completion,
            /// timeout or RemoveAsync reaches it first.
            /// </summary>
            public bool canClear;

            public LoadQueueInfo(string path, int uid, System.Action<UnityEngine.Object, bool> ac, bool unloadImmediate, LoadPriority loadPriority)
            {
                queueLoadPath = path;
                queueLoadAction = ac;
                queueLoadUID = uid;
                queueUnloadImmediate = unloadImmediate;
                addQueueTime = Time.unscaledTime;
                this.loadPriority = loadPriority;
            }

            /// <summary>
            /// Releases the load slot. It decrements the global and per-priority counters, clamping
            /// either to zero with a warning, marks the request done and forgets its uid. The
            /// parameters match the load callback so it can run right after that callback.
            /// </summary>
            public void ClearLoadRefAction(UnityEngine.Object obj, bool succ)
            {
                if (!canClear)
                {
                    return;
                }

                Resourcer.loadCount--;
                if (Resourcer.loadCount < 0)
                {
                    Logger.LogWarning($"[Resourcer] StepPriorityLoadBundles: loadCount less than 0");
                    Resourcer.loadCount = 0;
                }

                LoadPriorityInfo currPriorityInfo = LoadPriorityInfo.GetLoadPriorityInfo(loadPriority);
                currPriorityInfo.LoadingCount--;

                if (currPriorityInfo.LoadingCount < 0)
                {
                    Logger.LogWarning($"[Resourcer] StepPriorityLoadBundles: {loadPriority} LoadingCount less than 0");
                    currPriorityInfo.LoadingCount = 0;
                }

                isDone = true;
                _uidPriorityDict.Remove(queueLoadUID);
                canClear = false;
            }
        }

        /// <summary>
        /// Instantiate skips calls until instancesCount exceeds instancesFrameDelay * delayRate.
        /// With both at 1 it works on every second call.
        /// </summary>
        public static int instancesFrameDelay = 1;
        public static int instancesCount = 0;
        /// <summary>
        /// Loaded prefabs waiting to be instantiated; priority loads are inserted at the front.
        /// </summary>
        private static List<LoadInfo> _queueInstancesInfos = new List<LoadInfo>();

        public static int delayRate = 1;
        public static float frameDelay = 1f / Application.targetFrameRate + 0.01f;

        /// <summary>
        /// Maps the hashed bundle path to a map from ToLowerEx'd file name, without folder or
        /// extension, to its TextAsset. GetLua builds it the first time a bundle is asked for.
        /// </summary>
        protected static Dictionary<string, Dictionary<string, UnityEngine.Object>> luaBytes;
        /// <summary>
        /// Maps shader name to shader. _LoadShader fills it, and GetShader returns null until it
        /// exists.
        /// </summary>
        protected static Dictionary<string, Shader> shaderDict;

        // 加载特效后的回调，这里加载特效后许如没有碰撞盒子，美术没给，后面是策划配置，策划也不配，需要特效师去做，不做先写这
        public static Action<GameObject> _effectLoadCompleteDel = (effectObj) =>
        {
            // GetAsync appends this to the callback for the Effect/SkillEffect type. It skips
            // failed loads and adds the component only when it is absent.
            if (effectObj == null)
            {
                return;
            }
            if (effectObj.GetComponent<EffectNodeControl>() == null)
            {
                effectObj.AddComponent<EffectNodeControl>();
            }
        };

        public static Dictionary<string, string> aimDirMap = null;

        /// <summary>
        /// Without a callback, loads synchronously through AssetMgr and returns the asset. With
        /// one, it starts an async load that reports through the callback and returns null at once.
        /// Both paths use AssetType.def.
        /// </summary>
        public static UnityEngine.Object GetAsset(string name, System.Action<UnityEngine.Object, bool> onComplete = null, int uid = -1, bool justDownload = false)
        {
            if (onComplete == null)
            {
                return AssetMgr.instance.GetAsset(name, AssetType.def);
            }
            else
            {
                AssetMgr.instance.GetAssetAsync(name, AssetType.def, onComplete, null, false, uid, justDownload);
                return null;
            }
        }

        /// <summary>
        /// Returns the bytes of one Lua TextAsset from a bundle. It returns null while the cache is
        /// being cleared, when local Lua or local assets are in use, or when the name is absent.
        /// Each entry is removed once returned, so a second request for the same name yields null
        /// until ClearLuaBytes rebuilds the cache.
        /// </summary>
        public static byte[] GetLua(string abPath, string name)
        {
            if (Util.isClearCache)
            {
                return null;
            }
            string abPathRaw = abPath;
            // The cache key is the hashed path while loading uses the raw path, so a changed hash
            // makes a new cache entry.
            VersionMgr.ConvertPathWithHash(ref abPath);

            if (!GameConfig.useLocalLua && AssetMgr.useLocalAsset == false)
            {
                if(luaBytes == null)
                {
                    luaBytes = new Dictionary<string, Dictionary<string, UnityEngine.Object>>();
                }
                Dictionary<string, UnityEngine.Object> luaDict;
                if (!luaBytes.ContainsKey(abPath))
                {
                    // A synchronous load, so the bundle is in AssetMgr's cache before
                    // GetAssetBundleFromCache reads it.
                    GetAsset(abPathRaw);

                    UnityEngine.Object[] texAsset = AssetMgr.instance.GetAssetBundleFromCache(abPathRaw).LoadAllAssets(typeof(TextAsset));
                    int num = texAsset.Length;
                    luaDict = new Dictionary<string, UnityEngine.Object>();
                    for (int i = 0; i < num; i++)
                    {
                        UnityEngine.Object isset = texAsset[i];
                        // Folder and extension are dropped, so an asset named "Login.lua" and a
                        // request for "ui/Login.lua" both reduce to "Login" before ToLowerEx.
                        string fileName = Path.GetFileNameWithoutExtension(isset.name).ToLowerEx();
                        if (luaDict.ContainsKey(fileName))
                        {
                            Logger.LogError("Resourcer.GetLua() 不能有相同的lua文件名:" + fileName);
                        }
                        luaDict.Add(fileName, isset);
                    }
                    texAsset = null;
                    luaBytes.Add(abPath, luaDict);
                }
                string luaFileName = Path.GetFileNameWithoutExtension(name).ToLowerEx();
                luaBytes.TryGetValue(abPath, out luaDict);
                UnityEngine.Object fileBytes = null;
                if (!luaDict.TryGetValue(luaFileName, out fileBytes))
                {
                    return null;
                }
                // Each file is handed out once, and removing it lets the dictionary drop its
                // reference.
                luaDict.Remove(luaFileName);

                return (fileBytes as TextAsset).bytes;
            }
            return null;
        }

        /// <summary>
        /// Sync mode loads the texture and, unless unload is false, unloads the bundle while
        /// keeping the texture. Async mode leaves any unloading to the caller.
        /// </summary>
        public static UnityEngine.Texture GetTexture(string type, string name, System.Action<UnityEngine.Object, bool> onComplete = null, bool unload = true)
        {
            string path = string.Format(pathFormat, type, name);
            if (onComplete == null)
            {
                UnityEngine.Texture tex = (UnityEngine.Texture)GetAsset(path);
                if (unload)
                {
                    AssetMgr.instance.UnLoadAssetBundle(path);
                }
                return tex;
            }
            else
            {
                GetAsset(path, onComplete);
                return null;
            }
        }

        internal static void GetTextureAsync(string type, string name, System.Action<UnityEngine.Object, bool> onComplete)
        {
            string path = string.Format(pathFormat, type, name);
            // This handler comes first in the combined delegate, so the bundle is unloaded before
            // onComplete sees the texture, on success or failure.
            System.Action<UnityEngine.Object, bool> callback = (t2, success) =>
            {
                //卸载
                AssetMgr.instance.UnLoadAssetBundle(path);
            };
            callback += onComplete;
            GetAsset(path, callback);
        }

        /// <summary>
        /// Returns null when the asset is missing; UnLoadAsset runs either way.
        /// </summary>
        public static string GetText(string type, string name)
        {
            string path = string.Format(pathFormat, type, name);
            TextAsset asset = (TextAsset)GetAsset(path);
            string ret = asset != null ? asset.text : null;
            AssetMgr.instance.UnLoadAsset(path);
            return ret;
        }
        /// <summary>
        /// Pending urls in request order, and the combined callback for each url.
        /// GetTextAsyncByPath creates both on first use.
        /// </summary>
        private static List<string> _getTextAsyncByPathPathList;
        private static Dictionary<string, System.Action<string, bool>> _getTextAsyncByPathList;
        /// <summary>
        /// Requests for the same url share one download, and all their callbacks run together.
        /// </summary>
        public static void GetTextAsyncByPath(string url, System.Action<string, bool> completeCallback)
        {
            if(_getTextAsyncByPathList == null)
            {
                _getTextAsyncByPathPathList = new List<string>();
                _getTextAsyncByPathList = new Dictionary<string, Action<string, bool>>();
            }

            if(_getTextAsyncByPathList.ContainsKey(url))
            {
                _getTextAsyncByPathList[url] += completeCallback;
            }
            else
            {
                // A new url goes to the end of the list, and StepGetTextAsync serves urls one at a
                // time from the front.
                _getTextAsyncByPathList[url] = completeCallback;
                _getTextAsyncByPathPathList.Add(url);
            }
        }

        private static UnityWebRequest _webRequest;
        /// <summary>
        /// Called from Step, it runs at most one UnityWebRequest at a time, for the url at the head
        /// of the list. The first call sends the request and later calls poll it. On error every
        /// callback for the url gets an empty string and false, and on completion the text and
        /// true. The url is then dropped and the request disposed, so the next call starts the next
        /// url.
        /// </summary>
        public static void StepGetTextAsync()
        {
            if(_getTextAsyncByPathPathList == null || _getTextAsyncByPathPathList.Count == 0)
            {
                return;
            }

            if(_webRequest == null)
            {
                _webRequest = UnityWebRequest.Get(_getTextAsyncByPathPathList[0]);
                _webRequest.SendWebRequest();
            }
            else
            {
                bool downloadStatus = false;
                if (_webRequest.error != null)
                {
                    downloadStatus = true;
                    _getTextAsyncByPathList[_webRequest.url].Invoke("", false);
                }
                else if (_webRequest.isDone)
                {
                    downloadStatus = true;
                    _getTextAsyncByPathList[_webRequest.url].Invoke(_webRequest.downloadHandler.text, true);
                }
                if(downloadStatus)
                {
                    // Removes by the head key, which is the url this request was created for.
                    string key = _getTextAsyncByPathPathList[0];
                    _getTextAsyncByPathPathList.RemoveAt(0);
                    _getTextAsyncByPathList.Remove(key);
                    _webRequest.Dispose();
                    _webRequest = null;
                }
            }
        }

        /// <summary>
        /// Returns null until _LoadShader has built shaderDict. A miss falls back to the cached
        /// shader bundle with slashes replaced by dashes, e.g. "Custom/Water" is looked up as
        /// "Custom-Water", and the result is cached even when it is null. When the bundle is not
        /// cached, nothing is stored.
        /// </summary>
        public static Shader GetShader(string path)
        {
            if (shaderDict == null)
            {
                return null;
            }
            Shader myShader = null;


            if (shaderDict.TryGetValue(path, out myShader))
            {
                return myShader;
            }

            var assetBundle = AssetMgr.instance.GetAssetBundleFromCache(AssetConst.GetAssetDir(AssetType.shader)+ "shader");
            if (assetBundle != null)
            {
                myShader = assetBundle.LoadAsset<Shader>(path.Replace("/", "-"));
                shaderDict.Add(path, myShader);
            }
            return myShader;
        }

        /// <summary>
        /// Empties the shader map, asks Engine to stop the _LoadShader coroutine by name, and
        /// unloads the shader bundle with its full reference count from GetAssetsCiteByPath. It
        /// then loads the shaders again through WarmupShader.
        /// </summary>
        public static void RefershShader()
        {
            if (shaderDict != null)
            {
                shaderDict.Clear();
            }
            Engine.instance.StopCoroutine("_LoadShader");
            int cnt = AssetMgr.instance.GetAssetsCiteByPath("shader/shader");
            AssetMgr.instance.UnLoadAsset("shader/shader", cnt);
            WarmupShader();
        }

        /// <summary>
        /// Marks shader loading as started, then runs _LoadShader directly for local assets.
        /// Otherwise it runs _LoadShader once the shader bundle download completes at AsyncHigh
        /// priority, whatever the success flag.
        /// </summary>
        public static void WarmupShader()
        {
            AssetsBehaviour.instance.loadShaderStatus = LoadShaderStatus.loadShader_Asyn_start;
            Logger.LogWarning("Resourcer.WarmupShader()");
            if (GameConfig.instance.useLocalAssets)
            {
                Engine.instance.StartCoroutine(_LoadShader());
            }
            else
            {
                DownloadAssetBundleAsync(AssetConst.GetAssetDir(AssetType.shader)+ "shader", (obj, success) =>
                {
                    Engine.instance.StartCoroutine(_LoadShader());
                }, -1, LoadPriority.AsyncHigh, false);
            }
        }

        /// <summary>
        /// Loads every Shader from the cached shader bundle asynchronously, rebuilds shaderDict
        /// keyed by shader name, then marks loading done. The bundle must already be in AssetMgr's
        /// cache, because sbs is used without a check.
        /// </summary>
        static IEnumerator _LoadShader()
        {
            AssetBundle sbs = AssetMgr.instance.GetAssetBundleFromCache("shader/shader");

            AssetBundleRequest request = sbs.LoadAllAssetsAsync(typeof(Shader));
            yield return request;
            // A second wait, in case the request is still not done after the first yield.
            if (!request.isDone)
            {
                yield return request;
            }

            UnityEngine.Object[] objs = request.allAssets;
            shaderDict = new Dictionary<string, Shader>();
            for (int i = 0; i < objs.Length; i++)
            {
                if (objs[i] is Shader)
                {
                    shaderDict.Add(objs[i].name, objs[i] as Shader);
                }
            }
            AssetsBehaviour.instance.loadShaderStatus = LoadShaderStatus.loadShader_Async_done;
        }

        /// <summary>
        /// Loads synchronously, then unloads the bundle while keeping the material.
        /// </summary>
        public static Material GetMaterial(string path)
        {
            Material go = (Material)GetAsset(path);
            AssetMgr.instance.UnLoadAssetBundle(path);
            return go;
        }

        /// <summary>
        /// Returns null when the asset is missing or not a TextAsset; UnLoadAsset runs either way.
        /// </summary>
        public static byte[] GetBytes(string type, string name)
        {
            string path = string.Format(pathFormat, type, name);
            TextAsset asset = (TextAsset)GetAsset(path);
            byte[] bytes = asset != null ? asset.bytes : null;
            AssetMgr.instance.UnLoadAsset(path);
            return bytes;
        }

        /// <summary>
        /// UnLoadAsset runs before onCom. onCom receives null when the load fails or the asset is
        /// not a TextAsset.
        /// </summary>
        public static void GetBytesAsync(string type, string name, System.Action<byte[]> onCom)
        {
            string path = string.Format(pathFormat, type, name);
            System.Action<UnityEngine.Object, bool> callback = (obj, success) =>
            {
                TextAsset asset = obj as TextAsset;
                byte[] bytes = asset != null ? asset.bytes : null;
                AssetMgr.instance.UnLoadAsset(path);
                onCom(bytes);
            };
            GetAsset(path, callback);
        }

        /// <summary>
        /// The path comes from pathFormatAim, and the bundle is unloaded once the clip is taken.
        /// </summary>
        public static AnimationClip GetAnim(string type, string name, string animDir)
        {
            string path = null;
            path = string.Format(pathFormatAim, "", type, name);

            AnimationClip anim = (AnimationClip)GetAsset(path);
            AssetMgr.instance.UnLoadAssetBundle(path);
            return anim;
        }

        /// <summary>
        /// Passes cb straight to GetAsset, so a null cb makes this a synchronous load.
        /// </summary>
        public static void GetAnimAsync(string type, string name, string animDir, System.Action<UnityEngine.Object, bool> cb = null)
        {
            string path = null;
            path = string.Format(pathFormatAim, "", type, name);
            _ = (AnimationClip)GetAsset(path, cb);
        }

        public static RuntimeAnimatorController GetController(string name)
        {
            RuntimeAnimatorController controller = (RuntimeAnimatorController)GetAsset(name);
            AssetMgr.instance.UnLoadAssetBundle(name);
            return controller;
        }

        public static void GetController(string name, System.Action<RuntimeAnimatorController> onCom)
        {
            GetAsset(name, (c, success) =>
            {
                // The bundle is unloaded before onCom receives the controller.
                AssetMgr.instance.UnLoadAssetBundle(name);
                RuntimeAnimatorController controller = (RuntimeAnimatorController)c;
                onCom(controller);
            });
        }

        /// <summary>
        /// In async mode the bundle is unloaded after onCom has run, and the method returns null.
        /// </summary>
        public static AudioClip GetAudioClip(string path, System.Action<AudioClip> onCom = null)
        {
            if (onCom == null)
            {
                AudioClip clip = (AudioClip)GetAsset(path);
                AssetMgr.instance.UnLoadAssetBundle(path);
                return clip;
            }
            else
            {
                GetAsset(path, (c, success) =>
                {
                    AudioClip clip = (AudioClip)c;
                    onCom(clip);
                    AssetMgr.instance.UnLoadAssetBundle(path);
                });
                return null;
            }
        }

        /// <summary>
        /// Loads synchronously without unloading. For instances made by _Reuse, the reference is
        /// released later through RemoveAssetRef or pool clearing.
        /// </summary>
        public static GameObject GetPrefab(string type, string name)
        {
            string path = string.Format(pathFormat, type, name);
            return (GameObject)GetAsset(path);
        }

        /// <summary>
        /// Passes uid -1, so a new uid is generated and returned for RemoveAsync.
        /// </summary>
        public static int GetPrefabAsync(string type, string name, System.Action<UnityEngine.Object, bool> onComplete, LoadPriority loadPriority = LoadPriority.AsyncLow)
        {
            return GetPrefabAsync(type, name, onComplete, -1, false, LoadPriority.AsyncLow);
        }

        /// <summary>
        /// Adapts a GameObject callback to the Object callback by casting, and returns the request
        /// uid.
        /// </summary>
        public static int GetPrefabGoAsync(string type, string name, System.Action<GameObject, bool> onComplete, LoadPriority loadPriority = LoadPriority.AsyncLow)
        {
            System.Action<UnityEngine.Object, bool> cb = (obj, a) =>
            {
                onComplete((GameObject)obj, a);
            };
            return GetPrefabAsync(type, name, cb, -1, false, LoadPriority.AsyncLow);
        }

        /// <summary>
        /// isPriorityLoad replaces loadPriority with AsyncHigh.
        /// </summary>
        public static int GetPrefabAsync(string type, string name, System.Action<UnityEngine.Object, bool> onComplete, int uid, bool isPriorityLoad = false, LoadPriority loadPriority = LoadPriority.AsyncLow)
        {
            string path = string.Format(pathFormat, type, name);
            if (isPriorityLoad)
            {
                loadPriority = LoadPriority.AsyncHigh;
            }
            return DownloadAssetBundleAsync(path, onComplete, uid, loadPriority, false);
        }

        /// <summary>
        /// Returns the uid that identifies the request, creating one when -1 is passed. A null
        /// callback is only logged. Cached or local bundles skip the queue: with justDownload the
        /// callback gets (null, true) at once, otherwise GetAsset loads it. Any other bundle waits
        /// in its priority list for Step.
        /// </summary>
        public static int DownloadAssetBundleAsync(string path, System.Action<UnityEngine.Object, bool> callback, int uid = -1, LoadPriority loadPriority = LoadPriority.AsyncLow, bool justDownload = false)
        {
            if (callback == null)
            {
                Logger.LogError("[DownloadAssetBundleAsync] callback cannot be null, path: " + path);
            }

            if (uid == -1)
            {
                uid = GetUID();
            }

            // 队列加载
            if (!AssetMgr.instance.CheckAssetCache(path) && !IsLocalAsset(path) && path != "MAIN/UI_JustBgPanel")
            {
                // The request waits in its priority list until StepPriorityLoadBundles grants it a
                // slot.
                int priorityIndex = (int)loadPriority;
                LoadQueueInfo queueInfo = new LoadQueueInfo(path, uid, callback, justDownload, loadPriority);
                _priorityLoadQueue[priorityIndex].Add(queueInfo);
                // Dictionary.Add throws if this uid is already waiting, so a caller-supplied uid
                // must not repeat one still queued.
                _uidPriorityDict.Add(uid, priorityIndex);
            }
            else
            {
                if (justDownload)
                {
                    callback(null, true);
                }
                else
                {
                    GetAsset(path, callback, uid);
                }
            }
            return uid;
        }

        /// <summary>
        /// Paths, after ToLower, already found on disk. Once listed, a path counts as local without
        /// asking VersionMgr again.
        /// </summary>
        private static List<string> _localFiles = new List<string>();

        /// <summary>
        /// A path is local if it was found before, or if VersionMgr does not need to download it
        /// and a .unity3d file exists in the streaming or local cache location. Positive results
        /// are remembered, and negative ones are checked again on the next call.
        /// </summary>
        public static bool IsLocalAsset(string path)
        {
            path = path.ToLower();
            if (_localFiles.Contains(path))
            {
                return true;
            }

            // first, check path exist in resum file map
            if (VersionMgr.instance.NeedDownloadFile(path))
            {
                return false;
            }

            if (FileTool.IsExistFile($"{AssetConst.localStreamURI}{path}.unity3d", "and/" + path + ".unity3d"))
            {
                _localFiles.Add(path);
                return true;
            }
            else if (FileTool.IsExistFile($"{AssetConst.localCacheURI}{path}.unity3d", ""))
            {
                _localFiles.Add(path);
                return true;
            }
            return false;
        }

        public static string GetLocalPath(string path)
        {
            return "";
        }

        /// <summary>
        /// 改变加载优先级时使用
        /// </summary>
        /// <param name="loadPriority"></param>
        public static void ClearLoadPriorityQueue(LoadPriority loadPriority)
        {
            // Waiting requests of this priority are dropped without their callbacks being called.
            List<LoadQueueInfo> queue = _priorityLoadQueue[(int)loadPriority];
            LoadPriorityInfo loadPriorityInfo = LoadPriorityInfo.GetLoadPriorityInfo(loadPriority);

            queue.Clear();
        }

        public static GameObject Get(string type, string name)
        {
            return Get(type, name, Vector3.zero, Quaternion.identity);
        }

        /// <summary>
        /// Takes a pooled or new instance and places it in world space with no parent.
        /// </summary>
        public static GameObject Get(string type, string name, Vector3 position, Quaternion rotation)
        {
            GameObject go = _Reuse(type, name);
            if (go != null)
            {
                Transform tf = go.transform;
                tf.position = position;
                tf.rotation = rotation;
                // Unparenting after setting the pose takes a pooled object out from under the
                // inactive _gameObjectPool root, which would otherwise keep it inactive in the
                // hierarchy.
                tf.parent = null;
            }
            return go;
        }

        /// <summary>
        /// Returns the object with whatever transform it had; a pooled object is still under the
        /// pool root.
        /// </summary>
        public static GameObject GetPure(string type, string name)
        {
            return _Reuse(type, name);
        }

        public static GameObject Get(string type, string name, Transform parent)
        {
            return Get(type, name, parent, Vector3.zero, Quaternion.identity, Vector3.one);
        }

        public static GameObject Get(string type, string name, Transform parent, Vector3 localPosition, Quaternion localRotation)
        {
            return Get(type, name, parent, localPosition, localRotation, Vector3.one);
        }

        /// <summary>
        /// Parents first, then sets the local pose, so the values are relative to parent.
        /// </summary>
        public static GameObject Get(string type, string name, Transform parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
        {
            GameObject go = _Reuse(type, name);
            if (go != null)
            {
                Transform tf = go.transform;
                tf.parent = parent;
                tf.localPosition = localPosition;
                tf.localRotation = localRotation;
                tf.localScale = localScale;
            }
            return go;
        }

        /// <summary>
        /// Takes an instance from the pool for tag/name, or else loads the prefab synchronously and
        /// instantiates it. A new instance is renamed and recorded in _assets, so Recycle can pool
        /// it later. Returns null when the prefab cannot be loaded.
        /// </summary>
        public static GameObject _Reuse(string tag, string name)
        {
            tag = tag.ToLowerEx();
            string path = string.Format(pathFormat, tag, name);

            GameObject go = GetForPool(path) as GameObject;
            if (go != null)
            {
                return go;
            }

            GameObject prefab = GetPrefab(tag, name);
            if (prefab != null)
            {
                go = UnityEngine.Object.Instantiate(prefab);
                // E.g. an instance of "Hero_PC" named "Hero_PC(Clone)" ends up as "Hero".
                go.name = go.name.Replace("(Clone)", "");
                go.name = go.name.Replace("_PC", "");
                AddAssetRef(path, go);
                return go;
            }
            return null;
        }

        /// <summary>
        /// Async counterpart of Get. Returns the uid to pass to RemoveAsync, or -1 when a pooled
        /// instance was delivered synchronously.
        /// </summary>
        public static int GetAsync(string type, string name, System.Action<GameObject> onComplete)
        {
            return GetAsync(type, name, null, onComplete, false, LoadPriority.AsyncLow);
        }
        public static int GetAsync(string type, string name, Transform parent, System.Action<GameObject> onComplete, bool isPriorityLoad = false, LoadPriority loadPriority = LoadPriority.AsyncLow)
        {
            return GetAsync(type, name, parent, Vector3.zero, Quaternion.identity, Vector3.one, onComplete, isPriorityLoad, loadPriority);
        }

        public static int GetAsync(string type, string name, Transform parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale, System.Action<GameObject> onComplete, bool isPriorityLoad = false, LoadPriority loadPriority = LoadPriority.AsyncLow)
        {
            // The comparison is exact and case-sensitive, so only this spelling of the type gets
            // the effect callback.
            if (type == "Effect/SkillEffect")
            {
                onComplete += _effectLoadCompleteDel;
            }

            return _ReuseAsync(type, name, onComplete, parent, localPosition, localRotation, localScale, isPriorityLoad, loadPriority);
        }

        /// <summary>
        /// Wraps from int.MaxValue back to 1, so it never returns 0 or -1, the value that callers
        /// use to mean no uid.
        /// </summary>
        public static int GetUID()
        {
            if (_uid == int.MaxValue)
            {
                _uid = 0;
            }
            _uid++;
            return _uid;
        }
        /// <summary>
        /// A pooled instance is set up and handed to onComplete before -1 is returned. Otherwise
        /// the prefab is loaded through the priority queue under a new uid. When it arrives, a
        /// LoadInfo joins the instantiation queue, at the front for priority loads, and a null
        /// prefab calls onComplete(null) right away.
        /// </summary>
        public static int _ReuseAsync(string type, string name, System.Action<GameObject> onComplete, Transform parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale, bool isPriorityLoad = false, LoadPriority loadPriority = LoadPriority.AsyncLow)
        {
            string path = string.Format(pathFormat, type, name);

            GameObject go = GetForPool(path) as GameObject;
            if (go != null)
            {
                Transform tf = go.transform;
                tf.parent = parent;
                tf.localPosition = localPosition;
                tf.localRotation = localRotation;
                tf.localScale = localScale;
                onComplete(go);
                return -1;
            }

            // The same uid names both the bundle request and the later LoadInfo, so one
            // RemoveAsync cancels either stage.
            int uid = GetUID();

            System.Action<UnityEngine.Object, bool> loadPrefabAction = (prefab, success) =>
            {
                if (prefab != null)
                {
                    LoadInfo info;
                    info.path = path;
                    info.parent = parent;
                    info.onComplete = onComplete;
                    info.prefab = prefab;
                    info.localPosition = localPosition;
                    info.localRotation = localRotation;
                    info.localScale = localScale;
                    info.uid = uid;
                    if (isPriorityLoad)
                    {
                        _queueInstancesInfos.Insert(0, info);
                    }
                    else
                    {
                        _queueInstancesInfos.Add(info);
                    }
                }
                else
                {
                    onComplete(null);
                }
            };
            GetPrefabAsync(type, name, loadPrefabAction, uid, isPriorityLoad, loadPriority);
            return uid;
        }

        /// <summary>
        /// Each run that is not throttled takes up to ten queued LoadInfos from the front. It
        /// instantiates and positions each one, records it in _assets and then calls its callback.
        /// </summary>
        public static void Instantiate()
        {
            instancesCount++;
            if (instancesCount <= instancesFrameDelay * delayRate)
            {
                return;
            }
            instancesCount = 0;
            // The cap spreads a burst across frames, e.g. 25 queued loads take three runs, which
            // is six Step calls with the default throttle.
            int count = 10;
            while (count > 0 && _queueInstancesInfos.Count > 0)
            {
                count--;
                LoadInfo info = _queueInstancesInfos[0];
                _queueInstancesInfos.RemoveAt(0);

                System.Action<GameObject> callback = info.onComplete;
                GameObject go = null;
                if (info.prefab != null)
                {
                    go = UnityEngine.Object.Instantiate(info.prefab) as GameObject;
                    if (go == null)
                    {
                        Logger.LogError("[Resourcer] Instantiate: go is null, " + info.path + " cannot be instantiate, check!!!");
                    }
                    else
                    {
                        go.name = go.name.Replace("(Clone)", "");
                        Transform tf = go.transform;
                        tf.parent = info.parent;
                        tf.localPosition = info.localPosition;
                        tf.localRotation = info.localRotation;
                        tf.localScale = info.localScale;
                        AddAssetRef(info.path, go);
                        // Clears only the local copy; the queue entry was already removed above.
                        info.Clear();
                    }
                }
                // The callback also gets called with null when the queued prefab is null or is
                // not a GameObject.
                callback(go);
            }
        }

        public static void Recycle(string path, int num)
        {
            AssetMgr.instance.UnLoadAsset(path, num);
        }


        public static void Recycle(string path)
        {
            AssetMgr.instance.UnLoadAsset(path);
        }

        /// <summary>
        /// full chooses UnLoadAsset over UnLoadAssetBundle for the path.
        /// </summary>
        public static void Recycle(string path, bool full)
        {
            if (full)
            {
                AssetMgr.instance.UnLoadAsset(path);
            }
            else
            {
                AssetMgr.instance.UnLoadAssetBundle(path);
            }
        }

        /// <summary>
        /// Defaults to pooling the object.
        /// </summary>
        public static void Recycle(UnityEngine.Object go)
        {
            Recycle(go, true);
        }

        public static void RecycleDelay(UnityEngine.Object go, float delay)
        {
            RecycleDelay(go, delay, true);
        }

        /// <summary>
        /// Schedules Recycle after delay seconds of Step time. Destroyed objects are ignored, and a
        /// second call for an object already scheduled keeps the first delay.
        /// </summary>
        public static void RecycleDelay(UnityEngine.Object go, float delay, bool canPool)
        {
            if (!go)
            {
                return;
            }
            if (!_delayDestroy.ContainsKey(go))
            {
                _delayDestroy.Add(go, new DelayDestroyInfo().Init(delay, canPool));
                _delayDestroyKeys.Add(go);
            }
        }

        public static void Recycle(UnityEngine.Object go, bool canPool)
        {
            Recycle(go, canPool, true);
        }

        /// <summary>
        /// Does nothing while the engine is quitting or for a destroyed object. With canPool, an
        /// object recorded in _assets goes to the pool under its recorded path and keeps its
        /// record, while any other object is destroyed. Without canPool, the asset reference is
        /// released and the object is destroyed if destroy is set.
        /// </summary>
        public static void Recycle(UnityEngine.Object go, bool canPool, bool destroy)
        {
            if (Engine.isQuitting || go == null)
            {
                return;
            }

            if (canPool)
            {
                string path = null;
                if (_assets.TryGetValue(go, out path))
                {
                    // The object keeps its _assets entry while pooled; ClearCache removes it when
                    // the pool entry goes.
                    AddToPool(go, path);
                }
                else
                {
                    UnityEngine.Object.Destroy(go);
                }
            }
            else
            {
                RemoveAssetRef(go);
                if (destroy)
                {
                    UnityEngine.Object.Destroy(go);
                }
            }
        }

        /// <summary>
        /// Counts each scheduled delay down by t and recycles the objects that reach zero. It walks
        /// backwards so RemoveAt keeps the lower indices valid. E.g. a delay of 0.5 with t of 0.2
        /// leaves 0.3, then 0.1, and the object is recycled on the third call.
        /// </summary>
        public static void timerHandler(float t)
        {
            int count = _delayDestroyKeys.Count;
            if (count == 0)
            {
                return;
            }
            for (int i = count - 1; i >= 0; i--)
            {
                UnityEngine.Object go = _delayDestroyKeys[i];
                DelayDestroyInfo info = _delayDestroy[go];
                info.delay -= t;
                if (info.delay <= 0)
                {
                    _delayDestroyKeys.RemoveAt(i);
                    _delayDestroy.Remove(go);
                    Recycle(go, info.canPool);
                }
                else
                {
                    _delayDestroy[go] = info;
                }
            }
        }

        /// <summary>
        /// Dictionary.Add throws if the object is already recorded, so each instance must be
        /// registered only once.
        /// </summary>
        public static void AddAssetRef(string path, UnityEngine.Object go)
        {
            _assets.Add(go, path);
        }

        /// <summary>
        /// Acts only on objects recorded here. It releases one asset reference, forgets the object
        /// and destroys the renderer material instances, and it expects go to be a GameObject.
        /// </summary>
        public static void RemoveAssetRef(UnityEngine.Object go)
        {
            string path = null;
            if (_assets.TryGetValue(go, out path))
            {
                AssetMgr.instance.UnLoadAsset(path);
                _assets.Remove(go);
                ClearRendererMaterialInstance((GameObject)go);
            }
        }

        /// <summary>
        /// Clones are not recorded in _assets, so Recycle with pooling destroys them instead of
        /// pooling them.
        /// </summary>
        public static GameObject Clone(GameObject prefab, Transform parent)
        {
            return Clone(prefab, parent, Vector3.zero, Quaternion.identity, Vector3.one);
        }

        public static GameObject Clone(GameObject prefab, Transform parent, Vector3 localPosition, Quaternion localRotation)
        {
            return Clone(prefab, parent, localPosition, localRotation, Vector3.one);
        }

        public static GameObject Clone(GameObject prefab, Transform parent, Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
        {
            if (prefab != null)
            {
                GameObject go = UnityEngine.Object.Instantiate(prefab);
                go.name = go.name.Replace("(Clone)", "");
                if (go != null)
                {
                    Transform tf = go.transform;
                    tf.parent = parent;
                    tf.localPosition = localPosition;
                    tf.localRotation = localRotation;
                    tf.localScale = localScale;
                }
                return go;
            }
            return null;
        }

        public static GameObject Clone(GameObject prefab)
        {
            return Clone(prefab, Vector3.zero, Quaternion.identity);
        }

        public static GameObject Clone(GameObject prefab, Vector3 position, Quaternion rotation)
        {
            if (prefab != null)
            {
                GameObject go = UnityEngine.Object.Instantiate(prefab);
                go.name = go.name.Replace("(Clone)", "");
                if (go != null)
                {
                    Transform tf = go.transform;
                    tf.position = position;
                    tf.rotation = rotation;
                }
                return go;
            }
            return null;
        }

        /// <summary>
        /// Adds an object to the pool entry for its lower-cased path, creating the entry when it is
        /// absent. It refreshes the entry's use time and reparents GameObjects under a hidden pool
        /// root. The root is created once, kept across scene loads and placed at y = -10000.
        /// </summary>
        public static void AddToPool(UnityEngine.Object go, string path)
        {
            if (go == null)
            {
                return;
            }
            PoolObjInfo info;

            path = path.ToLower();

            int cacheIndex = GetCacheIndex(path);
            if (cacheIndex != -1)
            {
                info = _pooler[cacheIndex];
                // The path check only logs, and the object is still added.
                if (info.path != path)
                {
                    Logger.LogError("AddToPool  Error CachesPath is " + info.path + "  CurPath " + path);
                }

                if (info.objs.Contains(go))
                {
                    Logger.LogError(string.Format("AddToPool Exists go={0}", go));
                }
                else
                {
                    info.objs.Add(go);
                    info.cacheUseTime = Time.realtimeSinceStartup;
                    // Writes back the modified struct copy; objs is shared, but cacheUseTime lives
                    // only in the copy.
                    _pooler[cacheIndex] = info;
                }
            }
            else
            {
                info = new PoolObjInfo
                {
                    path = path,
                    assetType = AssetConst.GetAssetType(path),
                    objs = new List<UnityEngine.Object> { go },
                    cacheUseTime = Time.realtimeSinceStartup,
                };
                // Eviction comes before the new entry is added, so the pool holds at most maxNum
                // paths afterwards.
                if (_poolerKey.Count >= maxNum)
                {
                    ClearCache(0);
                }
                _pooler.Add(info);
                _poolerKey.Add(path);
            }

            if (_gameObjectPool == null)
            {
                GameObject pGo = new GameObject("_gameObjectPool");
                // An inactive root makes every pooled child inactive in the hierarchy without
                // changing each child's own active flag.
                pGo.SetActive(false);
                UnityEngine.Object.DontDestroyOnLoad(pGo);
                _gameObjectPool = pGo.transform;
                _gameObjectPool.position = new Vector3(0, -10000, 0);
            }
            GameObject obj = go as GameObject;
            if (obj != null)
            {
                obj.transform.parent = _gameObjectPool;
            }
        }


        /// <summary>
        /// Takes one object from the end of the pool entry for the path, discarding destroyed ones
        /// on the way, or returns null. The use time is refreshed even when every remaining object
        /// turns out destroyed. An emptied entry stays in the pool until it expires.
        /// </summary>
        public static UnityEngine.Object GetForPool(string path)
        {
            path = path.ToLowerEx();
            int cacheIndex = GetCacheIndex(path);
            if (cacheIndex == -1)
            {
                return null;
            }
            PoolObjInfo info = _pooler[cacheIndex];
            if (info.objs.Count <= 0)
            {
                return null;
            }
            else
            {
                info.cacheUseTime = Time.realtimeSinceStartup;
                _pooler[cacheIndex] = info;
            }

            UnityEngine.Object obj = null;

            for (int i = info.objs.Count - 1; i >= 0; i--)
            {
                obj = info.objs[i];
                if (obj == null)
                {
                    info.objs.RemoveAt(i);
                    continue;
                }

                GameObject go = obj as GameObject;
                if (go != null && path.Contains("gui/"))
                {
                    // 排查问题使用
                    go.SetActive(false);
                    go.SetActive(true);
                }
                info.objs.RemoveAt(i);
                break;
            }

            return obj;
        }

        /// <summary>
        /// A linear search, so each lookup costs up to maxNum string comparisons.
        /// </summary>
        private static int GetCacheIndex(string path)
        {
            return _poolerKey.IndexOf(path);
        }

        /// <summary>
        /// Must be called once per frame for any queued load, delayed recycle, text download or
        /// pool expiry to advance. Promotion runs before StepDownloadBundle, so a request granted a
        /// slot can start in the same frame.
        /// </summary>
        public static void Step()
        {
            float dt = Time.deltaTime;
            float now = Time.unscaledTime;
            StepGetTextAsync();
            timerHandler(dt);
            StepPriorityLoadBundles(now);
            StepDownloadBundle(now);
            StepProcessTimeOutTask(now);

            if (_queueInstancesInfos.Count > 0)
            {
                Instantiate();
            }
            if (_pooler.Count > 0)
            {
                _checkCacheFrameCount++;
                // With checkCacheFrame at 300, expiry runs once per 300 Steps while the pool has
                // entries, which is about every 5 s at 60 fps.
                if (_checkCacheFrameCount >= checkCacheFrame)
                {
                    CheckCacheUse();
                    _checkCacheFrameCount = 0;
                }
            }

        }

        /// <summary>
        /// Walks the started requests. Finished ones are removed, and those older than
        /// _downloadTimeOut are logged and have their slot released, so a lost callback does not
        /// hold quota. The next node is read before removal so the walk can continue.
        /// </summary>
        private static void StepProcessTimeOutTask(float now)
        {
            if (_downloadCheckLinkedList.Count == 0)
            {
                return;
            }

            var node = _downloadCheckLinkedList.First;
            while (node != null)
            {
                var queueInfo = node.Value;
                var lastNode = node;
                node = node.Next;
                if (queueInfo.isDone || (_downloadTimeOut > 0 && now - queueInfo.downloadStartTime > _downloadTimeOut))
                {
                    _downloadCheckLinkedList.Remove(lastNode);
                    if (!queueInfo.isDone && now - queueInfo.downloadStartTime > _downloadTimeOut)
                    {
                        Logger.LogWarning($"[Resourcer] {queueInfo.queueLoadPath} GetAsset time out: {now - queueInfo.downloadStartTime}s, maybe callback not invoke, or loadInfo is not done when invoke RemoveAsync, check!!!");
                        // canClear is false afterwards, so a late completion does not decrement
                        // the counters again, though the caller's callback still runs when it
                        // arrives.
                        queueInfo.ClearLoadRefAction(null, false);
                    }
                }
            }
        }

        /// <summary>
        /// Starts up to _downloadPerFrame requests from the front of _downloadQueue through
        /// GetAsset and registers each for timeout checks. On completion the caller's callback runs
        /// first, then ClearLoadRefAction frees the slot.
        /// </summary>
        private static void StepDownloadBundle(float now)
        {
            if (_currFrame < _downloadDelayFrame)
            {
                _currFrame++;
                return;
            }
            _currFrame = 0;

            int count = System.Math.Min(_downloadPerFrame, _downloadQueue.Count);
            for (int i = 0; i < count; i++)
            {
                LoadQueueInfo queueInfo = _downloadQueue[i];
                string path = queueInfo.queueLoadPath;
                int uid = queueInfo.queueLoadUID;
                bool justDownload = queueInfo.queueUnloadImmediate;
                queueInfo.downloadStartTime = now;
                _downloadCheckLinkedList.AddLast(queueInfo);
                // queueInfo is declared inside the loop, so each lambda captures its own request.
                GetAsset(path, (obj, succ) =>
                {
                    queueInfo.queueLoadAction(obj, succ);
                    queueInfo.ClearLoadRefAction(obj, succ);
                }, uid, justDownload);
            }
            // The started requests are removed in one call after the loop, so the indices read
            // above stay valid.
            _downloadQueue.RemoveRange(0, count);
        }

        /// <summary>
        /// Visits priorities from most to least urgent, so the urgent ones use up loadCount first
        /// and leave less of loadingMax for the rest. A priority that is granted slots sends that
        /// many requests from its front to _downloadQueue. One granted none, other than AsyncHigh,
        /// moves its head request up one level once it has waited longer than MaxLoadingTime, one
        /// request per Step.
        /// </summary>
        private static void StepPriorityLoadBundles(float now)
        {
            for (int i = 0; i < _priorityLoadQueue.Count; i++)
            {
                List<LoadQueueInfo> queue = _priorityLoadQueue[i];
                LoadPriorityInfo loadPriorityInfo = LoadPriorityInfo.GetLoadPriorityInfo((LoadPriority)i);
                if (queue.Count > 0 && !loadPriorityInfo.Unloading)
                {
                    int allocate = System.Math.Min(CalcAllocateCanLoadCount((LoadPriority)i), queue.Count);
                    // E.g. when loadCount has reached loadingMax every priority gets 0. A Steal
                    // request then moves to PreDownload after 30 s, then to Scene after 10 s more,
                    // and so on.
                    if (allocate == 0 && i > 0)
                    {
                        LoadQueueInfo queueInfo = queue[0];
                        if (now - queueInfo.addQueueTime > loadPriorityInfo.MaxLoadingTime)
                        {
                            int targetPriority = i - 1;
                            queueInfo.addQueueTime = now;
                            // The request joins the end of the more urgent list, behind the
                            // requests already there.
                            _priorityLoadQueue[targetPriority].Add(queueInfo);
                            _uidPriorityDict[queueInfo.queueLoadUID] = targetPriority;
                            queueInfo.loadPriority = (LoadPriority)(targetPriority);
                            queue.RemoveAt(0);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < allocate; j++)
                        {
                            if (loadPriorityInfo.Unloading)
                            {
                                break;
                            }
                            LoadQueueInfo queueInfo = queue[j];
                            loadCount++;
                            loadPriorityInfo.LoadingCount++;
                            _downloadQueue.Add(queueInfo);
                            // Marks the request as counted, so exactly one ClearLoadRefAction
                            // undoes these increments.
                            queueInfo.canClear = true;
                        }
                        queue.RemoveRange(0, allocate);
                    }
                }
            }
        }

        /// <summary>
        /// E.g. loadingMax 10, loadCount 4 and PreDownload with 1 loading: by weight (int)(6 * 0.5)
        /// = 3, by limit 3 - 1 = 2, result 2. If loadCount ever exceeds loadingMax, the weight term
        /// goes negative and the result is clamped to 0.
        /// </summary>
        public static int CalcAllocateCanLoadCount(LoadPriority loadPriority)
        {
            LoadPriorityInfo loadPriorityInfo = LoadPriorityInfo.GetLoadPriorityInfo(loadPriority);
            // total can load count: loadingMax - loadCount;
            // 1. allocate count = total can load count * priority load count weight
            int allocateCountByWeight = (int)((loadingMax - loadCount) * loadPriorityInfo.LoadCountWeight);
            // 2. allocate count limit = loadPriorityInfo.MaxLoadingCount - loadPriorityInfo.LoadingCount
            int allocateCountByLimit = loadPriorityInfo.MaxLoadingCount - loadPriorityInfo.LoadingCount;
            // 3. allocate count = min(allocate count, allocate count limit)
            return System.Math.Max(0, System.Math.Min(allocateCountByWeight, allocateCountByLimit));
        }

        /// <summary>
        /// Clears every pool entry unused for longer than its type's timeout, or clearCacheTime for
        /// other types. It walks backwards so ClearCache(i) keeps the lower indices valid. E.g. a
        /// role entry last used 61 s ago goes, while a default-type entry lasts until 180 s.
        /// </summary>
        private static void CheckCacheUse()
        {
            float time = Time.realtimeSinceStartup;
            for (int i = _pooler.Count - 1; i >= 0; i--)
            {
                float timeOut = clearCacheTime;
                if (clearCacheTimeByAssetType.ContainsKey(_pooler[i].assetType))
                {
                    timeOut = clearCacheTimeByAssetType[_pooler[i].assetType];
                }
                if (time - _pooler[i].cacheUseTime > timeOut)
                {
                    ClearCache(i);
                }
            }
        }

        /// <summary>
        /// Matches the stored key exactly, and AddToPool lower-cases keys, so callers must pass the
        /// lower-cased path.
        /// </summary>
        public static void ClearCache(string name)
        {
            var poolerKeys = _poolerKey;
            for (int i = poolerKeys.Count - 1; i >= 0; i--)
            {
                if (poolerKeys[i] == name)
                {
                    ClearCache(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes entry i from both lists, forgets each pooled object in _assets and destroys its
        /// material instances. PoolObjInfo.Clear then destroys the objects and releases the asset
        /// by their count.
        /// </summary>
        private static void ClearCache(int i)
        {
            PoolObjInfo info = _pooler[i];
            _pooler.RemoveAt(i);
            _poolerKey.RemoveAt(i);
            for (int j = info.objs.Count - 1; j >= 0; j--)
            {
                UnityEngine.Object go = info.objs[j];
                _assets.Remove(go);
                ClearRendererMaterialInstance((GameObject)go);
            }
            info.Clear();
        }

        /// <summary>
        /// Objects waiting on RecycleDelay are recycled at once without pooling, then every pool
        /// entry is cleared.
        /// </summary>
        public static void ClearCacheAll()
        {
            if (_delayDestroyKeys.Count > 0)
            {
                for (int i = _delayDestroyKeys.Count - 1; i >= 0; i--)
                {
                    UnityEngine.Object go = _delayDestroyKeys[i];
                    DelayDestroyInfo info = _delayDestroy[go];
                    Recycle(go, false);
                }
                _delayDestroy.Clear();
                _delayDestroyKeys.Clear();
            }

            for (int i = _poolerKey.Count - 1; i >= 0; i--)
            {
                ClearCache(i);
            }

            _poolerKey.Clear();
            _pooler.Clear();
        }

        /// <summary>
        /// 清理资源加载队列
        /// </summary>
        public static void ClearQueueLoad()
        {
            // Empties only the waiting lists; _uidPriorityDict, _downloadQueue and started
            // downloads are left as they are.
            foreach (var key in _priorityLoadQueue)
            {
                key.Clear();
            }
        }

        public static void ClearQueueInstance()
        {
            _queueInstancesInfos.Clear();
        }

        /// <summary>
        /// Afterwards Recycle with pooling finds no record for existing instances and destroys them
        /// instead.
        /// </summary>
        public static void ClearAsset()
        {
            _assets.Clear();
        }

        /// <summary>
        /// The next GetLua call rebuilds the cache for its bundle.
        /// </summary>
        public static void ClearLuaBytes()
        {
            if (luaBytes != null)
            {
                luaBytes.Clear();
                luaBytes = null;
            }
        }

        /// <summary>
        /// 取消异步加载
        /// </summary>
        /// <param name="uid"></param>
        public static void RemoveAsync(int uid)
        {
            // _ReuseAsync returns -1 after delivering a pooled object synchronously, so there is
            // nothing to cancel.
            if (uid == -1)
            {
                return;
            }

            // 瞬间实例化的
            for (int i = _queueInstancesInfos.Count - 1; i >= 0; i--)
            {
                // Every queued instantiation with this uid is removed, and its callback is never
                // called.
                if (_queueInstancesInfos[i].uid == uid)
                {
                    _queueInstancesInfos.RemoveAt(i);
                }
            }

            // 待下载的
            if (_uidPriorityDict.ContainsKey(uid))
            {
                // Requests still in a priority list were never counted, so ClearLoadRefAction
                // returns at once for them.
                int priority = _uidPriorityDict[uid];
                List<LoadQueueInfo> queue = _priorityLoadQueue[priority];
                for (int j = queue.Count - 1; j >= 0; j--)
                {
                    LoadQueueInfo queueInfo = queue[j];
                    if (queueInfo.queueLoadUID == uid)
                    {
                        queueInfo.ClearLoadRefAction(null, false);
                        queue.RemoveAt(j);
                        break;
                    }
                }
            }

            // 正在下载的
            int downloadQueueCount = _downloadQueue.Count;
            // A request already in _downloadQueue holds a slot. Releasing it here frees the slot
            // before StepDownloadBundle starts it.
            for (int i = 0; i < downloadQueueCount; i++)
            {
                LoadQueueInfo queueInfo = _downloadQueue[i];
                if (queueInfo.queueLoadUID == uid)
                {
                    queueInfo.ClearLoadRefAction(null, false);
                    _downloadQueue.RemoveAt(i);
                    break;
                }
            }

            // Requests already started are cancelled through AssetMgr by the same uid.
            AssetMgr.instance.RemoveAsync(uid);
        }

        /// <summary>
        /// Destroys the pool root together with every pooled GameObject under it. It also empties
        /// the queues, caches and records without calling any callbacks.
        /// </summary>
        public static void Clear()
        {
            if (_gameObjectPool)
            {
                UnityEngine.Object.Destroy(_gameObjectPool.gameObject);
            }
            _poolerKey.Clear();
            _pooler.Clear();
            foreach (var qItem in _priorityLoadQueue)
            {
                qItem.Clear();
            }

            _uidPriorityDict.Clear();
            _downloadQueue.Clear();
            _downloadCheckLinkedList.Clear();
            _queueInstancesInfos.Clear();
            if (luaBytes != null)
            {
                luaBytes.Clear();
                luaBytes = null;
            }
            if (shaderDict != null)
            {
                shaderDict.Clear();
                shaderDict = null;
            }
            _assets.Clear();
        }

        /// <summary>
        /// Returns -1 when the type has no entry of its own; CheckCacheUse uses clearCacheTime in
        /// that case.
        /// </summary>
        public static int GetClearCacheTimeByAssetType(AssetType assetType)
        {
            if (clearCacheTimeByAssetType.ContainsKey(assetType))
            {
                return clearCacheTimeByAssetType[assetType];
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// On every renderer, including inactive children, destroys each material whose name
        /// contains "Instance", the suffix Unity gives materials created by accessing
        /// Renderer.material. The material list is reused and refilled for each renderer.
        /// </summary>
        public static void ClearRendererMaterialInstance(GameObject go)
        {
            if (go != null)
            {
                Renderer[] allRenderer = go.GetComponentsInChildren<Renderer>(true);
                if (allRenderer.Length == 0)
                {
                    return;
                }
                List<Material> originalMtrl = new List<Material>();
                foreach (var renderer in allRenderer)
                {
                    originalMtrl.Clear();
                    renderer.GetMaterials(originalMtrl);
                    foreach (var item in originalMtrl)
                    {
                        if (item == null)
                        {
                            continue;
                        }
                        if (item != null && item.name.Contains("Instance"))
                        {
                            UnityEngine.Material.Destroy(item);
                        }
                    }
                }
            }
        }
    }

}
