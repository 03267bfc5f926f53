/*
 * Sets up post-processing on the camera it sits on, and switches single effects on or off by their
 * type name. Awake builds the effect switch table and finds or adds a PostProcessLayer, and Start
 * prepares a global UI model volume. InputJsonData feeds saved data to HandleLayer, which ORs the
 * saved layers into the layer mask, and to HandleVolume, which rebuilds the "PostProcess" root and
 * loads one profile per volume. OutPutJsonData does the reverse, reading the mask and the volumes
 * under that root into outPutJson. Each time a profile arrives, the effectSwitch table is pushed
 * onto it, so effects turned off earlier stay off in newly loaded volumes.
 */
using System;
using System.Collections.Generic;
using Core.Utilities;
using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Addons.PostProcessingExtend.Scripts
{
    /// <summary>
    /// Awake and Start also run in the editor, so the switch table, the layer and the UI model
    /// volume get created there as well.
    /// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class PostProcessingController : MonoBehaviour
    {
        //特效开关
        public Dictionary<string, bool> effectSwitch;
        /// <summary>
        /// InputJsonData reads this, and it must hold a SaveLayerData in LitJson form;
        /// OutPutJsonData overwrites outPutJson with the same form.
        /// </summary>
        public string inPutJson;
        public string outPutJson;

        //系统特效
        private static readonly string EffectTypeFormat =
            "UnityEngine.Rendering.PostProcessing.{0}, Unity.Postprocessing.Runtime";

        //自定义特效
        private static readonly string CustomEffectTypeFormat =
            "Addons.PostProcessingExtend.Effects.{0}";

        //加载的后处理Profile
        private static readonly string VolumeProfilePathFormat =
            "prefabs/postprocessing/{0}_{1}";

        private static readonly string VolumeProfileDir = "assets/res/prefabs/postprocessing/";

        /// <summary>
        /// Starts at the enum's zero value, and is pushed onto the layer by SetAntialiasing or,
        /// once the layer exists, by the HandleLayer callback.
        /// </summary>
        private PostProcessLayer.Antialiasing _antiAliasing;
        private Transform _volumeRoot;

        /// <summary>
        /// Static, so every instance shares it, and each Awake sets it again; both the loaded layer
        /// and QuickStart use it as the volume layer mask.
        /// </summary>
        private static LayerMask DefaultMask;
        /// <summary>
        /// Once set, DynamicAddLayerScript will not start a second resource load.
        /// </summary>
        private bool _isLoadingResource;

        //动态创建
        private PostProcessLayer _layerScript;
        /// <summary>
        /// Set by HandleLayer and read only when invoked, so a load that is already running applies
        /// the most recent HandleLayer data.
        /// </summary>
        private Action _loadResourceCallBack;
        private PostProcessVolume _uiModelVolumeRoot;
        /// <summary>
        /// GetShowEffectToggles returns this very list and clears it on each call, so a list a
        /// caller kept changes on the next call.
        /// </summary>
        private List<string> existEffectSwitch = new List<string>();
        /// <summary>
        /// Holds the volumes HandleVolume built, including ones whose profile has not arrived yet;
        /// SetEffectEnable walks this list.
        /// </summary>
        private List<PostProcessVolume> _volumes;
        /// <summary>
        /// Wanted enabled state of the layer, kept even while no layer exists and applied once one
        /// is found or created.
        /// </summary>
        private bool _switch = true;

        // 这边让他编辑器生效
        private void Awake()
        {
            // Set before DynamicAddLayerScript, because the load callback assigns DefaultMask as
            // the volume layer.
            DefaultMask = LayerMask.GetMask("PostProcess");
            CreateEffectSwitch();
            DynamicAddLayerScript();
        }

        private void Start()
        {
            // Runs after Awake; it needs an object named "Settings" to be active in the scene at
            // this point.
            CreateUIModelVolume();
        }

        private void Update()
        {
        }
        
        
        /// <summary>
        /// Fills the table only when it is null, so a table assigned earlier is kept; each
        /// PostProcessingEnum name maps to true, and those names must match effect class names for
        /// SetVolumeSettingEnable to resolve them.
        /// </summary>
        private void CreateEffectSwitch()
        {
            if (effectSwitch == null)
            {
                effectSwitch = new Dictionary<string, bool>();
                foreach (PostProcessingEnum value in Enum.GetValues(typeof(PostProcessingEnum)))
                {
                    effectSwitch.Add(value.ToString(), true);
                }
            }
        }


        private void DynamicAddLayerScript()
        {
            if (_layerScript == null)
            {
                _layerScript = GetComponent<PostProcessLayer>();
                if (_layerScript != null)
                {
                    _layerScript.enabled = _switch;
                }

                // With no layer on the camera, the resource bundle is loaded, and on success a
                // layer is added, initialised, aimed at this transform and DefaultMask, and then
                // any pending HandleLayer callback runs; on failure nothing is created.
                if (_layerScript == null && !_isLoadingResource)
                {
                    var prefabPath = "prefabs/postprocessing/PostProcessResources";
                    _isLoadingResource = true;
                    Resourcer.GetAsset(prefabPath, (obj, success) =>
                    {
                        if (success)
                        {
                            _layerScript = gameObject.AddComponent<PostProcessLayer>();
                            var res = (PostProcessResources)obj;
                            _layerScript.Init(res);
                            _layerScript.volumeTrigger = transform;
                            _layerScript.volumeLayer = DefaultMask;
                            _loadResourceCallBack?.Invoke();
                        }
                    });
                }
            }
        }


        [ContextMenu("SetEffectEnable")]
        public void SetEffectEnable(string effectName, bool enable)
        {
            // Only names already in the table are updated, so profiles loaded later use the new
            // state; an unknown name still changes the live settings below.
            if (effectSwitch != null && effectSwitch.ContainsKey(effectName))
            {
                effectSwitch[effectName] = enable;
            }

            // The built-in post-processing type is tried first with its assembly-qualified name,
            // so "Bloom" resolves to UnityEngine.Rendering.PostProcessing.Bloom; the custom format
            // has no assembly part, so Type.GetType searches only the calling assembly and the
            // core library.
            var strEffectTypeFormat = string.Format(EffectTypeFormat, effectName);
            var effectType = Type.GetType(strEffectTypeFormat);
            if (effectType == null)
            {
                strEffectTypeFormat = string.Format(CustomEffectTypeFormat, effectName);
                effectType = Type.GetType(strEffectTypeFormat);
            }

            // An unresolved type returns only here; with no scene volumes the UI model step still
            // runs, where a null type matches no setting, because GetType never returns null.
            if (_volumes is {Count: > 0})
            {
                if (effectType == null) return;

                //遍历场景中所有Volume，根据Type查找对应的Settings
                foreach (var volume in _volumes)
                {
                    if (volume != null && volume.sharedProfile != null)
                    {
                        // sharedProfile is the profile asset itself, so this changes the settings
                        // for every volume that shares the profile.
                        volume.sharedProfile.settings.ForEach(setting =>
                        {
                            if (setting.GetType() == effectType)
                            {
                                //根据Volume设置enable状态
                                setting.active = enable;
                            }
                        });
                    }
                }
            }

            // Handled apart from _volumes, so the UI model profile follows the same switch even
            // when no scene volumes exist.
            if (_uiModelVolumeRoot != null && _uiModelVolumeRoot.sharedProfile != null)
            {
                _uiModelVolumeRoot.sharedProfile.settings.ForEach(setting =>
                {
                    if (setting.GetType() == effectType)
                    {
                        //根据UIModel的Settings设置enable状态
                        setting.active = enable;
                    }
                });
            }
        }


        /// <summary>
        /// Returns quietly, leaving outPutJson as it was, when the camera has no layer or no active
        /// "PostProcess" object exists.
        /// </summary>
        public void OutPutJsonData()
        {
            var layerScript = GetComponent<PostProcessLayer>();
            if (layerScript == null) return;
            var processGo = GameObject.Find("PostProcess");
            if (processGo == null) return;
            var saveLayerData = new SaveLayerData();
            saveLayerData.layers = new List<int>();
            //获取Layer
            for (var i = 0; i < 32; i++)
            {
                if (string.IsNullOrEmpty(LayerMask.LayerToName(i))) continue;

                var layer = 1 << i;
                //如果满足条件 就是当前的 Layer
                if (layerScript.volumeLayer.value == (layerScript.volumeLayer.value | layer))
                {
                    saveLayerData.layers.Add(i);
                }
            }


            //获取Volume
            saveLayerData.volumes = new List<SaveVolumeData>();
            var volumeRootTrans = processGo.transform;
            //PostProcessVolume处理
            foreach (Transform volumeTrans in volumeRootTrans)
            {
                if (volumeTrans == null) continue;
                var volume = volumeTrans.GetComponent<PostProcessVolume>();
                var collider = volumeTrans.GetComponent<BoxCollider>();

                if (volume != null)
                {
                    var saveVolumeData = new SaveVolumeData();
                    saveVolumeData.name = volumeTrans.name;
                    saveVolumeData.isGlobal = volume.isGlobal;
                    saveVolumeData.blendDistance = volume.blendDistance;
                    saveVolumeData.weight = volume.weight;
                    saveVolumeData.priority = volume.priority;
                    // Local values relative to the root; HandleVolume puts them back under a new
                    // root of the same name.
                    saveVolumeData.position = volumeTrans.localPosition;
                    saveVolumeData.rotation = volumeTrans.localRotation.eulerAngles;
                    saveVolumeData.scale = volumeTrans.localScale;
                    saveVolumeData.selfLayer = volumeTrans.gameObject.layer;

                    // Only local volumes record their box, so global volumes save a zero size and
                    // center.
                    if (!volume.isGlobal && collider != null)
                    {
                        saveVolumeData.colliderSize = collider.size;
                        saveVolumeData.colliderCenter = collider.center;
                    }

                    saveLayerData.volumes.Add(saveVolumeData);
                }
            }

            // SaveLayerData.position and rotation are not filled here, so they serialize as zero
            // vectors.
            outPutJson = JsonMapper.ToJson(saveLayerData);
        }

        // 一键输入参数
        public void InputJsonData()
        {
            // Layers are handled before volumes; an empty string or a null parse result changes
            // nothing.
            if (string.IsNullOrEmpty(inPutJson))return;
            var model = JsonMapper.ToObject<SaveLayerData>(inPutJson);
            if (model == null)return;
            HandleLayer(model);
            HandleVolume(model);
        }

        public void HandleLayer(SaveLayerData data)
        {
            if (data == null)return;

            // The saved layers are ORed in and the mask is never cleared, so with DefaultMask on
            // layer 8 and saved layers [9] the mask ends with bits 8 and 9.
            _loadResourceCallBack = () =>
            {
                if (_layerScript)
                {
                    data.layers.ForEach(layer =>
                    {
                        _layerScript.volumeLayer.value |= 1 << layer;
                    });

                    _layerScript.antialiasingMode = _antiAliasing;
                    _layerScript.enabled = _switch;
                }
            };

            // With no layer yet, DynamicAddLayerScript starts the load and its success callback
            // runs this closure; with a layer, the closure runs at once.
            if (_layerScript == null)
            {
                DynamicAddLayerScript();
            }
            else
            {
                _loadResourceCallBack.Invoke();
            }
        }

        public void HandleVolume(SaveLayerData data)
        {
            if (data == null)
            {
                return;
            }

            //此处存储的数据基本就是数据结构的内容
            if (_volumes == null)
            {
                _volumes = new List<PostProcessVolume>();
            }

            // The list is cleared before the old root is destroyed, so SetEffectEnable only ever
            // sees the rebuilt volumes.
            _volumes.Clear();
            //先删除所有现存的
            var existVolumeRoot = GameObject.Find("PostProcess");
            if (existVolumeRoot != null)
            {
                DestroyImmediate(existVolumeRoot);
            }

            var volumeRootGo = new GameObject("PostProcess");
            _volumeRoot = volumeRootGo.transform;
            var sceneData = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
            var sceneName = sceneData.name;

            //PostProcessVolume处理
            for (var i = 0; i < data.volumes.Count; i++)
            {
                var saveVolumeData = data.volumes[i];
                var volume = new GameObject(saveVolumeData.name, typeof(PostProcessVolume))
                    .GetComponent<PostProcessVolume>();
                var trans = volume.transform;
                trans.SetParent(_volumeRoot);
                trans.localPosition = saveVolumeData.position;
                trans.localRotation = Quaternion.Euler(saveVolumeData.rotation);
                trans.localScale = saveVolumeData.scale;
                //首先一定主要是使用之前的数据信息
                volume.isGlobal = saveVolumeData.isGlobal;
                volume.blendDistance = saveVolumeData.blendDistance;
                volume.weight = saveVolumeData.weight;
                volume.priority = saveVolumeData.priority;
                volume.gameObject.layer = saveVolumeData.selfLayer;

                // Local volumes blend by trigger colliders, so each gets a trigger box from the
                // saved size and center.
                if (saveVolumeData.isGlobal == false)
                {
                    var boxCollider = volume.gameObject.AddComponent<BoxCollider>();
                    boxCollider.isTrigger = true;
                    boxCollider.size = saveVolumeData.colliderSize;
                    boxCollider.center = saveVolumeData.colliderCenter;
                }

                // The profile path joins the active scene name and the volume name, so scene
                // "Town" with volume "process1" loads "prefabs/postprocessing/Town_process1";
                // saved volume names therefore act as profile keys.
                var prefabPath = string.Format(VolumeProfilePathFormat, sceneName, trans.name);
                Resourcer.GetAsset(prefabPath, (obj, success) =>
                {
                    if (success)
                    {
                        var profile = (PostProcessProfile)obj;
                        volume.sharedProfile = profile;
                        // Applies the current switch table once the profile arrives, so effects
                        // turned off earlier stay off.
                        SetVolumeSettingEnable(volume); //设置enabled状态
                    }
                });
                // Added at once, before its profile arrives; SetEffectEnable skips it while
                // sharedProfile is null.
                _volumes.Add(volume);
            }
        }


        /// <summary>
        /// Both are set only after HandleVolume or QuickStart built a root and a layer reference
        /// was stored.
        /// </summary>
        public bool GetHasPostData()
        {
            if (_layerScript != null && _volumeRoot != null)
            {
                return true;
            }

            return false;
        }

        //快捷开启
        //手动有后处理数据不进行初始化
        public void QuickStart()
        {
            // Does nothing once data exists; otherwise it adds the layer right away, without the
            // resource load DynamicAddLayerScript uses.
            if(GetHasPostData())return;
            _layerScript = GetComponent<PostProcessLayer>();
            if (_layerScript == null)
            {
                _layerScript = gameObject.AddComponent<PostProcessLayer>();
            }
            _layerScript.volumeTrigger = transform;
            _layerScript.volumeLayer = DefaultMask;
            _layerScript.antialiasingMode = PostProcessLayer.Antialiasing.None;
            
            var existVolumeRoot = GameObject.Find("PostProcess");
            if (existVolumeRoot != null)
            {
                DestroyImmediate(existVolumeRoot);
            }

            var volumeRootGo = new GameObject("PostProcess");
            _volumeRoot = volumeRootGo.transform;
            // The single global volume "process1" has no profile and is not put in _volumes, so
            // SetEffectEnable and GetShowEffectToggles pass over it.
            var processVolume1Go = new GameObject("process1", typeof(PostProcessVolume));
            var processVolume = processVolume1Go.GetComponent<PostProcessVolume>();
            processVolume.transform.SetParent(_volumeRoot);
            processVolume.isGlobal = true;
            processVolume.gameObject.layer = LayerMask.NameToLayer("PostProcess");
        }

        /// <summary>
        /// Collects the distinct setting type names from the profiles of every volume under the
        /// root and from the UI model profile, in the order first seen.
        /// </summary>
        public List<string> GetShowEffectToggles()
        {
            existEffectSwitch.Clear();
            if (_volumeRoot != null)
            {
                var postProcessVolumes = _volumeRoot.GetComponentsInChildren<PostProcessVolume>();
                foreach (var postProcessVolume in postProcessVolumes)
                {
                    if (postProcessVolume.sharedProfile == null)
                    {
                        continue;
                    }
                    foreach (var postProcessEffectSettings in postProcessVolume.sharedProfile.settings)
                    {
                        if(postProcessEffectSettings == null)continue;
                        // The short type name, such as "Bloom", is the same form SetEffectEnable
                        // takes.
                        var effect = postProcessEffectSettings.GetType().Name;
                        //区分重复
                        if (!existEffectSwitch.Contains(effect))
                        {
                            existEffectSwitch.Add(effect);
                        }
                    }
                }
            }

            if (_uiModelVolumeRoot != null && _uiModelVolumeRoot.sharedProfile != null)
            {
                foreach (var postProcessEffectSettings in _uiModelVolumeRoot.sharedProfile.settings )
                {
                    if(postProcessEffectSettings == null)continue;
                    var effect = postProcessEffectSettings.GetType().Name;
                    if (!existEffectSwitch.Contains(effect))
                    {
                        existEffectSwitch.Add(effect);
                    }
                }
            }
            return existEffectSwitch;
        }

        /// <summary>
        /// Reuses or creates the "UIModelVolume" child on layer "UIModel"; a volume and a profile
        /// load are added only when no PostProcessVolume is there yet, so an existing one is left
        /// as found.
        /// </summary>
        public void CreateUIModelVolume()
        {
            // Without a "Settings" object, _uiModelVolumeRoot stays null and SetEffectEnable
            // changes only the switch table and the scene volumes.
            var settings = GameObject.Find("Settings");
            if (settings == null) return;
            var uiModelVolumeTrans = settings.transform.Find("UIModelVolume");
            if (uiModelVolumeTrans == null)
            {
                uiModelVolumeTrans = new GameObject("UIModelVolume").transform;
                uiModelVolumeTrans.SetParent(settings.transform);
                uiModelVolumeTrans.gameObject.layer = LayerMask.NameToLayer("UIModel");
            }

            if (uiModelVolumeTrans != null)
            {
                _uiModelVolumeRoot = uiModelVolumeTrans.gameObject.GetComponent<PostProcessVolume>();
                if (_uiModelVolumeRoot == null)
                {
                    _uiModelVolumeRoot = uiModelVolumeTrans.gameObject.AddComponent<PostProcessVolume>();
                    _uiModelVolumeRoot.isGlobal = true;
                    Resourcer.GetAsset("prefabs/postprocessing/UIModelVolume", (obj, success) =>
                    {
                        if (success)
                        {
                            var profile = (PostProcessProfile) obj;
                            _uiModelVolumeRoot.sharedProfile = profile;
                            SetVolumeSettingEnable(_uiModelVolumeRoot); //设置enabled状态
                        }
                    });
                }
            }
        }
        
        /// <summary>
        /// 保存时存的enable也是根据该动态赋值的
        /// 保存和更新的逻辑保持一致
        /// </summary>
        /// <param name="volume"></param>
        private void SetVolumeSettingEnable(PostProcessVolume volume)
        {
            // Does nothing until a profile is assigned, which is why the load callbacks call it
            // only after setting sharedProfile.
            if(volume == null || volume.sharedProfile == null)
                return;

            //遍历PostProcessController中SwitchDict中的特效类型 根据Type查找对应的Settings组件
            foreach (var item in effectSwitch)
            {
                //系统特效
                var strEffectTypeFormat = string.Format(EffectTypeFormat, item.Key);
                // Only the built-in namespace is tried, so a key that does not resolve there gives
                // null, matches no setting, and that effect keeps the state stored in the profile.
                var effectType = Type.GetType(strEffectTypeFormat);

                foreach (var postProcessEffectSettings in volume.sharedProfile.settings)
                {
                    if (postProcessEffectSettings.GetType() == effectType)
                    {
                        //根据Volume设置enable状态
                        postProcessEffectSettings.active = item.Value;
                        // Stops at the first setting of the matching type, so only one setting per
                        // type is changed in each profile.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A repeated value is ignored; with no layer yet, the value is stored and applied when
        /// DynamicAddLayerScript finds a layer or the HandleLayer callback runs.
        /// </summary>
        public void SetSwitch(bool enable)
        {
            if(_switch != enable)
            {
                _switch = enable; 
                if (_layerScript != null)
                {
                    _layerScript.enabled = enable;
                }
            }
        }

        public bool GetSwitch()
        {
            return _switch;
        }

        /// <summary>
        /// The int is cast straight to the enum with no range check, so values follow the enum's
        /// numeric order; with no layer yet, the HandleLayer callback applies the stored mode.
        /// </summary>
        public void SetAntialiasing(int index)
        {
            var antiAlias = (PostProcessLayer.Antialiasing)index;
            if(_antiAliasing != antiAlias)
            {
                _antiAliasing = antiAlias;
                if (_layerScript != null)
                {
                    _layerScript.antialiasingMode = _antiAliasing;
                }
            }
        }

        public int GetAntialiasing()
        {
            return (int)_antiAliasing;
        }
    }

    #region UI后处理数据结构

    /// <summary>
    /// Root object of the JSON that OutPutJsonData writes and InputJsonData reads.
    /// </summary>
    public class SaveLayerData
    {
        //单场景后处理配置，运行时赋值到转播器上
        public Vector3 position;
        public Vector3 rotation;
        /// <summary>
        /// Indices from 0 to 31 of the named layers whose bits are set in the layer's volume mask.
        /// </summary>
        public List<int> layers;

        /// <summary>
        /// One entry for each direct child of the "PostProcess" root that carries a
        /// PostProcessVolume.
        /// </summary>
        public List<SaveVolumeData> volumes;
    }

    public class SaveVolumeData
    {
        public string name; //对应profile名
        /// <summary>
        /// Layer of the volume's own GameObject, which is separate from the layer mask saved in
        /// layers.
        /// </summary>
        public int selfLayer;
        public Vector3 position;
        public Vector3 rotation;
        public Vector3 scale;
        public bool isGlobal;
        public float blendDistance;
        public float weight;
        public float priority;
        /// <summary>
        /// Only filled for local volumes; HandleVolume uses it for the trigger box of non-global
        /// entries.
        /// </summary>
        public Vector3 colliderSize;
        public Vector3 colliderCenter;
    }

    #endregion
}
