/*
 * Keeps a per-scene cache of post-processing setups and rebuilds them in the open scene. Saving
 * reads the first PostProcessLayer and every PostProcessVolume that has a profile into a
 * SaveLayerData entry keyed by scene name. Loading destroys the scene's existing layer and
 * volumes, recreates them from the cached entry, and fetches each volume's profile by a path built
 * from the scene and volume names. The class is reached through a lazily created singleton, and
 * its private helpers write default values into Bloom, ColorGrading and newly created effect
 * instances.
 */
using System;
using System.Collections.Generic;
using Core;
using Core.Utilities;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Addons.PostProcessingExtend.Scripts
{
    public class PostProcessingDataManager
    {
        //单例
        private static PostProcessingDataManager _instance;

        /// <summary>
        /// The first access constructs the instance, which fills _ignoreScene, and then calls
        /// OnInit, so the cache exists before any save or load.
        /// </summary>
        public static PostProcessingDataManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PostProcessingDataManager();
                    _instance.OnInit();
                }

                return _instance;
            }
        }

        private bool _isInit;

        private bool _isLoadingJson;

        //缓存的所有保存数据
        private Dictionary<string, SaveLayerData> _dataDic;

        private readonly List<string> _ignoreScene;

        //保存特效Json的文件名称
        private const string JsonFileName = "ScenePostProcessing.json";

        //Volume配置文件的存放路径
        private const string VolumeProfileDir = "assets/res/prefabs/postprocessing/";

        //本地Volume的资源路径
        private const string VolumeResPath = "prefabs/postprocessing/ScenePostProcessing";

        //资源路径格式化字符串
        private const string VolumeProfilePathFormat = "prefabs/postprocessing/{0}_{1}";

        //是否自动加载存档数据
        public bool IsAutoLoading = false;

        //自动弹出窗口
        public bool IsAutoOpenWindow = true;

        //初始化
        private void OnInit()
        {
            // The guard makes repeated calls harmless. RefreshJsonData reruns only InitJsonData
            // and does not recreate _dataDic.
            if (_isInit)
                return;

            _isInit = true;
            _dataDic = new Dictionary<string, SaveLayerData>();
            InitJsonData();
        }

        public PostProcessingDataManager()
        {
            _ignoreScene = new List<string> { "InitScene", "Art_Shader_Edit", "InstaLODToolsScene" };
        }

        private void InitJsonData()
        {
        }


        public void RefreshJsonData()
        {
            InitJsonData();
        }

        //判断场景是否是需要忽略的场景
        public bool CheckIsIgnoreScene(string target)
        {
            // This is a substring match, so any scene name containing one of the entries, such as
            // "MyInitScene", also counts as ignored.
            foreach (var VARIABLE in _ignoreScene)
            {
                if (target.Contains(VARIABLE))
                    return true;
            }

            return false;
        }

        public void SaveJsonData()
        {
        }

        //-----获取数据-----
        //保存当前场景数据
        public void SaveCurrentSceneData()
        {
            PostProcessLayer currentLayer = null;
            List<PostProcessVolume> volumes = new List<PostProcessVolume>();
            // Only the first PostProcessLayer found is kept; any further layers are ignored.
            var layers = GameObject.FindObjectsOfType<PostProcessLayer>();
            foreach (var layer in layers)
            {
                var processLayer = layer.GetComponent<PostProcessLayer>();
                if (processLayer != null && currentLayer == null)
                    currentLayer = processLayer;
            }

            var allVolumes = GameObject.FindObjectsOfType<PostProcessVolume>();
            foreach (var VARIABLE in allVolumes)
            {
                // Volumes without a sharedProfile are left out of the saved data.
                if (VARIABLE.sharedProfile != null)
                    volumes.Add(VARIABLE);
            }

            // Nothing is saved unless a layer and at least one volume with a profile were found.
            if (currentLayer != null && volumes.Count > 0)
                SaveSceneData(SceneManager.GetActiveScene().name, currentLayer, volumes);
        }

        //保存当前场景的后处理数据
        public void SaveSceneData(string sceneName, PostProcessLayer layer, List<PostProcessVolume> volumes)
        {
            //Layer
            SaveLayerData sceneData = new SaveLayerData();
            sceneData.layers = new List<int>();
            for (int i = 0; i < 32; i++)
            {
                //如果Layer存在，且勾选
                if (!string.IsNullOrEmpty(LayerMask.LayerToName(i)) &&
                    layer.volumeLayer.value == (layer.volumeLayer.value | 1 << i))
                    sceneData.layers.Add(i);
            }

            // The layer's transform is stored in world space, while volumes below are stored in
            // local space and restored as local values under a new PostProcess root.
            sceneData.position = layer.transform.position;
            sceneData.rotation = layer.transform.rotation.eulerAngles;


            //Volumes
            sceneData.volumes = new List<SaveVolumeData>();
            foreach (var VARIABLE in volumes)
            {
                var tempCollider = VARIABLE.GetComponent<BoxCollider>();

                //Volume
                if (VARIABLE != null)
                {
                    SaveVolumeData data = new SaveVolumeData();
                    var trans = VARIABLE.transform;

                    data.name = VARIABLE.name;
                    data.isGlobal = VARIABLE.isGlobal;
                    data.blendDistance = VARIABLE.blendDistance;
                    data.weight = VARIABLE.weight;
                    data.priority = VARIABLE.priority;

                    //Transform
                    data.position = trans.localPosition;
                    data.rotation = trans.localRotation.eulerAngles;
                    data.scale = trans.localScale;
                    data.selfLayer = trans.gameObject.layer;
                    //Collider
                    if (!VARIABLE.isGlobal && tempCollider != null)
                    {
                        data.colliderSize = tempCollider.size;
                        data.colliderCenter = tempCollider.center;
                    }

                    sceneData.volumes.Add(data);
                }
            }

            // A later save for the same scene name replaces the earlier entry.
            if (_dataDic.ContainsKey(sceneName))
                _dataDic[sceneName] = sceneData;
            else
                _dataDic.Add(sceneName, sceneData);


            SaveJsonData();
        }

        /// <summary>
        /// HandleLayer runs before HandleVolume, and both rebuild their objects from scratch after
        /// destroying what is already in the scene.
        /// </summary>
        public void LoadSceneData(string sceneName)
        {
            HandleLayer(sceneName);
            HandleVolume(sceneName);
        }

        //加载后处理主相机
        private void HandleLayer(string sceneName)
        {
            SaveLayerData sceneData;
            var hasData = _dataDic.ContainsKey(sceneName);
            // sceneData is only read when hasData is true, so its default value for a missing
            // scene is never used.
            _dataDic.TryGetValue(sceneName, out sceneData);

            //删除原始节点
            var temp = GameObject.FindObjectOfType<PostProcessLayer>();
            if (temp != null)
                Object.DestroyImmediate(temp.gameObject);

            var go = new GameObject("PostProcessLayer");
            // The component is looked up and null-checked inside the callback, so the layer is
            // only configured if it exists when the callback runs.
            Util.DynamicAddLayerScript(go, () =>
            {
                var processLayer = go.GetComponent<PostProcessLayer>();
                if (processLayer != null)
                {
                    // Volume blending follows this new object, whose position is restored from the
                    // saved data.
                    processLayer.volumeTrigger = go.transform;
                    if (hasData)
                    {
                        // Each saved index is ORed back into the mask. For example, layers 3 and 8
                        // give 8 | 256 = 264.
                        sceneData.layers.ForEach(layerIndex => processLayer.volumeLayer |= 1 << layerIndex);
                        processLayer.transform.position = sceneData.position;
                        processLayer.transform.rotation = Quaternion.Euler(sceneData.rotation);
                    }
                    else
                    {
                        // Without saved data, the layer only watches the "PostProcess" layer and
                        // uses no antialiasing.
                        processLayer.volumeLayer = LayerMask.GetMask(new string[] { "PostProcess" });
                        processLayer.antialiasingMode = PostProcessLayer.Antialiasing.None;
                    }
                }
            });
        }

        //加载后处理Volume
        private void HandleVolume(string sceneName)
        {
            var hasData = _dataDic.ContainsKey(sceneName);
            _dataDic.TryGetValue(sceneName, out var sceneData);

            //删除节点
            var volumes = GameObject.FindObjectsOfType<PostProcessVolume>();
            foreach (var VARIABLE in volumes)
            {
                UnityEngine.Object.DestroyImmediate(VARIABLE.gameObject);
            }

            var tempParent = GameObject.Find("PostProcess");
            if (tempParent != null)
                UnityEngine.Object.DestroyImmediate(tempParent);

            tempParent = new GameObject("PostProcess");

            if (hasData)
            {
                for (var i = 0; i < sceneData.volumes.Count; i++)
                {
                    var dataItem = sceneData.volumes[i];
                    // The GameObject takes the saved volume name, which later forms part of the
                    // profile path.
                    var go = new GameObject(dataItem.name, typeof(PostProcessVolume));
                    var volume = go.GetComponent<PostProcessVolume>();
                    var t = volume.transform;
                    t.SetParent(tempParent.transform);
                    t.localPosition = dataItem.position;
                    t.localRotation = Quaternion.Euler(dataItem.rotation);
                    t.localScale = dataItem.scale;
                    volume.isGlobal = dataItem.isGlobal;
                    volume.blendDistance = dataItem.blendDistance;
                    volume.weight = dataItem.weight;
                    volume.priority = dataItem.priority;
                    volume.gameObject.layer = dataItem.selfLayer;
                    //添加碰撞器
                    if (!dataItem.isGlobal)
                    {
                        var tempCollider = volume.gameObject.AddComponent<BoxCollider>();
                        tempCollider.isTrigger = true;
                        tempCollider.size = dataItem.colliderSize;
                        tempCollider.center = dataItem.colliderCenter;
                    }

                    //加载资源配置
                    Resourcer.GetAsset(string.Format(VolumeProfilePathFormat, sceneName, t.name), (obj, success) =>
                    {
                        if (success)
                        {
                            var profile = (PostProcessProfile) obj;
                            volume.sharedProfile = profile;
                        }
                    });
                }
            }
        }

        //----------重置数据-------
        private Bloom SetBloomDefault(PostProcessEffectSettings setting)
        {
            // Callers must pass a Bloom instance, because any other type makes the as cast yield
            // null before the first property access. Setting each overrideState makes the written
            // value take effect in the profile.
            var bloom = setting as Bloom;
            bloom.fastMode.overrideState = true;
            bloom.fastMode.value = true;
            bloom.intensity.overrideState = true;
            bloom.intensity.value = 1f;
            bloom.threshold.overrideState = true;
            bloom.threshold.value = 0.5f;
            return bloom;
        }

        private ColorGrading SetColorGradingDefault(PostProcessEffectSettings setting)
        {
            // Callers must pass a ColorGrading instance for the same reason as the Bloom helper.
            var colorGrading = setting as ColorGrading;
            colorGrading.gradingMode.overrideState = true;
            colorGrading.gradingMode.value = GradingMode.LowDefinitionRange;
            colorGrading.temperature.overrideState = true;
            colorGrading.temperature.value = 0.2f;
            colorGrading.tint.overrideState = true;
            colorGrading.tint.value = 0.3f;
            return colorGrading;
        }

        private PostProcessEffectSettings CreateNewEffect(Type type)
        {
            // The type must derive from PostProcessEffectSettings for this cast to succeed. The
            // new effect is hidden in the hierarchy and inspector, named after its type, and
            // enabled.
            var effect = (PostProcessEffectSettings) ScriptableObject.CreateInstance(type);
            effect.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector;
            effect.name = type.Name;
            effect.enabled.value = true;
            return effect;
        }
    }
}
