/*
 * Loads, applies and saves post-processing settings for a Unity camera or for a set of
 * PostProcessLayer components. A binary file read through MessageWriter decodes into an
 * OutPutJosnData root. The root holds a master switch, an antialiasing value, per-effect toggles
 * and a list of SaveLayerData records. The controller copies these into its own state on enable or
 * on request, and OutPutJsonData writes the same shape back out. HandleLayer pushes layer records
 * onto live effect settings by reflection, and HandleVolume pushes them onto the volume component,
 * parsing stored strings by the target member's type. Wherever both the editor config file and the
 * runtime "ui" file exist, the editor file wins.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LuaFramework;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using CMessagePack;
using II_LuaFramework.LuaCoroutine;


namespace Addons.PostProcessingExtend.Scripts
{
    #region 后效相关信息存档 导出
    /// <summary>  用来储存属性之类的信息， 分为数值型号 和 字符串型</summary>
    [Serializable]
    [MessagePackObject(keyAsPropertyName: true)]
    public class InfoDic
    {
        /// <summary>
        /// One named setting whose value is kept as a string, so numeric settings are stored in
        /// text form as well.
        /// </summary>
        [Key(0)] public string Key;
        [Key(1)] public string Values;
    }

    /// <summary>
    /// 用来储存属性之类的信息， 分为数值型号 和 字符串型
    /// </summary>
    [Serializable]
    [MessagePackObject(keyAsPropertyName: true)]
    public class Info
    {
        /// <summary>
        /// Groups InfoDic pairs under one key; a PostEffectsData keeps a list of these as its
        /// parameters.
        /// </summary>
        [Key(0)] public string Key;
        [Key(1)] public List<InfoDic> inFo;
    }

    /// <summary>
    /// 储存每层的数据
    /// </summary>
    [Serializable]
    [MessagePackObject(keyAsPropertyName: true)]
    public class PostEffectsData
    {
        /// <summary>
        /// HandleLayer overwrites this name with the DataRequest.TransName result, then uses it to
        /// find the effect's settings object and its LUT asset.
        /// </summary>
        [Key(0)] public string postEffectName;              //后效Radical的名字 命名规则：第几级_后效名字
        [Key(1)] public string templateName;                //保存的模板名
                                                            // 常规
        [Key(2)] public List<Info> postEffectParameterList; //保存后效参数
    }

    /// <summary>
    /// 储存每层的数据
    /// </summary>
    [Serializable]
    [MessagePackObject(keyAsPropertyName: true)]
    public class SaveLayerData
    {
        [Key(0)] public int templateMFIndex;                       //下拉菜单赋值

        [Key(1)] public List<PostEffectsData> postDataList;        //每个布局信息储存

        [Key(2)] public int layerId;                               //图层
        /// <summary>
        /// HandleVolume applies this flag as the volume component's enabled state.
        /// </summary>
        [Key(3)] public bool postSwitch;                           //此层开关
    }

    /// <summary>
    /// 导出的后效配置数据
    /// </summary>
    [Serializable]
    [MessagePackObject(keyAsPropertyName: true)]
    public class OutPutJosnData
    {
        /// <summary>
        /// Copied onto postPostEffect.enabled as soon as it is loaded, and again whenever SetSwitch
        /// runs.
        /// </summary>
        [Key(0)] public bool postSwitch;                    //后处理总开关
        [Key(1)] public int ratioAnialias;                  //抗锯齿配置
        /// <summary>
        /// On load this dictionary object replaces effectSwitch outright; on save effectSwitch
        /// itself is placed here.
        /// </summary>
        [Key(2)] public Dictionary<string, bool> switchList;//开关设置
        [Key(3)] public List<SaveLayerData> layServersList; //图层配置
    }
    #endregion

    [ExecuteInEditMode]
    [AddComponentMenu("后效外挂/后效控制器")]
    public partial class PostProcessingController : MonoBehaviour
    {
        /// <summary>
        /// Null until a config is loaded or Lua assigns it; SetEffectEnable writes into it.
        /// </summary>
        public Dictionary<string, bool> effectSwitch;
        public string inPutJson;
        public string outPutJson;

        /// <summary>
        /// Config is loaded before the camera lookup, so the saved master switch reaches
        /// postPostEffect first; with ExecuteInEditMode this also runs in the editor.
        /// </summary>
        void OnEnable()
        {
            InputJsonData();

            // 多视口设置内容
            if (GetComponent<Camera>())
            {
                // With a Camera on this object only the camera is stored, and the layer list keeps
                // whatever it held before.
                m_Camera = GetComponent<Camera>();
            }
            else
            {
                if (mCamerListSource == CameraListType.All)
                {
                    // Gathers PostProcessLayer components from every active object in the scene.
                    m_PostProcessingLayerlist = GameObject.FindObjectsOfType<PostProcessLayer>();
                }
                else
                {
                    // If no active object has the name in mNameControl, the layer list keeps its
                    // previous value.
                    if (GameObject.Find(mNameControl))
                        m_PostProcessingLayerlist = GameObject.Find(mNameControl).GetComponentsInChildren<PostProcessLayer>();
                }
            }
        }

        /// <summary>
        /// The indexer adds the key or overwrites its value; while effectSwitch is null this throws
        /// NullReferenceException.
        /// </summary>
        public void SetEffectEnable(string key, bool swicthVale)
        {
            effectSwitch[key] = swicthVale;
        }

        /// <summary>
        /// Packs the current state into one record and writes it to the editor config path, the
        /// path InputJsonData reads first, so a save followed by a load gives back the same values.
        /// The switch map and layer list go in by reference, not as copies.
        /// </summary>
        public void OutPutJsonData()
        {
            // 输出前进行判断
            OutPutJosnData tempData = new OutPutJosnData
            {
                postSwitch = postSwitch,
                ratioAnialias = ratioAnialias,
                switchList = effectSwitch,
                layServersList = layServersList
            };

            // 输出数据
            MessageWriter.WriteMessageSimple(HotConfig.Configpath + "/ubcmsgpack/" + "PostProcessing.ubcmsgpack", tempData);
        }

        /// <summary>
        /// Source order: editor config if present, otherwise the "ui" file, otherwise return with
        /// state unchanged. Example: only the "ui" file exists, so the first branch reads it and
        /// returns.
        /// </summary>
        public void InputJsonData()
        {
            bool hasEditorPath = File.Exists(HotConfig.Configpath + "/ubcmsgpack/" + "PostProcessing.ubcmsgpack");
            bool hasUIPath = File.Exists(MessageWriter.GetSourcePath() + "/ubcmsgpack/" + "ui");
            if (!hasEditorPath && !hasUIPath) return;

            // 后处理运行时不存在
            if (!hasEditorPath && hasUIPath)
            {
                var bytes = MessageWriter.ReadMessage(MessageWriter.GetSourcePath() + "/ubcmsgpack/" + "ui");
                TextAsset ta = new TextAsset(bytes);
                InputJsonData(ta);
                return;
            }

            // 编辑器开发模式下 以开发配置文件为基准
            if (hasEditorPath)
            {
                var bytes = MessageWriter.ReadMessage(HotConfig.Configpath + "/ubcmsgpack/" + "PostProcessing.ubcmsgpack");
                TextAsset ta = new TextAsset(bytes);
                InputJsonData(ta);
            }
        }

        /// <summary>
        /// 检验一下是否是usergadedata
        /// </summary>
        /// <param name="backData"></param>
        private void InputJsonData(TextAsset backData)
        {
            // A null asset leaves state unchanged; otherwise the decoded root replaces switch,
            // antialiasing, toggles and layer list, and postPostEffect must already be assigned
            // because its enabled flag is set here.
            if (backData == null) return;
            OutPutJosnData tempData = MessageWriter.ReadMessageSimple(backData.bytes).data as OutPutJosnData;
            postSwitch = tempData.postSwitch;
            postPostEffect.enabled = postSwitch;
            ratioAnialias = tempData.ratioAnialias;
            effectSwitch = tempData.switchList;

            layServersList = tempData.layServersList;
        }


        //让自定义shader不要丢失， 赋予lut值
        public void HandleLayer(SaveLayerData postEffectDatas)
        {
            // For each effect record: translate its name, find the matching settings object, then
            // set enabled, the optional logLut2d_Asset field, and every public bool, float, int or
            // Color property from stored strings. The translated name is written back into the
            // record, so later readers of that entry see it.
            for (int i = 0; i < postEffectDatas.postDataList.Count; i++)
            {
                postEffectDatas.postDataList[i].postEffectName = DataRequest.TransName(postEffectDatas.postDataList[i].postEffectName);
                var tempObject = GetSettingsComponentInChild(postEffecrCompomen, postEffectDatas.postDataList[i].postEffectName);
                //bool下拉赋值
                tempObject.enabled.value = bool.Parse(SearchTree("enabled", postEffectDatas, i));
                // GetField returns null for settings types that declare no logLut2d_Asset field,
                // and ?. then skips the assignment, so only such types get a LUT.
                tempObject.GetType().GetField("logLut2d_Asset")?.SetValue(tempObject, LoadLut2d(postEffectDatas.postDataList[i].postEffectName, SearchTree("logLut2d_Asset", postEffectDatas, i), datasourceType));

                // 反射赋值
                PropertyInfo[] propertyInfos = tempObject.GetType().GetProperties();
                for (int j = 0; j < propertyInfos.Length; j++)
                {
                    // A case-sensitive substring test, so any property whose name contains
                    // "active" is left untouched.
                    if (propertyInfos[j].Name.Contains("active")) continue;
                    // 获取属性类型
                    switch (propertyInfos[j].PropertyType.Name)
                    {
                        // The switch works on the CLR type name; properties of any other type fall
                        // to default and are not set. bool.Parse accepts "True" or "false" in any
                        // case and throws FormatException on other text.
                        case "Boolean":
                            propertyInfos[j].SetValue(tempObject,
                                bool.Parse(SearchTree(propertyInfos[j].Name, postEffectDatas, i)), null);
                            break;

                        // float.Parse uses the current culture, so "0.5" becomes 0.5f only where
                        // '.' is the decimal separator.
                        case "Single":
                            propertyInfos[j].SetValue(tempObject,
                                float.Parse(SearchTree(propertyInfos[j].Name, postEffectDatas, i)), null);
                            break;

                        case "Int32":
                            propertyInfos[j].SetValue(tempObject,
                                int.Parse(SearchTree(propertyInfos[j].Name, postEffectDatas, i)), null);
                            break;

                        // Color values come from ConvertJson2Data applied to the stored text.
                        case "Color":
                            if (tempObject.GetType().GetProperty(propertyInfos[j].Name) != null)
                            {
                                Color tempTarget = ConvertJson2Data<Color>(SearchTree(propertyInfos[j].Name, postEffectDatas, i));
                                if (tempObject.GetType().GetProperty(propertyInfos[j].Name) == null)
                                {
                                    ColorParameter color = new ColorParameter() { value = tempTarget };
                                    propertyInfos[j].SetValue(tempObject.GetType().GetProperty(propertyInfos[j].Name, BindingFlags.Public | BindingFlags.Instance).GetValue(tempObject, null), color, null);
                                }
                                else
                                {
                                    propertyInfos[j].SetValue(tempObject, tempTarget, null);
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        public void HandleVolume(SaveLayerData postEffectDatas)
        {
            // With useWardBehaviour the component type is that of the object GetWardBehaviour
            // returns; otherwise it is PostProcessVolume. Members are then set by name on the
            // component of that type.
            var _type = useWardBehaviour ? GetWardBehaviour("IPostProcessVolume").GetType() : typeof(PostProcessVolume);
            // 处理整个后效也是反射
            var behaviour = newPostProcess.GetComponent(_type);
            // postSwitch + "" gives "True" or "False", which bool.Parse reads back.
            behaviour.SetValue("enabled", bool.Parse(postEffectDatas.postSwitch + ""));
            behaviour.SetValue("isGlobal", bool.Parse(FindByTree(postEffectDatas, "isGlobal")));
            behaviour.SetValue("weight", float.Parse(FindByTree(postEffectDatas, "weight")));
            behaviour.SetValue("priority", float.Parse(FindByTree(postEffectDatas, "priority")));
            // The current sharedProfile is passed with the name "Reset" to handleMethod, and its
            // result is stored back as the profile.
            var _target = behaviour.GetValue("sharedProfile");
            behaviour.SetValue("sharedProfile", handleMethod(_target, "Reset", null));
        }
        //----------------打开界面时 热重载数据------------------

        // 手机端查询获得当前后效开关指定开启
        public bool GetHasPostData()
        {
            // Reads only the saved master switch and leaves controller state alone, with the same
            // editor-file-first order as InputJsonData. Example: only the "ui" file exists, so the
            // third branch reads it; if neither file exists the result is false.
            var hasEditorPath = File.Exists(HotConfig.Configpath + "/ubcmsgpack/" + "PostProcessing.ubcmsgpack");
            var hasUIPath = File.Exists(MessageWriter.GetSourcePath() + "/ubcmsgpack/" + "ui");

            OutPutJosnData tempData1 = new OutPutJosnData();
            if (hasEditorPath && hasUIPath)
            {
                var data = MessageWriter.ReadMessage(HotConfig.Configpath + "/ubcmsgpack/" + "PostProcessing.ubcmsgpack");
                tempData1 = MessageWriter.ReadMessageSimple(data).data as OutPutJosnData;
            }
            else if (!hasEditorPath && !hasUIPath)
            {
                return false;
            }
            else if (hasEditorPath && !hasUIPath || !hasEditorPath && hasUIPath)
            {
                var data = MessageWriter.ReadMessage(hasEditorPath ? HotConfig.Configpath + "/ubcmsgpack/" + "PostProcessing.ubcmsgpack" : MessageWriter.GetSourcePath() + "/ubcmsgpack/" + "ui");
                tempData1 = MessageWriter.ReadMessageSimple(data).data as OutPutJosnData;
            }

            return tempData1.postSwitch;
        }

        // 手机快速开始脚本调佣，当前只用于iOS 和 Android
        public void QuickStart()
        {
            // Does nothing without a profile. The depth-of-field block runs only when that
            // effect's own switch is already on, and the remaining block only when the master
            // switch is on.
            if (postPostEffect.profile != null)
            {
                var depthField = postPostEffect.profile.GetSetting<DepthOfField>();
                if (depthField.logDepthOfField_Switch == true)
                {
                    depthField.logDepthOfField_Switch = true;
                    // Fixed values, focus distance 1 and aperture 32, with override states set so
                    // the profile applies them.
                    depthField.focusDistance.value = 1f;
                    depthField.aperture.value = 32;
                    depthField.aperture.overrideState = true;
                    depthField.focusDistance.overrideState = true;
                    depthField.enabled.value = true;
                }

                if (postSwitch == true)
                {
                    // Clears the switch fields of ambient occlusion, colour grading and chromatic
                    // aberration, enables the first two settings, and sets a black vignette at
                    // intensity 0.3, smoothness 0.5 and roundness 0.
                    ambientOcclusion.ambientOcclusion_Switch = false;
                    ambientOcclusion.thicknessModifier.value = 1;
                    ambientOcclusion.enabled.value = true;

                    colorGrading.DayColorCorrection_Switch = false;
                    colorGrading.enabled.value = true;

                    chromaticAberration.chromaticAberration_Switch = false;

                    vignette.vignetteSwitch = true;
                    vignette.intensity.value = 0.3f;
                    vignette.smoothness.value = 0.5f;
                    vignette.roundness.value = 0;
                    vignette.enabled.value = true;
                    vignette.color.value = Color.black;
                    vignette.mask.overrideState = true;
                }
            }
        }
        #region 开关处理


        // 选择编辑器
        public List<string> GetShowEffectToggles()
        {
            // Builds a new list on each call with three fixed labels in display order.
            List<string> text = new List<string>();
            text.Add("展开视口控制器");
            // -------------- 功能预览 ------------- 
            text.Add("打开积分控制面板");
            text.Add("打开自定义面板面板");
            return text;
        }

        // 功能预览 创建物体处理极其编辑器处理器
        public void CreateUIModelVolume()
        {
        }
        #endregion

        // -------------- 后处理总开关 ------------- 
        public void SetSwitch(bool swicth) { postSwitch = swicth; postPostEffect.enabled = swicth; }
        public bool GetSwitch() { return postSwitch; }

        // -------------- 抗锯齿 ------------- 
        public void SetAntialiasing(int antiasing) { ratioAnialias = antiasing; }
        /// <summary>
        /// SetAntialiasing stores any int as given, with no range check; OutPutJsonData writes it
        /// out.
        /// </summary>
        public int GetAntialiasing() { return ratioAnialias; }
    }
}
