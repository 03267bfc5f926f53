using Core;
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Editor-side renaming tool. It reflects over script types, gives each class, property, method and
/// field a random word, and saves the old-to-new map as JSON. Map keys are
/// "OldName|U_U|U_U|NewName", and each key holds Property, Method, Variable and Path lists.
/// </summary>
public class CreatHXMapFile
{

    public enum ChangeType
    {
        None,
        Class,
        Property,
        Methond
    }

    static string m_filePix = ".cs";

    static List<string> m_CheckFileList = new List<string>() { };

    /// <summary>
    /// This is compared against full file paths found under a folder, so only an exact path match
    /// is excluded.
    /// </summary>
    static List<string> m_notCheckFileList = new List<string>() { Application.dataPath + "/Scripts/Custom/CreatHXMapFile" };

    static List<string> m_CheckFileNameList = new List<string>() { };

    /// <summary>
    /// Separates original and new names in map keys and member entries. A name that contains this
    /// text would split wrongly when loaded.
    /// </summary>
    static string splitFlag = "|U_U|U_U|";
    /// <summary>
    /// Used only inside the Path list, as "OldClass|NewClass".
    /// </summary>
    static string splitPathFlag = "|";

    static string PropertyKey = "Property";
    static string MethodKey = "Method";
    static string VariableKey = "Variable";

    static string PathKey = "Path";

    /// <summary>
    /// Holds the map being written this run. It is seeded from the saved map and then gets new
    /// classes.
    /// </summary>
    static Dictionary<string, Dictionary<string, List<string>>> m_allClassDic = new Dictionary<string, Dictionary<string, List<string>>>();

    static Dictionary<string, string> dicChangeName = new Dictionary<string, string>();//存储单词修改

    static Dictionary<string, Dictionary<string, List<string>>> m_GTAllClassDic = new Dictionary<string, Dictionary<string, List<string>>>();

    static Dictionary<string, string> oriNameTcNameDic = new Dictionary<string, string>();//原名对混淆名类
    static Dictionary<string, string> cNameToriNameDic = new Dictionary<string, string>();//混淆名对原名类
    static Dictionary<string, Dictionary<string, string>> oNameOTCMethodAndValDic = new Dictionary<string, Dictionary<string, string>>();//原类方法/变量/属性原名对混淆名
    static Dictionary<string, Dictionary<string, string>> oNameCTOMethodAndValDic = new Dictionary<string, Dictionary<string, string>>();//原类方法/变量/属性混淆名对原名
    static Dictionary<string, Dictionary<string, string>> cNameOTCMethodAndValDic = new Dictionary<string, Dictionary<string, string>>();//混淆类方法/变量/属性原名对混淆名
    static Dictionary<string, Dictionary<string, string>> cNameCTOMethodAndValDic = new Dictionary<string, Dictionary<string, string>>();//混淆类方法/变量/属性混淆名对原名

    static Dictionary<string, string> cNameToPathDic = new Dictionary<string, string>();

    /// <summary>
    /// DeclaredOnly means inherited members are not collected for each class.
    /// </summary>
    static BindingFlags m_bindingFlags = BindingFlags.DeclaredOnly
                                  | BindingFlags.Instance
                                  | BindingFlags.NonPublic
                                  | BindingFlags.Public
                                  | BindingFlags.Static;

    private static string CSHXMapFileNotChangeCfgName = "CSHXMapFileNotChangeCfg.json";

    private static Dictionary<string, Dictionary<string, List<string>>> notChangevalueDic = new Dictionary<string, Dictionary<string, List<string>>>();//不替换方法/变量/属性列表/类的列表

