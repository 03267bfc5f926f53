/*
 * Streams scene meshes and materials in around the hero instead of keeping them all loaded. On
 * scene start, every mesh object under the root nodes gets a path-based uuid and is registered and
 * hidden, and the scene's cut data is loaded asynchronously into runtimeSceneData. Once that
 * succeeds, Update works on every sixth frame. On the first pass, or when the hero has moved far
 * enough, it gathers the grid cubes around the hero nearest first, requests the resources they
 * need, and cancels or recycles those no longer needed. Objects whose resources have all arrived
 * get them assigned and are shown again, and OnSceneEnd releases everything. All state is static,
 * shared by every instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;
using System.Text;
using UObject = UnityEngine.Object;
using BELMETO.LitJson;
using Core.Utilities;

namespace Map
{
    public class SceneResLoadOnDemand : MonoBehaviour
    {
        /// <summary>
        /// Root objects walked by InitUuid2ObjDictionary. Each root's position in this list becomes
        /// the first part of every uuid under it (Scene "0", Effect "1", Animation "2"), so
        /// reordering changes uuids that must match the keys in the cut data.
        /// </summary>
        public static List<string> nodeNames = new List<string>()
        {
        "Scene",
        "Effect",
        "Animation"
        };

        // key:uuid value:gameObject
        //这个是实例化出来的物体
        public static Dictionary<string, GameObject> uuid2ObjDictionary = new Dictionary<string, GameObject>();

        /// <summary>
        /// Filled only in runtime mode, under the same uuids as uuid2ObjDictionary; RefreshByUUID
        /// writes loaded materials and meshes through these.
        /// </summary>
        public static Dictionary<string, MeshRenderer> uuid2MeshRenderDictionary = new Dictionary<string, MeshRenderer>();
        public static Dictionary<string, MeshFilter> uuid2MeshFilterDictionary = new Dictionary<string, MeshFilter>();
        /// <summary>
        /// Forces the first cube-list update after OnSceneStart even if the hero has not moved.
        /// </summary>
        private static bool isFirstOpenScene = false;


        /// <summary>
        /// Progress of loading the scene cut data. CheckResUpdateState acts only on
        /// StartLoadSceneCutData, which it moves on to Waiting, and on EndLoadSceneCutData, which
        /// turns checking on. Waiting lasts until the load callback succeeds.
        /// </summary>
        public enum ResUpdateState
        {
            None = 1,
            StartLoadSceneCutData,
            WaitingLoadSceneCutData,
            EndLoadSceneCutData,
        }

        private static Camera mainCamera;
        private static Vector3 cameraDir = Vector3.zero;
        private static Vector3 cubeDir = Vector3.zero;
        private static bool isCheck = false;
        static Transform trsHero = null;//主角

        public static ResUpdateState resUpdateState = ResUpdateState.None;
        public static string _sceneDir = AssetConst.GetAssetDir(AssetType.scene);

        void Start()
        {
            mainCamera = Camera.main;
        }

        void Update()
        {
            // Nothing past the state check runs until the cut data has loaded and SetTrsHero has
            // supplied a hero transform.
            CheckResUpdateState();
            if (isCheck == false)
                return;


            if (trsHero == null)
                return;

            CheckUpdateCubeListState();
            CheckCalcCubeListStage();
        }

        void OnDestroy()
        {
            OnSceneEnd();
        }

        public static void SetIsCheck(bool flag)
        {
            isCheck = flag;
        }
        public static bool GetIsCheck()
        {
            return isCheck;
        }

        public static void SetTrsHero(Transform trs)
        {
            trsHero = trs;
        }
        public static Transform GetTrsHero()
        {
            return trsHero;
        }

        public static void OnSceneStart()
        {
            // Needs the scene's objects to exist, because the root nodes are found by name.
            // runtimeSceneData is null here on the first start and after OnSceneEnd, so CalcUUID
            // registers and hides every mesh object rather than only those listed in the data.
            isFirstOpenScene = true;
            string sceneName = GetNameByCurScene();

            Logger.LogWarning("OnSceneStart  " + sceneName);
            curUuidList.Clear();
            lastUuidList.Clear();

            InitUuid2ObjDictionary(true);
            SetResUpdateState(ResUpdateState.StartLoadSceneCutData);
        }

        public static void OnSceneEnd()
        {
            isFirstOpenScene = false;

            Logger.LogWarning("OnSceneEnd  " + GetNameByCurScene());
            SetIsCheck(false);
            // Pending loads are cancelled and loaded resources recycled before runtimeSceneData is
            // cleared further down, because their paths are resolved through it.
            foreach (var pair in resID2AsyncUID)
            {
                var uid = pair.Value;
                Resourcer.RemoveAsync(uid);
            }
            foreach (var pair in hadDownLoadOrLoadPathList)
            {
                Resourcer.Recycle(_sceneDir + runtimeSceneData.GetPath(pair.Key));
            }
            resID2AsyncUID.Clear();
            hadDownLoadOrLoadPathList.Clear();
            Resourcer.Recycle(curScenCutDataPath);


            trsHero = null;
            lastestHeroPos = Vector3.zero;
            uuid2ObjDictionary.Clear();
            uuid2MeshRenderDictionary.Clear();
            uuid2MeshFilterDictionary.Clear();
            curUuidList.Clear();
            lastUuidList.Clear();
            lastDownloadOrLoadPathList.Clear();
            runtimeSceneData = null;
            visiableCubeList.Clear();
            SetResUpdateState(ResUpdateState.None);
            // A cut-data load still in flight is cancelled too; asyncUid is -1 once its callback
            // has run.
            if (asyncUid != -1)
            {
                Resourcer.RemoveAsync(asyncUid);
            }
        }

        public static void SetResUpdateState(ResUpdateState tResUpdateState)
        {
            resUpdateState = tResUpdateState;
        }

        public static void CheckResUpdateState()
        {
            // Called every frame. The state moves to Waiting before the request is issued, so the
            // load starts once. In EndLoadSceneCutData it keeps setting isCheck on each frame.
            switch (resUpdateState)
            {
                case ResUpdateState.StartLoadSceneCutData:
                    SetResUpdateState(ResUpdateState.WaitingLoadSceneCutData);
                    StartLoadSceneCutData();

                    break;

                case ResUpdateState.EndLoadSceneCutData:
                    SetIsCheck(true);
                    break;
            }
        }

        public static void CheckUpdateCubeListState()
        {
            // Throttled to every sixth call: frameIndex 1 to 5 returns early, and 6 resets it to 0
            // and continues.
            frameIndex++;
            if (frameIndex >= 6)
            {
                frameIndex = 0;
            }
            else
            {
                return;
            }

            // The hero must be more than max_hero_delta_pos (3 units) from where the last list was
            // computed, not from the previous frame.
            if (isFirstOpenScene || Vector3.Distance(lastestHeroPos, trsHero.position) > max_hero_delta_pos)
            {
                isFirstOpenScene = false;
                lastestHeroPos = trsHero.position;
                StartUpdateCubeList();
            }
            // Runs on every sixth frame whether or not a new list was requested, so resources that
            // arrive between list updates still get applied.
            CheckRefreshOnResLoaded();
        }

        public static float max_hero_delta_pos = 3f;
        public static Vector3 lastestHeroPos = Vector3.zero;

        //加载
        public static int frameIndex = 0;
        public static int countDownLoadForRefresh = 0;
        public static int startRefreshIndex = 0;
        public static int endRefreshIndex = 0;
        public static int stepRefresh = 1;
        public static int cubeSize = 10;

        #region endLoadScene

        public static void InitUuid2ObjDictionary(bool isRuntime = true)
        {
            // Rebuilds all three maps from scratch, since the Add calls in CalcUUID would throw on
            // a uuid left from an earlier walk.
            uuid2ObjDictionary.Clear();
            uuid2MeshRenderDictionary.Clear();
            uuid2MeshFilterDictionary.Clear();

            for (int i = 0; i < nodeNames.Count; i++)
            {
                GameObject gameObject = GameObject.Find(nodeNames[i]);
                if (gameObject)
                {
                    CalcUUID(gameObject.transform, i.ToString(), isRuntime);
                }
            }
        }

        public static void RefreshByUUID(string uuid)
        {
            {
                // Only registered, hidden objects are refreshed, so a shown object is not
                // reassigned. The component lookups below assume both component maps hold the
                // uuid.
                if (uuid2ObjDictionary.ContainsKey(uuid) && !uuid2ObjDictionary[uuid].activeSelf)
                {
                    GameObject obj = uuid2ObjDictionary[uuid];
                    MeshRenderer meshRender = uuid2MeshRenderDictionary[uuid];
                    MeshFilter meshFilter = uuid2MeshFilterDictionary[uuid];
                    if (runtimeSceneData.GetRuntimeGameObjectResByUUID(uuid) == null)
                    {
                        Debug.LogError(uuid);
                    }
                    // A loaded Material goes to the renderer and anything else is treated as a
                    // Mesh for the filter. If several of one kind appear, the last in resIDArray
                    // wins.
                    foreach (short resID in runtimeSceneData.GetRuntimeGameObjectResByUUID(uuid).resIDArray)
                    {
                        var tmpobj = hadDownLoadOrLoadPathList[resID];
                        if (tmpobj as Material)
                        {
                            meshRender.sharedMaterial = tmpobj as Material;
                        }
                        else
                        {
                            meshFilter.sharedMesh = tmpobj as Mesh;
                        }
                    }
                    // Shown only after its resources are assigned; StartLoopLastestCubeList hides
                    // it again when its cube drops out of the list.
                    obj.SetActive(true);
                }
            }
        }

        public static void CheckRefreshOnResLoaded()
        {
            // Rechecks every uuid of every visible cube, so an object appears on the first pass
            // after its last resource arrives.
            for (int i = 0; i < visiableCubeList.Count; i++)
            {
                var cube = visiableCubeList[i];
                if (cube.uuidArray != null)
                {
                    for (int j = 0; j < cube.uuidArray.Length; j++)
                    {
                        string uuid = cube.uuidArray[j];
                        if (isLoadedSucc(runtimeSceneData.GetRuntimeGameObjectResByUUID(uuid)))
                        {
                            RefreshByUUID(uuid);
                        }
                    }
                }
            }
        }
        public static bool isLoadedSucc(RuntimeGameObjectRes runtimeGameObjectRes)
        {
            // True when every resource id of the object is in hadDownLoadOrLoadPathList. A null
            // entry or null array counts as not loaded, and an empty array counts as loaded.
            if (runtimeGameObjectRes == null || runtimeGameObjectRes.resIDArray == null)
                return false;

            if (runtimeGameObjectRes != null && runtimeGameObjectRes.resIDArray != null)
            {
                for (int i = 0; i < runtimeGameObjectRes.resIDArray.Length; i++)
                {
                    var resID = runtimeGameObjectRes.resIDArray[i];
                    if (hadDownLoadOrLoadPathList.ContainsKey(resID) == false)
                        return false;
                }
            }
            return true;
        }


        #endregion

        #region endUpdateList

        //这2个状态机有先后顺序
        public enum ECalcCubeListStage
        {
            None = 0,
            StartCalcCameraViewRange = 1,
            StartCalcDistanceRange = 2,
            StartDistanceSort = 3,
            StartDownload = 4
        }

        /// <summary>
        /// Advanced by CheckCalcCubeListStage; only StartCalcCameraViewRange and StartDownload are
        /// acted on, and any other value leaves it idle.
        /// </summary>
        public static ECalcCubeListStage eCalcCubeListStage = ECalcCubeListStage.None;

        public static int viewGrid = 90;//为了相机角度的下检测格子数     //视野特殊处理  格子，前后 左右 个多加几个格子
        public static int viewGridAddX = 0;
        public static int viewGridAddY = 0;
        public static int viewGridAddZ = 0;
        public static int AdditionOffsetX = 1;
        public static int AdditionOffsetZ = 1;

        public static void SetCalcListStatus(ECalcCubeListStage tECalcCubeListStage)
        {
            eCalcCubeListStage = tECalcCubeListStage;
        }


        public static List<RuntimeCube> visiableCubeList = new List<RuntimeCube>();//相机所见行列

        /// <summary>
        /// Resource ids wanted by the previous list, kept so the next list can work out which are
        /// no longer needed.
        /// </summary>
        private static HashSet<short> lastDownloadOrLoadPathList = new HashSet<short>();
        private static HashSet<short> curDownloadOrLoadPathList = new HashSet<short>();
        /// <summary>
        /// Ids in the previous list but not the current one; StartDownloadOrLoad cancels or
        /// recycles them.
        /// </summary>
        private static HashSet<short> notMoreNeedDownloadOrLoadPathList = new HashSet<short>();
        private static HashSet<string> curUuidList = new HashSet<string>();
        private static HashSet<string> lastUuidList = new HashSet<string>();
        /// <summary>
        /// Successfully loaded resources by id. Ids are added only by the download callback and
        /// removed when released.
        /// </summary>
        public static Dictionary<short, UObject> hadDownLoadOrLoadPathList = new Dictionary<short, UObject>();
        /// <summary>
        /// Loads in flight, mapping resource id to the uid from Resourcer that is needed to cancel
        /// them.
        /// </summary>
        private static Dictionary<short, int> resID2AsyncUID = new Dictionary<short, int>();


        /// <summary>
        /// Snaps a coordinate to a multiple of cubeSize. With 10, 23 gives 20, 27 gives 30, and 25
        /// gives 20, because only a remainder above 5 rounds up. For negative input the remainder
        /// is negative, so -27 gives -20.
        /// </summary>
        public static int FloorToIndex(float x)
        {
            float xx = x % cubeSize;

            if (xx == 0)
            {
                return (int)x;
            }
            else if (xx > cubeSize / 2)
            {
                return (int)(x + (cubeSize - xx));
            }
            return (int)(x - xx);
        }
        /// <summary>
        /// Packs three cell coordinates into one dictionary key; for example, (10, 0, 20) gives
        /// 10000020. cubeDict is looked up with this same encoding.
        /// </summary>
        public static int ThreeD2index(int x, int y, int z, int size = 1000)
        {
            return x * size * size + y * size + z;
        }
        /// <summary>
        /// Inverse of ThreeD2index for non-negative parts below size: 10000020 gives zz 20, yy 0
        /// and xx 10.
        /// </summary>
        public static void Index2ThreeD(int i, ref int xx, ref int yy, ref int zz, int size = 1000)
        {
            zz = i % size;
            yy = ((i - zz) / size) % size;
            xx = i / (size * size);
        }

        public static void StartUpdateCubeList()
        {
            // Only sets the stage; CheckCalcCubeListStage does the work later in the same Update.
            SetCalcListStatus(ECalcCubeListStage.StartCalcCameraViewRange);
        }

        public static void Get3D9Grid(Vector3 pos, Dictionary<int, RuntimeCube> cubeArray3D)
        {
            // Collects every cube of cubeArray3D inside a box around pos and orders them nearest
            // to the hero first, so near resources are requested before distant ones.
            visiableCubeList.Clear();//解决重复加载的问题。

            int x = FloorToIndex(pos.x);
            int y = FloorToIndex(pos.y);
            int z = FloorToIndex(pos.z);

            // With cubeSize 10 and viewGrid 90, each half-range is 900 units. Each axis then steps
            // through 181 positions, and the box tests 181³ keys.
            int disRangeX = cubeSize * (viewGrid + viewGridAddX);
            int disRangeY = cubeSize * (viewGrid + viewGridAddY);
            int disRangeZ = cubeSize * (viewGrid + viewGridAddZ);

            int startX = x - disRangeX;
            int endX = x + disRangeX;
            int startY = y - disRangeY;
            int endY = y + disRangeY;
            int startZ = z - disRangeZ;
            int endZ = z + disRangeZ;

            for (int i = startX; i <= endX; i += cubeSize)
            {
                for (int j = startY; j <= endY; j += cubeSize)
                {
                    for (int k = startZ; k <= endZ; k += cubeSize)
                    {
                        var index = ThreeD2index(i, j, k);
                        if (cubeArray3D.ContainsKey(index))
                        {
                            visiableCubeList.Add(cubeArray3D[index]);
                        }
                    }
                }
            }

            // Sorted by distance to the hero rather than to pos; the two match when called from
            // CheckCalcCubeListStage.
            visiableCubeList.Sort((RuntimeCube a, RuntimeCube b) => { return Vector3.Distance(a.pos, trsHero.position) < Vector3.Distance(b.pos, trsHero.position) ? -1 : 1; });
        }

        /// <summary>
        /// 计算，判断视野范围
        /// </summary>
        public static void CheckCalcCubeListStage()
        {
            // Handles one stage per call: the list is built on the frame the update is requested,
            // and the downloads begin on the next Update.
            switch (eCalcCubeListStage)
            {
                case ECalcCubeListStage.StartCalcCameraViewRange:
                    {
                        Get3D9Grid(trsHero.position, runtimeSceneData.cubeDict);
                        SetCalcListStatus(ECalcCubeListStage.StartDownload);
                    }
                    break;

                case ECalcCubeListStage.StartDownload:
                    {
                        StartDownloadOrLoad();
                        SetCalcListStatus(ECalcCubeListStage.None);
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 开始loop，最近的列表
        /// </summary>
        public static void StartLoopLastestCubeList()
        {
            // Rebuilds the current uuid and resource sets from the visible cubes; a resource
            // shared by several objects appears once because these are sets.
            curDownloadOrLoadPathList.Clear();
            curUuidList.Clear();
            for (int i = 0; i < visiableCubeList.Count; i++)
            {
                var cube = visiableCubeList[i];
                if (cube != null && cube.uuidArray != null)
                {
                    for (int j = 0; j < cube.uuidArray.Length; j++)
                    {
                        var uuid = cube.uuidArray[j];
                        curUuidList.Add(uuid);
                        var resIDArray = runtimeSceneData.GetResIDArrayByUUID(uuid);
                        if (resIDArray != null)
                        {
                            for (int k = 0; k < resIDArray.Length; k++)
                            {
                                curDownloadOrLoadPathList.Add(resIDArray[k]);
                            }
                        }
                    }
                }
            }
            // Objects visible last time but not now are hidden. Afterwards lastUuidList holds the
            // current set for the next call.
            lastUuidList.ExceptWith(curUuidList);
            foreach (var uuid in lastUuidList)
            {
                if (uuid2ObjDictionary.ContainsKey(uuid))
                {
                    uuid2ObjDictionary[uuid].SetActive(false);
                }
            }
            lastUuidList.Clear();
            lastUuidList.UnionWith(curUuidList);

            // The set difference gives the ids to release. For example, last {1,2,3} and current
            // {2,3,4} give {1}, and last then becomes {2,3,4}.
            lastDownloadOrLoadPathList.ExceptWith(curDownloadOrLoadPathList);
            notMoreNeedDownloadOrLoadPathList.Clear();
            notMoreNeedDownloadOrLoadPathList.UnionWith(lastDownloadOrLoadPathList);
            lastDownloadOrLoadPathList.Clear();
            lastDownloadOrLoadPathList.UnionWith(curDownloadOrLoadPathList);
        }
        public static string GetFullPathByActiveScene()
        {
            return SceneManager.GetActiveScene().path;
        }

        public static string GetPathByCurScene()
        {
            return GetFullPathByActiveScene().Replace(".unity", "");
        }

        public static string GetNameByCurScene()
        {
            // Strips ".unity" from the active scene path and keeps the part after the last '/', so
            // Assets/Scenes/Town/Town.unity gives Town. With no '/', the whole path is kept.
            var path = GetPathByCurScene();
            var index = path.LastIndexOf('/');
            return path.Substring(index + 1);
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        public static void StartDownloadOrLoad()
        {
            // The list diff must run first, so that the current and no-longer-needed sets reflect
            // the new cube list.
            StartLoopLastestCubeList();
            //优先加载方案
            foreach (var resID in curDownloadOrLoadPathList)
            {
                // A resource already loading is not requested again, and one already loaded is
                // skipped.
                if (resID2AsyncUID.ContainsKey(resID) == false)
                {
                    if (hadDownLoadOrLoadPathList.ContainsKey(resID) == false)
                    {
                        string path = runtimeSceneData.GetPath(resID);
                        // Each callback captures its own resID, since a C# foreach variable is
                        // fresh per iteration. A failed load is only dropped from the in-flight
                        // map, so it is requested again on a later update while still needed.
                        int uid = Resourcer.DownloadAssetBundleAsync
                        (_sceneDir + path, delegate (UObject obj, bool success)
                        {
                            countDownLoadForRefresh++;
                            if (success)
                            {
                                hadDownLoadOrLoadPathList.Add(resID, obj);
                            }
                            resID2AsyncUID.Remove(resID);
                        }, -1, Resourcer.LoadPriority.Scene, false);
                        resID2AsyncUID.Add(resID, uid);
                    }
                }
                else
                {
                    Logger.LogWarning("正常情况下会报这个错误/还没加载成功  下次加载也许会被代替");
                }
            }

            // Ids no longer needed are cancelled if still loading, or removed and recycled if
            // loaded. An id in neither map is logged as an error.
            foreach (var resID in notMoreNeedDownloadOrLoadPathList)
            {
                if (resID2AsyncUID.ContainsKey(resID))
                {
                    Resourcer.RemoveAsync(resID2AsyncUID[resID]);
                    resID2AsyncUID.Remove(resID);
                }
                else if (hadDownLoadOrLoadPathList.ContainsKey(resID))
                {
                    hadDownLoadOrLoadPathList.Remove(resID);
                    Resourcer.Recycle(_sceneDir + runtimeSceneData.GetPath(resID));
                }
                else
                {
                    Logger.LogError("resID " + resID + "  这里有错误 ");
                }
            }
        }

        #region scene Cube data

        public static string GetCubePathBySceneInBuildAssetBundle(string scene_name)
        {
            var null_path = string.Empty;
            // Editor only; outside the editor this returns an empty string.
            if (Application.isEditor)
            {
                {
                    return "Assets/Scenes/" + scene_name + "/" + scene_name + AssetConst.sceneCutFileNameAppend + ".bytes";
                }
            }

            return null_path;
        }

        public static string GetCubePathForDebugBySceneInBuildAssetBundle(string scene_name)
        {
            var null_path = string.Empty;
            // Same path as GetCubePathBySceneInBuildAssetBundle with "_debug" before the suffix,
            // also editor only.
            if (Application.isEditor)
            {
                {
                    return "Assets/Scenes/" + scene_name + "/" + scene_name + "_debug" + AssetConst.sceneCutFileNameAppend + ".bytes";
                }
            }

            return null_path;
        }

        #endregion

        #region scene Data

        public static string GetScenePathFromStreamingAssets(string scene_name)
        {
            string path = AssetConst.GetAssetDir(AssetType.scene);
            // Combines the streaming-assets URI, the scene asset directory, name/name and
            // ".unity3d".
            return string.Format("{0}{1}{2}", AssetConst.localStreamURI, path + scene_name + "/" + scene_name, ".unity3d");
        }

        public static string GetScenePathFromLocalCacheURI(string scene_name)
        {
            string path = AssetConst.GetAssetDir(AssetType.scene);
            // Same layout rooted at the local cache URI.
            return string.Format("{0}{1}{2}", AssetConst.localCacheURI, path + scene_name + "/" + scene_name, ".unity3d");
        }

        #endregion

        public static RuntimeSceneData runtimeSceneData = null;

        public static RuntimeSceneData GetRuntimeSceneData()
        {
            return runtimeSceneData;
        }

        public static void StartLoadSceneCutData()
        {
            string sceneName = GetNameByCurScene();

            // asyncUid keeps the request so OnSceneEnd can cancel it, and the callback sets it
            // back to -1 after handling the result.
            curScenCutDataPath = _sceneDir + sceneName + "/" + sceneName + AssetConst.sceneCutFileNameAppend;
            asyncUid = Resourcer.DownloadAssetBundleAsync
            (curScenCutDataPath, delegate (UObject obj, bool success)
            {
                EndLoadSceneCutData(obj, success);
                asyncUid = -1;
            }, -1, Resourcer.LoadPriority.Scene, false);
        }

        public static void EndLoadSceneCutData(UObject obj, bool isSuccess)
        {
            // On failure the state stays WaitingLoadSceneCutData, so checking never turns on and
            // no retry is made for this scene.
            if (!isSuccess || obj == null)
            {
                Debug.LogError("SceneResLoadOnDemand.EndLoadSceneCutData() load failure. " + curScenCutDataPath);
                return;
            }

            // Data left by a scene that did not go through OnSceneEnd keeps new data from being
            // parsed.
            if (runtimeSceneData != null)
            {
                Debug.LogError("SceneResLoadOnDemand.EndLoadSceneCutData() runtimeSceneData != null.");
                return;
            }

            // The asset's text is parsed as JSON into RuntimeSceneData through LitJson.
            runtimeSceneData = JsonMapper.ToObject<RuntimeSceneData>((obj as TextAsset).text);

            if (runtimeSceneData == null)
            {
                Debug.LogError("SceneResLoadOnDemand.EndLoadSceneCutData() sceneData == null");
            }
            else
            {
                Debug.Log("SceneResLoadOnDemand.EndLoadSceneCutData() sceneData != null");
            }


            runtimeSceneData.initDict();
            Debug.LogWarning(" 加载完毕！");
            // Only this step lets the next CheckResUpdateState call enable checking.
            SetResUpdateState(ResUpdateState.EndLoadSceneCutData);
        }

        static int asyncUid = -1;
        static string curScenCutDataPath = "";

        #region Load Renderer Range

        #endregion
        #region calcUUid
        /// <summary>
        /// Shared builder for child uuids. CalcUUID converts it to a string before recursing, so
        /// the recursive call's reuse does not alter the parent's value.
        /// </summary>
        static StringBuilder indexx = new StringBuilder();

        /// <summary>
        /// Gives each node a uuid from its root's number and child positions; for example, root
        /// Scene is "0", its third child "0_2", and that child's first child "0_2_0". Subtrees
        /// whose names start with terr, water, npc or fx (any case) are skipped entirely, and so
        /// are Anim ones unless they are a root.
        /// </summary>
        public static void CalcUUID(Transform root, string index, bool isRuntime)
        {
            if (root == null)
                return;

            if (root.gameObject.name.StartsWith("terr", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (root.gameObject.name.StartsWith("water", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (root.gameObject.name.StartsWith("npc", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (root.gameObject.name.StartsWith("fx", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (root.gameObject.name.StartsWith("Anim", StringComparison.OrdinalIgnoreCase))
            {
                if (root.parent != null)
                    return;
            }

            // In editor mode, inactive objects and their children are left out. At runtime they
            // are kept, because this method hides objects itself.
            if (!isRuntime)
            {
                if (!root.gameObject.activeSelf)
                {

                    return;
                }
            }

            var meshRenderer = root.GetComponent<MeshRenderer>();
            if (meshRenderer != null)
            {
                if (isRuntime == true)
                {
                    // At runtime, once scene data exists, only objects listed in it are hidden and
                    // registered; unlisted objects stay as they are, and their children are not
                    // visited.
                    if (runtimeSceneData != null && runtimeSceneData.uuid2RuntimeGameObjectRes.ContainsKey(index) == false)
                    {
                        return;
                    }
                    root.gameObject.SetActive(false);
                    uuid2MeshRenderDictionary.Add(index, meshRenderer);
                }
                uuid2ObjDictionary.Add(index, root.gameObject);
            }

            if (isRuntime == true)
            {
                // At runtime a filter is also registered for a node that has no renderer.
                var meshFilter = root.GetComponent<MeshFilter>();
                if (meshFilter != null)
                {
                    uuid2MeshFilterDictionary.Add(index, meshFilter);
                }
            }

            if (root.childCount == 0)
            {
                return;
            }

            for (int i = 0; i < root.childCount; i++)
            {
                Transform child = root.GetChild(i);
                indexx.Clear();
                indexx.Append(index).Append("_").Append(i);
                CalcUUID(child, indexx.ToString(), isRuntime);
            }
        }
        #endregion


        public static string GetPathToParentByRecursion(Transform trs)
        {
            // Builds the hierarchy path from the topmost parent down, such as Root/Child/Leaf;
            // null gives an empty string.
            if (trs == null)
            {
                return "";
            }
            if (trs.parent == null)
            {
                return trs.name;
            }
            return GetPathToParentByRecursion(trs.parent) + "/" + trs.name;
        }
    }
}
