/*
 * Streams parts of a scene in and out around a tracked object. LoadFile deserializes a binary list
 * of CutObject records from the TextAsset once. It turns each record into a prefabInfo that is
 * shared by every grid cell listed in its globalRect. After that, each Update finds the 8-unit
 * cell under tagObj and requests the 3x3 block of cells around it. InitPrefab loads a cell's
 * materials and then its prefab through Resourcer, with _abCache counting references per path, and
 * DownloadAssetCallBack places the instances. Cells that stay outside the block for a few frames
 * are recycled by StepUpdateAssetRef, which releases those references, while ab_refSet maps each
 * live instance back to its record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Core;
using System.Collections.Concurrent;
using Core.Utilities;

namespace Assets.Scripts.SceneCutting
{
    /// <summary>
    /// Expects file and tagObj to be assigned: while file is null nothing is ever loaded, and while
    /// tagObj is missing the grid is never updated.
    /// </summary>
    public class AutoLoadScene : MonoBehaviour
    {
        /// <summary>
        /// Set only at the end of LoadFile; until then every Update calls LoadFile again.
        /// </summary>
        bool _isLoadFile;

        public TextAsset file;
        public GameObject tagObj;

        //----------------------------------------------------------
        int compressLengh = 3;
        int cacheStepLengh = 1;

        /// <summary>
        /// Number of frames a cell's objects survive after the cell leaves the 3x3 block;
        /// StepUpdateAssetRef has the exact countdown.
        /// </summary>
        int maxLiveFrameCount = 5;

        Vector3 tagPos = Vector3.zero;

        /// <summary>
        /// Maps cell row to column to the records that overlap that cell. The same prefabInfo
        /// object sits in every cell its globalRect lists, which is why isAdd guards against
        /// loading it twice.
        /// </summary>
        Dictionary<int, Dictionary<int, List<prefabInfo>>> prefabSet = new Dictionary<int, Dictionary<int, List<prefabInfo>>>();
        /// <summary>
        /// Uses the same row and column keys as prefabSet, with one GameObjectChunk per cell ever
        /// requested; entries are created lazily and are only removed in OnDestroy.
        /// </summary>
        Dictionary<int, Dictionary<int, GameObjectChunk>> gameObjectCacheSet = new Dictionary<int, Dictionary<int, GameObjectChunk>>(); //加载后的cache结构

        /// <summary>
        /// One-shot callback: it fires and is cleared in the first frame in which every record of
        /// the current 3x3 block counts as loaded.
        /// </summary>
        private Action curChunkCallback;
        public void SetCurChunkLoadDelegate(Action cb)
        {
            curChunkCallback = cb;
        }

        /// <summary>
        /// Reference counts per asset path, for both prefab and material paths; an entry is removed
        /// and its uid is passed to Resourcer.RemoveAsync once its count drops to zero.
        /// </summary>
        Dictionary<string, AssetBundleInfo> _abCache = new Dictionary<string, AssetBundleInfo>();

        /// <summary>
        /// Static, so it is shared by every AutoLoadScene. It maps each placed instance to the
        /// record it came from, is filled in _CreateGameObject, and loses entries through
        /// UnloadMaterials.
        /// </summary>
        public static ConcurrentDictionary<UnityEngine.GameObject, prefabInfo> ab_refSet = new ConcurrentDictionary<GameObject, prefabInfo>();

        [Serializable]
        public class CutObject
        {
            public string assetPath;//资源路径
            public string goName;//模型名称

            public bool active;//激活状态

            public Vector3Ser position;//坐标
            public Vector3Ser rotation;
            public Vector3Ser scale;

            public List<RendererData> rendererDatas;
            /// <summary>
            /// Each inner list is read as [row, column] of a cell in the loader's grid.
            /// </summary>
            public List<List<int>> globalRect;//模型占用几个格子
        }
        [Serializable]
        public class RendererData
        {
            public int lightmapIndex;//渲染器 index
            public Vector4Ser lightmapScaleIffset;//渲染器数据
            /// <summary>
            /// Holds the path as stored in the file; LoadFile rewrites it in place to the
            /// prefabs-prefixed, extension-less form that is used as a cache key.
            /// </summary>
            public string matPath;
        }
        /// <summary>
        /// Fill copies a Vector3 in, and V3 builds a new Vector3 from the stored floats.
        /// </summary>
        [Serializable]
        public class Vector3Ser
        {
            public float x = 0;
            public float y = 0;
            public float z = 0;

            public void Fill(Vector3 v3)
            {
                x = v3.x;
                y = v3.y;
                z = v3.z;
            }

            public Vector3 V3 { get { return new Vector3(x, y, z); } }
        }
        [Serializable]
        public class Vector4Ser
        {
            public float x = 0;
            public float y = 0;
            public float z = 0;
            public float w = 0;

            public void Fill(Vector4 v4)
            {
                x = v4.x;
                y = v4.y;
                z = v4.z;
                w = v4.w;
            }

            public Vector4 V4 { get { return new Vector4(x, y, z, w); } }
        }

        /// <summary>
        /// One placeable object at runtime. isAdd marks that a load has started, so other cells
        /// sharing the record skip it. loadedCount counts materials processed in the current load,
        /// and instanceObject holds the placed instance until its cell is recycled.
        /// </summary>
        public class prefabInfo
        {
            public string asset;//资源路径

            public bool active;//激活
            public string goName;//父物体名称
            public string parentPath;
            public Vector3 pos;//坐标
            public Vector3 rot;//角度
            public Vector3 sca;//缩放
            public int loadedCount = 0;//处理的数量
            public List<RendererData> rendererDatas;
            public bool isAdd;
            public GameObject instanceObject;

            public prefabInfo() { }

            public prefabInfo(string asset, bool active, string goName, string parentPath, Vector3 pos, Vector3 rot, Vector3 sca, List<RendererData> rendererDatas)
            {
                this.asset = asset;//资源路径

                this.active = active;//激活
                this.goName = goName;//父物体名称
                this.parentPath = parentPath;
                this.pos = pos;//坐标
                this.rot = rot;//角度 
                this.sca = sca;//缩放

                this.rendererDatas = rendererDatas;
            }

            public prefabInfo(string asset, string active, string goName, string parentPath, Vector3 pos, Vector3 rot, Vector3 sca, FilterTag.LightmapData[] data, string[] matArr)
                : this()
            {
                this.asset = asset;//资源路径

                // active is true only for the exact string "T"; this constructor does not set
                // rendererDatas.
                this.active = active.Equals("T");
                this.goName = goName;
                this.parentPath = parentPath;
                this.pos = pos;//坐标
                this.rot = rot;//角度 
                this.sca = sca;//缩放
            }
        }

        /// <summary>
        /// Load state of one grid cell. totalLoad is its record count, and loadedCount rises by one
        /// for each record that finishes or was already started by another cell. State becomes
        /// Cache once loadedCount reaches totalLoad.
        /// </summary>
        class GameObjectChunk
        {
            public int liveFrame;//当前chunk的存活时间，采用update负责生命周期
            public List<GameObject> gameObjectList = new List<GameObject>();//缓存的gameObject
            public ChunkState State;

            public int totalLoad;
            public int loadedCount;
        }

        /// <summary>
        /// uid is the Resourcer request id and stays -1 until a download or GetAsync is issued;
        /// Clear zeroes the count and passes uid to Resourcer.RemoveAsync.
        /// </summary>
        public class AssetBundleInfo
        {
            public int refcnt;
            public string path;
            public void Clear()
            {
                refcnt = 0;
                Resourcer.RemoveAsync(uid);
            }

            public int uid = -1;
        }

        class CheckLoadInfo
        {
            public AssetBundleInfo assetBundleInfo;
            public prefabInfo item;
            public GameObjectChunk gameObjectChunk;

            public CheckLoadInfo(AssetBundleInfo assetBundleInfo, prefabInfo item, GameObjectChunk gameObjectChunk)
            {
                this.assetBundleInfo = assetBundleInfo;
                this.item = item;
                this.gameObjectChunk = gameObjectChunk;
            }
        }

        /// <summary>
        /// None means not loaded or already recycled. Downloading means at least one prefab path
        /// had no _abCache entry when the load began. Cache means every record was counted, so the
        /// countdown in StepUpdateAssetRef applies.
        /// </summary>
        enum ChunkState
        {
            None,
            Downloading,
            Cache,
        }

        /// <summary>
        /// Read as consecutive pairs of (row offset, column offset). The first array yields
        /// (0,0),(0,-1),(-1,0),(0,1),(1,0), which is the centre and its four sides. The second
        /// yields (-1,-1),(-1,1),(1,1),(1,-1), the four corners, so together they visit each cell
        /// of the 3x3 block once.
        /// </summary>
        static int[][] direction = new int[][]
        {
            new int[]{0,0,-1,0,1,0 },
            new int[]{-1,-1,1,1,-1 },
        };

        LinkedList<CheckLoadInfo> _needCheckLoadLinkedList = new LinkedList<CheckLoadInfo>();

        Dictionary<string, int> _needCheckLoadDict = new Dictionary<string, int>();

        /// <summary>
        /// Loading the file and streaming never happen in the same frame; streaming starts in the
        /// frame after LoadFile finishes.
        /// </summary>
        void Update()
        {
            if (!_isLoadFile)
            {
                LoadFile();
            }
            else
            {
                UpdatePrefab();
            }
        }
        /// <summary>
        /// Tears down in order: it recycles every cached instance, empties both grid tables, then
        /// calls Clear on every _abCache entry so each stored request id goes to
        /// Resourcer.RemoveAsync.
        /// </summary>
        void OnDestroy()
        {
            _needCheckLoadDict.Clear();
            _needCheckLoadLinkedList.Clear();

            Dictionary<int, Dictionary<int, GameObjectChunk>> .Enumerator ie = gameObjectCacheSet.GetEnumerator();
            while (ie.MoveNext())
            {
                var l1 = ie.Current.Value;
                var les = l1.GetEnumerator();
                while (les.MoveNext())
                {
                    var goInfo = les.Current.Value;
                    var gls = goInfo.gameObjectList;
                    if (gls != null)
                    {
                        for (int i = 0; i < goInfo.gameObjectList.Count; ++i)
                        {
                            var go = goInfo.gameObjectList[i];
                            Resourcer.Recycle(go);
                        }
                        gls.Clear();
                    }
                    goInfo.liveFrame = 0;
                }
                les.Dispose();
                l1.Clear();
            }
            gameObjectCacheSet.Clear();

            var pie = prefabSet.GetEnumerator();
            while (pie.MoveNext())
            {
                var l1 = pie.Current.Value;
                var les = l1.GetEnumerator();
                while (les.MoveNext())
                {
                    var l2 = les.Current.Value;
                    if (l2 != null)
                        l2.Clear();
                }
                les.Dispose();
                if (l1 != null)
                    l1.Clear();
            }
            prefabSet.Clear();

            var abie = _abCache.GetEnumerator();
            while(abie.MoveNext())
            {
                abie.Current.Value.Clear();
            }
            if (_abCache != null)
                _abCache.Clear();
        }

        /// <summary>
        /// 释放材质引用计数!!!
        /// </summary>
        public static void UnloadMaterials(GameObject gameObject)
        {
            // Releases one asset-manager count for each material path of the record behind
            // gameObject. Because of TryRemove, a second call for the same object, or a call for
            // an object never placed here, does nothing.
            prefabInfo info = null;
            if (ab_refSet.TryRemove(gameObject, out info))
            {
                foreach (var rendererData in info.rendererDatas)
                {
                    Core.AssetMgr.instance.UnLoadAsset(rendererData.matPath, 1);
                }
            }
        }

        /// <summary>
        /// Nothing streams while tagObj is missing. Cells are requested before the countdown runs,
        /// so cells still in view are refreshed before they are aged.
        /// </summary>
        void UpdatePrefab()
        {
            if (!tagObj)
            {
                return;
            }
            else
            {
                tagPos = tagObj.transform.position;
            }

            StepUpdateRoleNineSquareGridPrefab();
            StepUpdateAssetRef();
        }
        void StepUpdateRoleNineSquareGridPrefab()
        {
            // Cell size is 2^compressLengh = 8 units. Floor followed by an arithmetic shift rounds
            // toward negative infinity: x = 20.7 gives 20 >> 3 = 2, and x = -0.5 gives -1 >> 3 =
            // -1.
            int row = (int)(Math.Floor(tagPos.x) + 0) >> compressLengh;
            int column = (int)(Math.Floor(tagPos.z) + 0) >> compressLengh;
            int curLoadCount = 0;
            int mapTotalNeedLoadCount = 0;
            {
                for (int con = 0; con < direction.Length; ++con)
                {
                    var dir = direction[con];
                    for (int i = 0; i < dir.Length - 1; ++i)
                    {
                        var r = row + dir[i];
                        var c = column + dir[i + 1];
                        var goInfo = GetGameObjectInfo(r, c);
                        var list = GetPrefabInfo(r, c);
                        // A cell is started only when it holds no instances, its countdown has run
                        // out and it is not mid-load; in every other case it is just kept alive.
                        if (goInfo.gameObjectList.Count == 0 && goInfo.liveFrame <= 0 && goInfo.State == ChunkState.None)
                        {
                            InitPrefab(ref list, goInfo);
                        }
                        else
                        {
                            goInfo.liveFrame = maxLiveFrameCount;
                        }
                        // The totals cover all nine cells, and a record shared by two cells counts
                        // in both sums. When all nine cells are empty, both sums are 0 and the
                        // callback fires at once.
                        curLoadCount += goInfo.loadedCount;
                        mapTotalNeedLoadCount += list.Count;
                    }
                }
            }
            if (curChunkCallback != null && curLoadCount >= mapTotalNeedLoadCount)
            {
                curChunkCallback();
                curChunkCallback = null;
            }
        }
        /// <summary>
        /// Only Cache cells age. A cell in view is set to 5 and decremented to 4 in the same frame.
        /// After it leaves the block it reaches 0 on the fourth following frame; its instances are
        /// then recycled and one reference is released for each asset and material path. Cells
        /// still Downloading never age.
        /// </summary>
        void StepUpdateAssetRef()
        {
            var outerIe = gameObjectCacheSet.GetEnumerator();
            while (outerIe.MoveNext())
            {
                var innerIe = outerIe.Current.Value.GetEnumerator();
                while (innerIe.MoveNext())
                {
                    var goInfo = innerIe.Current.Value;
                    if (goInfo.State == ChunkState.Cache)
                    {
                        --goInfo.liveFrame;
                        if (goInfo.liveFrame <= 0)
                        {
                            for (int index = 0; index < goInfo.gameObjectList.Count; ++index)
                            {
                                prefabInfo item;
                                ab_refSet.TryGetValue(goInfo.gameObjectList[index], out item);
                                // Resetting isAdd lets the record load again when any cell holding
                                // it is next requested.
                                item.isAdd = false;
                                item.instanceObject = null;
                                Resourcer.Recycle(goInfo.gameObjectList[index]);
                                if (item != null)
                                {
                                    UpdateSceneItemRef(item.asset);
                                    foreach (var matData in item.rendererDatas)
                                    {
                                        UpdateSceneItemRef(matData.matPath);
                                    }
                                }
                            }

                            // Resetting loadedCount and State returns the cell to None, so the
                            // next request for it runs InitPrefab again.
                            goInfo.gameObjectList.Clear();
                            goInfo.loadedCount = 0;
                            goInfo.State = ChunkState.None;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unknown paths are ignored. When a count falls to zero or below, the entry is dropped, so
        /// the next load of that path creates a fresh entry and a new request.
        /// </summary>
        void UpdateSceneItemRef(string path)
        {
            AssetBundleInfo aobInfo;
            _abCache.TryGetValue(path, out aobInfo);
            if (aobInfo != null)
            {
                --aobInfo.refcnt;
                if (aobInfo.refcnt <= 0)
                {
                    _abCache.Remove(path);
                    Resourcer.RemoveAsync(aobInfo.uid);
                }
            }
        }

        /// <summary>
        /// Both lookups create missing row and column entries, so they never return null and every
        /// cell ever asked about stays in the table.
        /// </summary>
        List<prefabInfo> GetPrefabInfo(int row, int column)
        {
            return GetPrefabInfo(ref prefabSet, row, column);
        }

        GameObjectChunk GetGameObjectInfo(int row, int column)
        {
            Dictionary<int, GameObjectChunk> rowDic = null;
            GameObjectChunk chunk = null;
            gameObjectCacheSet.TryGetValue(row, out rowDic);
            if (rowDic == null)
            {
                rowDic = new Dictionary<int, GameObjectChunk>();
                gameObjectCacheSet.Add(row, rowDic);
            }

            rowDic.TryGetValue(column, out chunk);
            if (chunk == null)
            {
                chunk = new GameObjectChunk();
                rowDic.Add(column, chunk);
            }
            return chunk;
        }

        List<T> GetPrefabInfo<T>(ref Dictionary<int, Dictionary<int, List<T>>> set, int row, int column)
        {
            Dictionary<int, List<T>> rowDic = null;
            List<T> list = null;
            set.TryGetValue(row, out rowDic);
            if (rowDic == null)
            {
                rowDic = new Dictionary<int, List<T>>();
                set.Add(row, rowDic);
            }

            rowDic.TryGetValue(column, out list);
            if (list == null)
            {
                list = new List<T>();
                rowDic.Add(column, list);
            }
            return list;
        }

        /// <summary>
        /// Handles each record in turn. If another cell already started it, the record is counted
        /// as loaded at once. Otherwise the prefab path and each material path are registered in
        /// _abCache, and each material is fetched, asynchronously when the asset manager has no
        /// cached copy. After the last material is counted, control passes to
        /// DownloadMaterialComplete.
        /// </summary>
        void InitPrefab(ref List<prefabInfo> list, GameObjectChunk gameObjectChunk)
        {
            int totalCount = list.Count;
            // Set before the loop, because records already started by other cells and materials
            // found in cache can push loadedCount to totalLoad while the loop runs.
            gameObjectChunk.totalLoad = totalCount;//总的数量
            for (int i = 0; i < totalCount; i++)
            {
                var item = list[i];
                if (item.isAdd)
                {
                    ++gameObjectChunk.loadedCount;
                    if (gameObjectChunk.loadedCount >= gameObjectChunk.totalLoad)
                    {
                        gameObjectChunk.State = ChunkState.Cache;
                    }
                    continue;
                }
                else
                {
                    item.isAdd = true;
                }

                var path = item.asset;

                AssetBundleInfo goInfo;
                ///--------------加载遍历obj-------------
                _abCache.TryGetValue(path, out goInfo);
                // A new entry starts with refcnt 0; its count rises only in
                // DownloadMaterialComplete, when the prefab is actually requested.
                if (goInfo == null)
                {
                    //不存在,需要下载
                    gameObjectChunk.State = ChunkState.Downloading;
                    goInfo = new AssetBundleInfo();
                    goInfo.path = path;
                    _abCache.Add(path, goInfo);
                }

                for (int c = 0; c < item.rendererDatas.Count; ++c)
                {
                    ///------------加载当前obj的材质---------------
                    var matPath = item.rendererDatas[c].matPath;
                    // matInfo is declared inside the loop, so each callback below captures its own
                    // material entry rather than the last one.
                    AssetBundleInfo matInfo;
                    _abCache.TryGetValue(matPath, out matInfo);
                    if (matInfo == null)
                    {
                        matInfo = new AssetBundleInfo();
                        matInfo.path = matPath;
                        _abCache.Add(matPath, matInfo);
                    }

                    // When the material is already cached, ProcessMaterial runs synchronously. For
                    // a record whose materials are all cached, the prefab request therefore starts
                    // inside this loop.
                    if (AssetMgr.instance.GetAssetInfoInCache(matPath) == null)
                    {
                        //需要下载
                        var uid = Resourcer.DownloadAssetBundleAsync(matPath, (obj, isSucceed) =>
                        {
                            ProcessMaterial(gameObjectChunk, matInfo, item, goInfo);
                        }, -1, Resourcer.LoadPriority.Scene, false);
                        matInfo.uid = uid;
                    }
                    else
                    {
                        //缓存中直接拿到了
                        ProcessMaterial(gameObjectChunk, matInfo, item, goInfo);
                    }
                }

                // A record with no renderer data gets no material callbacks, so
                // DownloadMaterialComplete is called directly and its check passes as 0 >= 0.
                if (item.rendererDatas.Count == 0)
                {
                    DownloadMaterialComplete(item, goInfo, gameObjectChunk);
                }
            }//end for
            gameObjectChunk.liveFrame = maxLiveFrameCount;
        }

        /// <summary>
        /// Each material adds one to its path's refcnt and one to item.loadedCount, whether it came
        /// from cache or finished downloading.
        /// </summary>
        void ProcessMaterial(GameObjectChunk gameObjectChunk, AssetBundleInfo matInfo, prefabInfo item, AssetBundleInfo goInfo)
        {
            matInfo.refcnt += 1;
            ++item.loadedCount;
            DownloadMaterialComplete(item, goInfo, gameObjectChunk);
        }

        /// <summary>
        /// Proceeds only after the last material; with three renderer entries, the first two calls
        /// do nothing and the third requests the prefab. Paths are stored as "prefabs/..." and the
        /// prefix is stripped for the "prefabs" group, so "prefabs/Trees/oak" is requested as
        /// "Trees/oak". item.loadedCount is reset to 0 afterwards, so a later reload counts
        /// materials from scratch.
        /// </summary>
        void DownloadMaterialComplete(prefabInfo item, AssetBundleInfo goInfo, GameObjectChunk gameObjectChunk)
        {
            if (item.loadedCount >= item.rendererDatas.Count)
            {
                var path = goInfo.path;
                //需要下载
                if (AssetMgr.instance.GetAssetInfoInCache(path) == null)
                {
                    goInfo.refcnt += 1;
                    var uid = Resourcer.GetAsync("prefabs", path.Replace("prefabs/", ""), null, (go) =>
                    {
                        DownloadAssetCallBack(go, item, gameObjectChunk, goInfo);

                    }, false, Resourcer.LoadPriority.Scene);
                    if (uid == -1)
                        Logger.LogError("[AutoLoadScene] DownloadMaterialComplete: " + path + " not in _assetDictionary, but get cache gameobject from pooler, check!!!");
                    goInfo.uid = uid;
                }
                else
                {
                    //资源已下载的，直接拿上来
                    AssetMgr.instance.UnLoadAsset(path, 1);
                    var go = Resourcer.Get("prefabs", path.Replace("prefabs/", ""));
                    goInfo.refcnt += 1;

                    DownloadAssetCallBack(go, item, gameObjectChunk, goInfo);
                }

                item.loadedCount = 0;
            }
        }

        /// <summary>
        /// A null object is logged but still counted, so one failed load does not keep the cell out
        /// of Cache.
        /// </summary>
        void DownloadAssetCallBack(GameObject go, prefabInfo item, GameObjectChunk gameObjectChunk, AssetBundleInfo assetBundleInfo)
        {
            if (go == null)
            {
                LuaInterface.Debugger.LogError("[AutoLoadScene] DownloadAssetCallBack: obj is null, item.asset = " + item.asset + ",check!!!");
            }
            else
            {
                _CreateGameObject(item, go);
                gameObjectChunk.gameObjectList.Add(go);
            }

            ++gameObjectChunk.loadedCount;
            if (gameObjectChunk.loadedCount >= gameObjectChunk.totalLoad)
            {
                gameObjectChunk.State = ChunkState.Cache;
            }
        }
        void _CreateGameObject(prefabInfo item, GameObject ob)
        {
            //------------获取父物体-------------
            var parent = GameObject.Find(item.parentPath).transform;

            //------------创建当前克隆的物体-------------
            ob.active = item.active;
            // The parent found above is dereferenced directly, so item.parentPath must name an
            // existing scene object.
            ob.name = item.goName;
            ob.transform.parent = parent;
            ob.transform.position = item.pos;
            ob.transform.rotation = Quaternion.Euler(item.rot);
            ob.transform.localScale = item.sca;

            //------------设置lightmap---------------
            if (item.rendererDatas != null)
            {
                // Lightmap entries are matched to renderers in the order GetComponentsInChildren
                // returns them; renderers beyond the stored count keep their own settings.
                var renderers = ob.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renderers.Length; ++i)
                {
                    if (i < item.rendererDatas.Count)
                    {
                        renderers[i].lightmapIndex = item.rendererDatas[i].lightmapIndex;
                        renderers[i].lightmapScaleOffset = item.rendererDatas[i].lightmapScaleIffset.V4;
                    }
                }
            }
            // Registering in ab_refSet lets StepUpdateAssetRef and UnloadMaterials find this
            // record from the instance; TryAdd leaves an existing mapping for the same object
            // unchanged.
            item.instanceObject = ob;
            ab_refSet.TryAdd(ob, item);
        }

        /// <summary>
        /// Deserializes the whole TextAsset as a List&lt;CutObject&gt;, rewrites every asset and
        /// material path, and spreads each record over the cells in its globalRect.
        /// </summary>
        void LoadFile()
        {
            UnityEngine.SceneManagement.Scene scene = SceneManager.GetActiveScene();
            if (file == null) { return; }

            //读取文件
            MemoryStream strem = new MemoryStream(file.bytes);
            BinaryFormatter formater = new BinaryFormatter();
            // The Simple assembly style makes the formatter match saved types by assembly name
            // only, ignoring the assembly version.
            formater.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            List<CutObject> list = formater.Deserialize(strem) as List<CutObject>;
            strem.Dispose();
            foreach (var item in list)
            {
                //资源路径
                var asset = System.IO.Path.ChangeExtension("prefabs" + item.assetPath, null);
                //active
                var active = (item.active);
                //position
                var pos = item.position.V3;
                var rot = item.rotation.V3;
                var sca = item.scale.V3;

                //--------材质路径赋值-------------
                foreach (var r in item.rendererDatas)
                {
                    r.matPath = System.IO.Path.ChangeExtension("prefabs" + r.matPath, null);
                }

                // goName holds a full hierarchy path: "Root/Props/oak" splits into parentPath
                // "Root/Props" and name "oak". goName must contain '/', or Substring throws.
                var index = item.goName.LastIndexOf("/");
                var parentPath = item.goName.Substring(0, index);
                var name = item.goName.Substring(index + 1);

                //--------缓存资源---------
                var prefab = new prefabInfo(asset, active, name, parentPath, pos, rot, sca, item.rendererDatas);
                //--------计算坐标-------------
                int x = (int)Math.Floor(pos.x) >> compressLengh;
                int z = (int)Math.Floor(pos.z) >> compressLengh;

                // The same prefab object is added to each listed cell; it is not copied.
                foreach (var arr in item.globalRect)
                {
                    var globalInfo = GetPrefabInfo(arr[0], arr[1]);
                    globalInfo.Add(prefab);
                }
            }

            _isLoadFile = true;
        }

        /// <summary>
        /// Reads the "materials" child of an XML record into paths rewritten the same way as in
        /// LoadFile, and returns an empty array when that child is absent.
        /// </summary>
        string[] GetMaterials(XmlElement item)
        {
            var node = item["materials"];
            if (node == null)
            {
                return new string[0];
            }
            var materials = new string[node.ChildNodes.Count];
            int index = 0;
            foreach (XmlElement n in node)
            {
                materials[index] = (System.IO.Path.ChangeExtension("prefabs" + n.InnerText, null));
                index++;
            }
            return materials;
        }

        /// <summary>
        /// Starts a load for every cell in prefabSet regardless of the tracked position, creating a
        /// GameObjectChunk for each cell.
        /// </summary>
        void test()
        {
            var outerIe = prefabSet.GetEnumerator();
            while (outerIe.MoveNext())
            {
                var innerIe = outerIe.Current.Value.GetEnumerator();
                while (innerIe.MoveNext())
                {
                    var row = outerIe.Current.Key;
                    var col = innerIe.Current.Key;
                    var goInfo = GetGameObjectInfo(row, col);
                    var list = innerIe.Current.Value;
                    InitPrefab(ref list, goInfo);
                }
            }
        }

        /// <summary>
        /// Fills pos, rot and sca from the position, rotation and scale children of the "transform"
        /// element; any component that is not present keeps the value passed in. float.Parse uses
        /// the current culture.
        /// </summary>
        void GetTransformData(XmlElement item, ref Vector3 pos, ref Vector3 rot, ref Vector3 sca)
        {
            foreach (XmlElement n in item["transform"])
            {
                if (n.Name == "position")
                {
                    foreach (XmlElement xyz in n.ChildNodes)
                    {
                        switch (xyz.Name)
                        {
                            case "x": pos.x = float.Parse(xyz.InnerText); break;
                            case "y": pos.y = float.Parse(xyz.InnerText); break;
                            case "z": pos.z = float.Parse(xyz.InnerText); break;
                        }
                    }
                }
                if (n.Name == "rotation")
                {
                    foreach (XmlElement xyz in n.ChildNodes)
                    {
                        switch (xyz.Name)
                        {
                            case "x": rot.x = float.Parse(xyz.InnerText); break;
                            case "y": rot.y = float.Parse(xyz.InnerText); break;
                            case "z": rot.z = float.Parse(xyz.InnerText); break;
                        }
                    }
                }
                if (n.Name == "scale")
                {
                    foreach (XmlElement xyz in n.ChildNodes)
                    {
                        switch (xyz.Name)
                        {
                            case "x": sca.x = float.Parse(xyz.InnerText); break;
                            case "y": sca.y = float.Parse(xyz.InnerText); break;
                            case "z": sca.z = float.Parse(xyz.InnerText); break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one LightmapData per child of the "lightmap" element and returns an empty array
        /// when that element is missing. vector is reset for each lightmapScaleIffset element, so
        /// absent components read as 0.
        /// </summary>
        FilterTag.LightmapData[] GetLightmapData(XmlElement item)
        {
            var node = item["lightmap"];
            if (node == null)
            {
                return new FilterTag.LightmapData[0];
            }
            var data = new FilterTag.LightmapData[node.ChildNodes.Count];
            int index = 0;
            Vector4 vector = Vector4.zero;
            foreach (XmlElement e in node)
            {
                data[index] = new FilterTag.LightmapData();
                foreach (XmlElement n in e)
                {
                    switch (n.Name)
                    {
                        case "lightmapIndex": data[index].lightmapIndex = int.Parse(n.InnerText); break;
                        case "lightmapScaleIffset":
                            vector = Vector4.zero;
                            foreach (XmlElement xyzw in n)
                            {
                                switch (xyzw.Name)
                                {
                                    case "x": vector.x = float.Parse(xyzw.InnerText); break;
                                    case "y": vector.y = float.Parse(xyzw.InnerText); break;
                                    case "z": vector.z = float.Parse(xyzw.InnerText); break;
                                    case "w": vector.w = float.Parse(xyzw.InnerText); break;
                                }
                            }
                            data[index].lightmapScaleIffset = vector;
                            break;
                    }
                }
                index++;
            }
            return data;
        }
    }
}