    /// <summary>
    /// Clearing dicChangeName before InitMapFile lets the saved map refill it, so names already
    /// mapped keep their old random words across runs.
    /// </summary>
    public static void ReadFileCreateHXMapFile(string savePath, List<string> filePathList)
    {
        dicChangeName.Clear();
        m_GTAllClassDic.Clear();
        m_allClassDic.Clear();
        InitMapFile();

        m_CheckFileList.Clear();
        foreach (var file in filePathList)
        {
            // "Assets/Scripts/A.cs" becomes dataPath + "/Scripts/A.cs". Every "Assets" in the path
            // is removed, not just the leading one.
            var checkFile = Application.dataPath + file.Replace("Assets", "");
            checkFile = checkFile.Replace("//", "/");
            if (m_CheckFileList.Contains(checkFile) == false)
            {
                m_CheckFileList.Add(checkFile);
            }

            foreach (var item in m_GTAllClassDic)
            {
                var fileName = Path.GetFileNameWithoutExtension(checkFile);
                // This is a substring test, so file "Foo" also carries over saved entries for
                // classes such as "FooBar".
                if (item.Key.Split(splitFlag)[0].Contains(fileName) && m_allClassDic.ContainsKey(item.Key) == false)
                {
                    m_allClassDic.Add(item.Key, item.Value);
                }
            }
        }
        // The file list has to be built before the types are scanned.
        GetAllHXFile();
        GetClassFileMethondAndValue();

        //方法/变量/属性列表，方法/变量原名对应改后的名
        string json = LitJson.JsonMapper.ToJson(m_allClassDic);
        // The same JSON is written under both extensions. InitMapFile reads only the .txt one.
        IOSBundleToXXTea.SaveFileToHXConfigFile(AssetConst.CSHXMapFileName + ".txt", json);
        IOSBundleToXXTea.SaveFileToHXConfigFile(AssetConst.CSHXMapFileName + ".json", json);
    }

    /// <summary>
    /// Turns the check paths into a list of .cs files. A path whose file name is already in the
    /// map, as an original or a new name, is skipped, so a class is not renamed a second time.
    /// </summary>
    static void GetAllHXFile()
    {
        m_CheckFileNameList.Clear();
        foreach (var item in m_CheckFileList)
        {
            string fileName = Path.GetFileNameWithoutExtension(item);
            if (oriNameTcNameDic.ContainsKey(fileName) == false && cNameToriNameDic.ContainsKey(fileName) == false)
            {
                // Any path containing ".cs" is treated as a single file. Anything else is searched
                // as a directory.
                if (item.Contains(m_filePix))
                {
                    if (!m_CheckFileNameList.Contains(item))
                    {
                        m_CheckFileNameList.Add(item);
                    }
                }
                else
                {
                    string[] all = Directory.GetFiles(item, string.Format("*{0}", m_filePix), SearchOption.AllDirectories);
                    foreach (var file in all)
                    {
                        string temp = file.Replace("\\", "/");
                        if (!m_CheckFileNameList.Contains(temp) && !m_notCheckFileList.Contains(temp))
                        {
                            m_CheckFileNameList.Add(temp);
                        }
                    }
                }
            }
        }
    }

    public static void GetNotChangeValue()
    {
        //获取不需要修改的变量
        notChangevalueDic.Clear();
        string fileContent = Core.FileTool.ReadAllText(IOSBundleToXXTea.GetHXConfigFilePath(CSHXMapFileNotChangeCfgName), null);
        if (!string.IsNullOrEmpty(fileContent))
        {
            notChangevalueDic = LitJson.JsonMapper.ToObject<Dictionary<string, Dictionary<string, List<string>>>>(fileContent);
        }
    }

    /// <summary>
    /// For each listed file, reflects the type named after the file and records a new name for
    /// every member unless the name is ignored or excluded by config.
    /// </summary>
    public static void GetClassFileMethondAndValue()
    {
        GetNotChangeValue();
        //获取整个文件夹指定后缀的文件，然后读取配置文件中是否存在相应的类，类中的方法 此部分不能修改
        foreach (var file in m_CheckFileNameList)
        {
            string fileName = Path.GetFileNameWithoutExtension(file);

            string fileContent = Core.FileTool.ReadAllText(file, null);
            string space = "";
            //获取namespace
            int indexStart = fileContent.IndexOf("namespace", StringComparison.Ordinal);
            // Only the first "namespace" text is used. A match at index 0 is not counted, so a
            // file that starts with it is treated as having no namespace.
            if (indexStart > 0)
            {
                int indexEnd = fileContent.IndexOf("{", indexStart, StringComparison.Ordinal);
                string spaceContent = fileContent.Substring(indexStart, indexEnd - indexStart);
                if (!string.IsNullOrEmpty(spaceContent))
                {
                    spaceContent = spaceContent.Trim();
                }
                space = spaceContent.Replace("namespace", "");
            }

            string changeFileName = fileName;
            if (!string.IsNullOrEmpty(space))
            {
                space = space.Trim();
                changeFileName = string.Format("{0}.{1}", space, changeFileName);
            }

            // 反射类
            Type type = Type.GetType(changeFileName);
            if (type != null)
            {
                Dictionary<string, List<string>> classDic = new Dictionary<string, List<string>>();//类下的方法/变量/属性

                PropertyInfo[] propertyInfos = type.GetProperties(m_bindingFlags);
                MethodInfo[] methodInfos = type.GetMethods(m_bindingFlags);
                FieldInfo[] fields = type.GetFields(m_bindingFlags);

                //不用修改的方法/变量/属性列表
                Dictionary<string, List<string>> notChangeDic = new Dictionary<string, List<string>>();
                if (notChangevalueDic.ContainsKey(changeFileName))
                {
                    notChangeDic = notChangevalueDic[changeFileName];
                }
                List<string> notChangePropertyList = new List<string>();
                List<string> notChangeVariableList = new List<string>();
                List<string> notChangeMethodList = new List<string>();
                if (notChangeDic.ContainsKey(PropertyKey))
                {
                    notChangePropertyList = notChangeDic[PropertyKey];
                }
                if (notChangeDic.ContainsKey(VariableKey))
                {
                    notChangeVariableList = notChangeDic[VariableKey];
                }
                if (notChangeDic.ContainsKey(MethodKey))
                {
                    notChangeMethodList = notChangeDic[MethodKey];
                }

                //存储属性
                List<string> pList = new List<string>();
                foreach (var methodInfo in propertyInfos)
                {
                    var oldName = methodInfo.Name;
                    // Unity message methods and the listed common names never get renamed.
                    if (notReplacePro.Contains(oldName)) continue;

                    // GetNewName runs before the exclusion check, so a name excluded by config
                    // still reserves a word in dicChangeName.
                    var newName = GetNewName(oldName);

                    if (!notChangePropertyList.Contains(oldName))
                    {
                        pList.Add(string.Format("{0}{1}{2}", oldName, splitFlag, newName));
                    }
                    else
                    {
                        // Excluded members are only logged and left out of the map.
                        Debug.LogWarning(string.Format("{0}{1}{2}", oldName, splitFlag, newName));
                    }

                }
                classDic.Add(PropertyKey, pList);
                //存储方法
                List<string> mList = new List<string>();
                foreach (var methodInfo in methodInfos)
                {
                    var oldName = methodInfo.Name;
                    if (notReplacePro.Contains(oldName)) continue;

                    var newName = GetNewName(oldName);

                    if (!notChangeMethodList.Contains(oldName))
                    {
                        mList.Add(string.Format("{0}{1}{2}", oldName, splitFlag, newName));
                    }
                    else
                    {
                        Debug.LogWarning(string.Format("{0}{1}{2}", oldName, splitFlag, newName));
                    }
                }
                classDic.Add(MethodKey, mList);
                //存储变量
                List<string> vList = new List<string>();
                foreach (var methodInfo in fields)
                {
                    var oldName = methodInfo.Name;
                    if (notReplacePro.Contains(oldName)) continue;

                    var newName = GetNewName(oldName);

                    if (!notChangeVariableList.Contains(oldName))
                    {
                        vList.Add(string.Format("{0}{1}{2}", oldName, splitFlag, newName));
                    }
                    else
                    {
                        Debug.LogWarning(string.Format("{0}{1}{2}", oldName, splitFlag, newName));
                    }
                }
                classDic.Add(VariableKey, vList);
                //存储类名  

                var newClassName = GetNewName(fileName);
                List<string> classPathStrList = new List<string>();
                // The path is stored relative to dataPath, starting with "/".
                classPathStrList.Add(file.Replace(Application.dataPath, ""));
                classPathStrList.Add(string.Format("{0}{1}{2}", fileName, splitPathFlag, newClassName));
                classDic.Add(PathKey, classPathStrList);

                if (!m_allClassDic.ContainsKey(changeFileName))
                {
                    if (!string.IsNullOrEmpty(space))
                    {
                        space = space.Trim();
                        newClassName = string.Format("{0}.{1}", space, newClassName);
                    }
                    m_allClassDic.Add(string.Format("{0}{1}{2}", changeFileName, splitFlag, newClassName), classDic);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds every lookup from the saved .txt map. The first entry seen for a name wins. When
    /// isInAp is true, only dicChangeName and the new-to-old class map are filled.
    /// </summary>
    static void InitMapFile(bool isInAp = false)
    {
        string fileContent = Core.FileTool.ReadAllText(IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.CSHXMapFileName + ".txt"), null);
        if (!string.IsNullOrEmpty(fileContent))
        {
            m_GTAllClassDic = LitJson.JsonMapper.ToObject<Dictionary<string, Dictionary<string, List<string>>>>(fileContent);
        }
        else
        {
            m_GTAllClassDic.Clear();
        }

        cNameToriNameDic.Clear();
        cNameToPathDic.Clear();
        oriNameTcNameDic.Clear();
        oNameOTCMethodAndValDic.Clear();
        cNameOTCMethodAndValDic.Clear();
        oNameCTOMethodAndValDic.Clear();
        cNameCTOMethodAndValDic.Clear();
        foreach (var item in m_GTAllClassDic)
        {
            // Every saved class entry must have a Path list with at least two items, or indexing
            // here throws.
            List<string> PathList = item.Value[PathKey];
            string filePath = PathList[0];
            string[] classNames = PathList[1].Split(splitPathFlag);
            string oriName = classNames[0];
            string newName = classNames[1];
            if (dicChangeName.ContainsKey(oriName) == false)
            {
                dicChangeName.Add(oriName, newName);
            }

            if (cNameToriNameDic.ContainsKey(newName) == false)
            {
                cNameToriNameDic.Add(newName, oriName);
            }
            if (!isInAp)
            {
                if (cNameToPathDic.ContainsKey(oriName) == false)
                {
                    cNameToPathDic.Add(oriName, filePath);
                }

                if (oriNameTcNameDic.ContainsKey(oriName) == false)
                {
                    oriNameTcNameDic.Add(oriName, newName);
                }

                Dictionary<string, string> oNameOTCDic = new Dictionary<string, string>();
                Dictionary<string, string> oNameCTODic = new Dictionary<string, string>();

                foreach (var methondAndVals in item.Value)
                {
                    if (methondAndVals.Key == PathKey) continue;
                    foreach (string methondAndVal in methondAndVals.Value)
                    {
                        string[] orgMVName = methondAndVal.Split(splitFlag);
                        string oriMVName = orgMVName[0];
                        string newMVName = orgMVName[1];
                        if (oNameOTCDic.ContainsKey(oriMVName) == false)
                        {
                            oNameOTCDic.Add(oriMVName, newMVName);
                        }
                        if (oNameCTODic.ContainsKey(newMVName) == false)
                        {
                            oNameCTODic.Add(newMVName, oriMVName);
                        }

                        if (dicChangeName.ContainsKey(oriMVName) == false)
                        {
                            dicChangeName.Add(oriMVName, newMVName);
                        }
                    }

                }
                if (oNameOTCMethodAndValDic.ContainsKey(oriName) == false)
                {
                    // Original and new class names share the same member dictionaries, so a lookup
                    // gives the same answer under either class name.
                    oNameOTCMethodAndValDic.Add(oriName, oNameOTCDic);
                    oNameCTOMethodAndValDic.Add(oriName, oNameCTODic);
                }

                if (cNameOTCMethodAndValDic.ContainsKey(newName) == false)
                {
                    cNameOTCMethodAndValDic.Add(newName, oNameOTCDic);
                    cNameCTOMethodAndValDic.Add(newName, oNameCTODic);
                }
            }
        }
    }

    /// <summary>
    /// If the saved map is empty, the load runs again on every call. A name that is not found is
    /// returned unchanged.
    /// </summary>
    public static string GetHXName(string className, string name)
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        className = ReplaceNameSpace(className);
        if (oNameOTCMethodAndValDic.ContainsKey(className) && oNameOTCMethodAndValDic[className].ContainsKey(name))
        {
            return oNameOTCMethodAndValDic[className][name];
        }
        if (cNameOTCMethodAndValDic.ContainsKey(className) && cNameOTCMethodAndValDic[className].ContainsKey(name))
        {
            return cNameOTCMethodAndValDic[className][name];
        }
        return name;
    }

    /// <summary>
    /// Reverse of GetHXName. Unknown names are returned as given.
    /// </summary>
    public static string GetBeforeHXName(string className, string hxName)
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        className = ReplaceNameSpace(className);
        if (oNameCTOMethodAndValDic.ContainsKey(className) && oNameCTOMethodAndValDic[className].ContainsKey(hxName))
        {
            return oNameCTOMethodAndValDic[className][hxName];
        }
        if (cNameCTOMethodAndValDic.ContainsKey(className) && cNameCTOMethodAndValDic[className].ContainsKey(hxName))
        {
            return cNameCTOMethodAndValDic[className][hxName];
        }
        return hxName;
    }

    public static string GetHXClassName(string cName)
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        cName = ReplaceNameSpace(cName);
        if (oriNameTcNameDic.ContainsKey(cName))
        {
            return oriNameTcNameDic[cName];
        }
        return cName;
    }

    public static string GetBeforeClassHXName(string hxName)
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        hxName = ReplaceNameSpace(hxName);
        if (cNameToriNameDic.ContainsKey(hxName))
        {
            return cNameToriNameDic[hxName];
        }
        return hxName;
    }

    public static bool CheckIsHXClass(string className)
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        className = ReplaceNameSpace(className);
        if (oriNameTcNameDic.ContainsKey(className))
        {
            return true;
        }
        if (cNameToriNameDic.ContainsKey(className))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// "com.bit.dark.DarkUtil" becomes "DarkUtil". Lookups go by short name only, so classes with
    /// the same name in different namespaces share entries.
    /// </summary>
    public static string ReplaceNameSpace(string className)
    {
        var changeClassName = className.Split(".");
        if (changeClassName.Length > 1)
        {
            //处理Space 如： com.bit.dark.DarkUtil 中 DarkUtil
            className = changeClassName[changeClassName.Length - 1];
        }
        return className;
    }

    /// <summary>
    /// Matches by substring, and the last matching key wins. Returns the new-name half of that key,
    /// or name itself if nothing matches. classContent is not read.
    /// </summary>
    public static string GetHXContent(string name, string classContent)
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        string hxName = "";
        foreach (var item in m_GTAllClassDic)
        {
            if (item.Key.Contains(name))
            {
                hxName = item.Key;
            }
        }
        if (string.IsNullOrEmpty(hxName))
        {
            return name;
        }
        name = hxName.Split(splitFlag)[1];
        return name;
    }

    public static Dictionary<string, string> GetChangeCl()
    {
        if (m_GTAllClassDic.Count == 0)
        {
            InitMapFile();
        }
        Dictionary<string, string> allClassDic = new Dictionary<string, string>();

        string oriName = "";
        string newName = "";
        foreach (var item in m_GTAllClassDic)
        {
            string[] orgNames = item.Key.Split(splitFlag);
            oriName = orgNames[0];
            newName = orgNames[1];
            // Add throws if two saved keys share an original name.
            allClassDic.Add(oriName, newName);
        }
        return allClassDic;
    }

    static List<string> notReplacePro = new List<string>()
        {
            "Awake","Start","Reset","OnWillRenderObject","OnValidate",
    "OnTriggerStay2D","OnTriggerStay","OnTriggerExit2D","OnTriggerExit","OnTriggerEnter2D","OnTriggerEnter","OnTransformParentChanged","OnTransformChildrenChanged",
    "OnServerInitialized","OnSerializeNetworkView","OnRenderObject","OnRenderImage","OnRectTransformRemoved","OnRectTransformDimensionsChange","OnPreRender","OnPreCull",
    "OnPostRender","OnPlayerDisconnected","OnPlayerConnected","OnParticleTrigger","OnParticleUpdateJobScheduled","OnParticleSystemStopped","OnParticleCollision","OnNetworkInstantiate",
    "OnMouseUpAsButton","OnMouseUp","OnMouseOver","OnMouseExit","OnMouseEnter","OnMouseDrag","OnMouseDown","OnMasterServerEvent","OnLevelWasLoaded","OnJointBreak2D","OnJointBreak","OnGUI",
    "OnFailedToConnectToMasterServer","OnFailedToConnect","OnEnable","OnDrawGizmosSelected","OnDrawGizmos","OnDisconnectedFromServer","OnDisconnectedFromMasterServer","OnDisable","OnDestroy",
    "OnControllerColliderHit","OnConnectedToServer","OnCollisionStay2D","OnCollisionStay","OnCollisionExit2D","OnCollisionExit","OnCollisionEnter2D","OnCollisionEnter","OnBecameVisible",
    "OnBeforeTransformParentChanged"
    ,"OnCanvasGroupChanged","OnAudioFilterRead","OnApplicationQuit","OnApplicationFocus","OnApplicationPause","OnAnimatorMove","OnAnimatorIK","LateUpdate","Update","FixedUpdate","instance","Instance","Clear","Init","Step"
        };

    /// <summary>
    /// Returns the existing word for a name so repeated names stay consistent. Otherwise it tries
    /// up to 11 random words. A duplicate word is logged but still used.
    /// </summary>
    static string GetNewName(string name)
    {
        if (dicChangeName.ContainsKey(name))
        {
            return dicChangeName[name];
        }

        string newName = AssetConst.GetRandomWordName(-1);
        if (dicChangeName.ContainsValue(newName))
        {
            for (int i = 0; i < 10; i++)
            {
                newName = AssetConst.GetRandomWordName(-1);
                if (!dicChangeName.ContainsValue(newName))
                {
                    break;
                }
            }
            if (dicChangeName.ContainsValue(newName))
            {
                Debug.LogError("有重复单词" + name);
            }

        }

        //为了与系统方法区分开来
        if (name.Contains("get") || name.Contains("Get"))
        {
            newName = string.Format("{0}{1}", "Get", newName);
        }
        if (name.Contains("set") || name.Contains("Set"))
        {
            newName = string.Format("{0}{1}", "Set", newName);
        }

        dicChangeName.Add(name, newName);
        return newName;
    }

    //不知道怎么给类加 [Serializable] 所以在序列化化时加[FormerlySerializedAs(AssetConst.package)]吧
    public static void AddFlagToMonoPubluicVal(string m_bundleDir, List<string> replaceFilePathList)
    {
        dicChangeName.Clear();
        m_GTAllClassDic.Clear();
        m_allClassDic.Clear();
        InitMapFile();
        foreach (var item in oriNameTcNameDic)
        {
            string oriName = item.Key;
            string filePath = Application.dataPath + cNameToPathDic[oriName];
            filePath = filePath.Replace("//", "/");
            string fileContent = File.ReadAllText(filePath);
            if (fileContent.Contains("MonoBehaviour"))
            {
                if (fileContent.Contains("UnityEngine.Serialization") == false)
                {
                    int insertStart = fileContent.IndexOf("public class");
                    // The using line goes right before the first "public class".
                    fileContent = fileContent.Insert(insertStart, "using UnityEngine.Serialization;\n");
                }

                // 反射类
                Type type = Type.GetType(oriName);
                if (type != null)
                {
                    FieldInfo[] fields = type.GetFields(m_bindingFlags);
                    foreach (var field in fields)
                    {
                        string temp = "[FormerlySerializedAs(" + "\"" + field.Name + "\"" + string.Format(")]");
                        string insertStr = string.Format("\n{0}", temp);
                        // Fields that already have the attribute are skipped, so running this
                        // again does not add it twice.
                        if (!fileContent.Contains(temp))
                        {
                            // The attribute goes on its own line before the line holding the first
                            // occurrence of the field name, which may not be the declaration.
                            int index = fileContent.IndexOf(field.Name);
                            int lastIndex = fileContent.LastIndexOf("\n", index);
                            fileContent = fileContent.Insert(lastIndex, insertStr);
                        }
                    }
                }

                File.WriteAllText(filePath, fileContent);
            }
        }
    }


    static string hxHtpFlag = "||=_=||";
    static List<string> htpHXMap = new List<string>();
    /// <summary>
    /// Builds a one-to-one character map over a-z, A-Z and 0-9 (62 entries). The pool of unused
    /// target characters shrinks on each pick, and the result is written to the htpHXMap .txt file.
    /// </summary>
    public static void CreateReplaceStrMap()
    {
        List<string> list = new List<string>();
        string chulearr = "abcdefghijklmnopqrstuvwxyz";
        string allStr = "0123456789";
        string largeStr = chulearr.ToUpper();
        chulearr = chulearr + largeStr + allStr;
        string lastNotChi = chulearr;
        for (int i = 0; i < chulearr.Length; i++)
        {
            System.Random random = new System.Random();
            var value = lastNotChi.Substring(random.Next(0, lastNotChi.Length - 1), 1);
            string temp = chulearr[i] + hxHtpFlag + value;
            while (list.Contains(temp) && (value != temp))
            {
                value = chulearr.Substring(random.Next(0, chulearr.Length - 1), 1);
                temp = chulearr[i] + hxHtpFlag + value;
            }
            lastNotChi = lastNotChi.Replace(value, "");
            list.Add(temp);
        }

        // The multi-character entry maps "-" to "&&". It is handled as a substring replacement,
        // not per character.
        list.Add("-" + hxHtpFlag + "&&");
        htpHXMap.Clear();
        //获取替换数据
        string savePath = IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.htpHXMap);
        var json = LitJson.JsonMapper.ToJson(list);
        FileTool.WriteAllText(savePath + ".txt", json);
    }

    /// <summary>
    /// Multi-character entries are replaced first. Then each character is mapped in a single pass,
    /// so a character that was already substituted is not substituted again.
    /// </summary>
    public static string GetReplaceStr(string txt)
    {
        if (htpHXMap == null || htpHXMap.Count <= 0)
        {
            htpHXMap = LitJson.JsonMapper.ToObject<List<string>>(Util.ReadTextByPath(AssetConst.localStreamURI + AssetConst.htpHXMap));
        }

        Dictionary<string, string> chulearrMap = new Dictionary<string, string>();
        Dictionary<string, string> allNumChulearrMap = new Dictionary<string, string>();

        foreach (string str in htpHXMap)
        {
            var arr = str.Split(hxHtpFlag);
            if (arr[0].Length > 1 || arr[1].Length > 1)
            {
                allNumChulearrMap.Add(arr[0], arr[1]);
            }
            else
            {
                chulearrMap.Add(arr[0], arr[1]);
            }
        }

        string replaceStr = txt;

        foreach (var item in allNumChulearrMap)
        {
            replaceStr = replaceStr.Replace(item.Key, item.Value);
        }
        char[] chars = replaceStr.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            if (chulearrMap.ContainsKey(chars[i].ToString()))
            {
                chars[i] = chulearrMap[chars[i].ToString()][0];
            }
        }
        replaceStr = string.Join("", chars);
        return replaceStr;
    }


    /// <summary>
    /// Inverse of GetReplaceStr, using the map with its sides swapped. "&amp;&amp;" turns back into
    /// "-" before the per-character pass.
    /// </summary>
    public static string GetDecReplaceStr(string txt)
    {
        if (htpHXMap == null || htpHXMap.Count <= 0)
        {
            htpHXMap = LitJson.JsonMapper.ToObject<List<string>>(Util.ReadTextByPath(AssetConst.localStreamURI + AssetConst.htpHXMap));
        }

        Dictionary<string, string> chulearrMap = new Dictionary<string, string>();
        Dictionary<string, string> allNumChulearrMap = new Dictionary<string, string>();

        foreach (string str in htpHXMap)
        {
            var arr = str.Split(hxHtpFlag);
            if (arr[0].Length > 1 || arr[1].Length > 1)
            {
                allNumChulearrMap.Add(arr[1], arr[0]);
            }
            else
            {
                chulearrMap.Add(arr[1], arr[0]);
            }
        }

        string replaceStr = txt;

        foreach (var item in allNumChulearrMap)
        {
            replaceStr = replaceStr.Replace(item.Key, item.Value);
        }
        char[] chars = replaceStr.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            if (chulearrMap.ContainsKey(chars[i].ToString()))
            {
                chars[i] = chulearrMap[chars[i].ToString()][0];
            }
        }
        replaceStr = string.Join("", chars);
        return replaceStr;
    }

    /// <summary>
    /// Makes three 32-character strings from A-Z and 0-9 using a cryptographic random source, and
    /// stores them in AssetConst.
    /// </summary>
    public static void CreateAesKey()
    {
        string chulearr = "abcdefghijklmnopqrstuvwxyz";
        chulearr = chulearr.ToUpper();
        string allStr = "0123456789";
        chulearr += allStr;
        string[] keys = new string[3];
        using (RandomNumberGenerator random = RandomNumberGenerator.Create())
        {
            for (int num = 0; num < 3; num++)
            {
                string keyStr = "";
                for (int i = 0; i < 32; i++)
                {
                    var value = chulearr.Substring(GetSecureRandomIndex(random, chulearr.Length - 1), 1);
                    keyStr += value;
                }
                keys[num] = keyStr;
            }
        }
        AssetConst.CCBBKey = keys[0];
        AssetConst.CCBpKey = keys[1];
        AssetConst.CCBpIVKey = keys[2];
    }

    /// <summary>
    /// Returns a value in [0, max), or 0 when max is 0 or below.
    /// </summary>
    static int GetSecureRandomIndex(RandomNumberGenerator random, int max)
    {
        if (max <= 0)
        {
            return 0;
        }
        byte[] bytes = new byte[4];
        random.GetBytes(bytes);
        return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)max);
    }

    //将字符串存储文件中移动到沙盒下  (资源名称下划线代表更改了cache中文件夹的层级)
    private static List<string> resourcesToCancheFiles = new List<string>()
    {
        "preloadAssets.txt",
        AssetConst.htpHXMap+".txt"
    };

    //将原文件拷贝到Cache随后删除该文件，但是不能全部拷贝Resources文件，不然数据一样大 其实就是调整层级而已，可以拷贝真实的文件
    public static void MoveResourcesToChacheFiles()
    {
        foreach (var fileStr in resourcesToCancheFiles)
        {
            string orgPath = Application.dataPath + "/Resources/" + fileStr;
            string dataPath = AssetConst.localCacheURI + fileStr;
            FileTool.Copy(orgPath, dataPath, true);
            if (FileTool.IsExistFile(orgPath))
            {
                FileTool.DeleteFile(orgPath);
            }
        }
    }
}
