/*
 * Holds the game's startup settings as a scene component that becomes a process-wide singleton,
 * and copies them into static settings of the asset, logging and encryption layers when Unity
 * calls Awake. Platform-specific values come lazily from a table entry chosen by the inspector's
 * platform tag, with its address fields decrypted on first access. Awake also compares the
 * platform tag, Unity version and compression mode saved on the previous run, clears cached URL
 * files when any of them changed, and finally builds the language table that GetLanguageById
 * serves. IOStream is the small binary file reader and writer used for local files, and the
 * serializable classes at the end describe language data.
 */
using Core;
using LuaInterface;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Other code reaches this through the static instance, which stays null until the first Awake has
/// run, so nothing may read instance-based properties before then.
/// </summary>
public class GameConfig : MonoBehaviour
{
    public bool debugFlg = false;
    public bool useLocalAssets = false;
    public bool usePCAssets = false;

    public static bool useLocalLua = false;

    public Language languageType = Language.CN;
    [HideInInspector]
    public bool isMaJiaBao = false;
    [HideInInspector]
    public bool isChangeBundlePathAndName = false;
    [HideInInspector]
    public bool isRandomBundelFilePathAndName = false;
    [HideInInspector]
    public bool useChangeSize = true;
    [HideInInspector]
    public bool useChangeName = true;
    [HideInInspector]
    public bool useXXtea = true;
    [HideInInspector]
    public string xxTeaKeyStr = "";
    [HideInInspector]
    public bool isLoadAppBreakUpk = false;
    [HideInInspector]
    public bool isNeedSubmitXX = false;
    [HideInInspector]
    public bool useDB = false;

    public string checkXXKey = "isbos";
    public int frameRate = 30;
    /// <summary>
    /// Awake overwrites this with 126, so a value set in the inspector does not survive to runtime.
    /// </summary>
    public int csVersion = 1;
    public bool isCkStatus = false;

    public Vector2 uiSize = new Vector2(1280, 720);
    public float cameraLensRotation = -45f;
    public float cameraAngle = 39;
    public float cameraOffsetY = 0.64f;
    public float cameraDistance = 12f;
    public int maxPlayerCount = 30;

    [HideInInspector]
    public static string serverGivedHost = "";

    public static string clientSecret = "CLIENT_SECRET_PLACEHOLDER";

    //服务器端key
    public static string serverSecret = "SERVER_SECRET_PLACEHOLDER";

    private static bool initPlatformTag = false;

    public bool useLight = false;
    public bool useSdkToken = false;
    public bool autoLogin = false;

    public Logger.LogLevel logLevel = Logger.LogLevel.DEBUG;

    public bool useLog = true;

    //是否打印正在使用的包（以用于测试）
    public bool printUseAssets = false;

    //游戏id
    public int gameID = 0;

    public List<string> LanguageStrList = new List<string>();

    //语言包配置
    [HideInInspector]
    public LanguageConfigs languageConfig;

    private LanguageConfig _curConfig;
    /// <summary>
    /// Replaced, not merged, on every LoadCfgToLanguageConfigInFile call; maps each id to its text
    /// with the outer single quotes removed.
    /// </summary>
    private Dictionary<LanguageId, string> _languageDic = new Dictionary<LanguageId, string>();
    private int roleLevel = 0;
    [HideInInspector]
    public string checkHostUrl = "";
    [HideInInspector]
    public string key_platformTag = "platformTag";

    public void SetRoleLevel(int level)
    {
        roleLevel = level;
    }

    /// <summary>
    /// Defaults to 50 until SetNeedDownloadResLv changes it.
    /// </summary>
    private int needDownloadResLv = 50;
    /// <summary>
    /// 需要主动下载资源的等级
    /// </summary>
    public void SetNeedDownloadResLv(int level)
    {
        needDownloadResLv = level;
    }

    [NoToLua]
    public int GetRoleLevel()
    {
        return roleLevel;
    }

    [NoToLua]
    public int GetNeedDownloadResLv()
    {
        return needDownloadResLv;
    }

    /// <summary>
    /// The int is cast straight to the enum with no range check and is also pushed to the global
    /// Logger, so the new level takes effect immediately everywhere.
    /// </summary>
    public void SetLogLevel(int level)
    {
        logLevel = (Logger.LogLevel)level;
        Logger.level = logLevel;
    }

    //指向平台URL
    public string webUrl { get { return instance.platformData.webUrl; } }

    //登录接口URL
    public string loginUrl { get { return instance.platformData.host + "user/login"; } }

    //服务器列表接口URL
    public string serverlistUrl { get { return instance.platformData.host + "server/server_list"; } }

    //加载背景图片名称
    public string loadBgName
    {
        get
        {
            // Null and empty names pass through unchanged; any other name is lowercased, so LoadBG
            // becomes loadbg.
            return string.IsNullOrEmpty(instance.platformData.loadBgName) ? instance.platformData.loadBgName : instance.platformData.loadBgName.ToLower();
        }
    }

    //登陆界面背景图片名称
    public string loginBgName
    {
        get
        {
            // Same rule as loadBgName: null or empty is returned as is, anything else lowercased.
            return string.IsNullOrEmpty(instance.platformData.loginBgName) ? instance.platformData.loginBgName : instance.platformData.loginBgName.ToLower();
        }
    }

    //ios热更版本包平台
    public int platformId { get { return (int)platformData.platformId; } }

    /**本地缓存目录*/
    private string _cachePath;
    /// <summary>
    /// Set only on the kept singleton in Awake, to persistentDataPath with a trailing slash; stays
    /// null on a destroyed duplicate.
    /// </summary>
    public string cachePath { get { return _cachePath; } }

    /**本地资源目录*/
    private string _localAssetsPath;
    /// <summary>
    /// A URL, not a plain path: jar:file into the APK's assets on Android, the Raw folder on iOS,
    /// and StreamingAssets on the editors and any other platform.
    /// </summary>
    public string localAssetsPath { get { return _localAssetsPath; } }

    public string strPlatformId { get { return platformData.platformId.ToString(); } }

    [SerializeField]
    public PlatformDataEnum platformTag = PlatformDataEnum.None;

    [HideInInspector]
    public int platformTagValue = 0;

    //平台数据接口
    private PlatformData _platformData;
    /// <summary>
    /// Looked up once from PlatformDataAll.all by matching id to platformTag and then cached;
    /// assigning through the setter replaces the cache and skips the decryption step.
    /// </summary>
    public PlatformData platformData
    {
        get
        {
            if (_platformData == null)
            {
                _platformData = Array.Find(PlatformDataAll.all, it => it.id == platformTag);

                // With a URL key set, the four address fields are swapped for their decrypted
                // text; because the result is cached, this runs once per lookup rather than on
                // every read.
                if (PlatformData.urlOrIpKey != "")
                {
                    _platformData.host = DecryptUrlOrIp(_platformData.host);
                    _platformData.webUrl = DecryptUrlOrIp(_platformData.webUrl);
                    _platformData.versionUrl = DecryptUrlOrIp(_platformData.versionUrl);
                    _platformData.appConfigUrl = DecryptUrlOrIp(_platformData.appConfigUrl);
                }
            }
            return _platformData;
        }
        set
        {
            _platformData = value;
        }
    }

    /// <summary>
    /// Logs on every read, so frequent callers add one log line each time.
    /// </summary>
    public string host
    {
        get
        {
            Debug.Log("GameConfig:host() 1");
            return platformData.host;
        }
    }

    public bool useSdk
    {
        get { return platformData.useSdk; }
    }

    /// <summary>
    /// Assigned by the first Awake; any later GameConfig removes itself instead of replacing it.
    /// </summary>
    public static GameConfig instance
    {
        get;
        private set;
    }

    public static string installBuildTime = "";

    void Awake()
    {
        csVersion = 126;
        autoLogin = false;
        platformTagValue = (int)platformTag;
        Logger.level = logLevel;
        AssetMgr.useLocalAsset = useLocalAssets;
        // This first read of platformData triggers the table lookup and decryption, so
        // checkHostUrl holds the decrypted host.
        checkHostUrl = platformData.host;
        serverGivedHost = "";
        useDB = platformData.useDB;

        // These statics are what the asset layer reads. They are written before the singleton
        // check below, so a duplicate component also overwrites them with its own inspector
        // values.
        AssetConst.usePCAssets = usePCAssets;
        AssetConst.langType = languageType;
        AssetConst.IOS_Assets_ChangeSize = useChangeSize;
        AssetConst.IOS_Assets_ChangeName = useChangeName;
        AssetConst.IOS_Assets_UseXXtea = useXXtea;
        AssetConst.IOS_Assets_MaJiaBao = isMaJiaBao;
        AssetConst.XXTeaKeyStr = xxTeaKeyStr;

        // Each of the three checks reports a change only when a value was stored earlier and
        // differs from the current one, so a first install with nothing saved clears nothing.
        var platformTagTemp = Util.GetString(key_platformTag);
        bool isFlagPlatformTag = false;
        if (!string.IsNullOrEmpty(platformTagTemp))
        {
            isFlagPlatformTag = (!platformData.id.ToString().Equals(platformTagTemp));
        }

        Debug.Log("GameConfig.Awake() isFlagPlatformTag: " + isFlagPlatformTag);

        var unityVersionKeyTemp = "key_unityVersion";

        var unityVersionTemp = Util.GetString(unityVersionKeyTemp);
        var curUnityVersion = Application.unityVersion;
        var isFlagUnityVersion = false;
        if (!string.IsNullOrEmpty(unityVersionTemp))
        {
            isFlagUnityVersion = (!curUnityVersion.Equals(unityVersionTemp));
        }

        var comproessValKeyTemp = "key_comproessVal";
        var comproessValTemp = Util.GetString(comproessValKeyTemp);
        var curComproessVal = platformData.upkCompressMode;
        var isFlagcomproessVal = false;
        if (!string.IsNullOrEmpty(comproessValTemp))
        {
            isFlagcomproessVal = (!curComproessVal.Equals(comproessValTemp));
        }
        // The current compression mode is stored right after the comparison, so the next launch
        // compares against this run's value.
        Util.SetString(comproessValKeyTemp, curComproessVal);

        // A change of platform, engine version or compression mode deletes the cached host,
        // update-source and version-file URL files.
        if (isFlagPlatformTag || isFlagUnityVersion || isFlagcomproessVal)
        {
            FileTool.DeleteFile(AssetConst.localCacheURI + "hostURL.txt");
            FileTool.DeleteFile(AssetConst.localCacheURI + "sourcesUpdateURL.txt");
            FileTool.DeleteFile(AssetConst.localCacheURI + "versionFileURL.txt");
        }

        // An engine version change also wipes all PlayerPrefs; the Unity version and platform tag
        // are written after this wipe, so those two survive it.
        if (isFlagUnityVersion)
        {
            Debug.Log("GameConfig.Awake() Application.Quit.");
            PlayerPrefs.DeleteAll();
        }

        Util.SetString(unityVersionKeyTemp, curUnityVersion);
        // The platform tag is written only when it differs from what is stored.
        if (!platformData.id.ToString().Equals(Util.GetString(key_platformTag)))
        {
            Util.SetString(key_platformTag, platformData.id.ToString());
        }

        // Runs before the singleton check, so every copy sets the global log filter and the
        // printUseAssets flag.
        SetAllLogStatus(useLog);
        AssetMgr.instance.printUseAssets = printUseAssets;

        // The first copy becomes the singleton and survives scene loads. A later copy removes only
        // this component, leaving its GameObject in place.
        if (instance == null)
        {
            instance = this;

            DontDestroyOnLoad(this);

            _cachePath = Application.persistentDataPath + "/";

            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    _localAssetsPath = "jar:file://" + Application.dataPath + "!/assets/";
                    break;
                case RuntimePlatform.IPhonePlayer:
                    _localAssetsPath = "file://" + Application.dataPath + "/Raw/";
                    break;
                case RuntimePlatform.OSXEditor:
                    _localAssetsPath = "file://" + Application.dataPath + "/StreamingAssets/";
                    break;
                case RuntimePlatform.WindowsEditor:
                default:
                    _localAssetsPath = "file:///" + Application.dataPath + "/StreamingAssets/";
                    break;
            }
        }
        else
        {
            Destroy(this);
        }

        // The XXTea map and key tables load only when useXXtea, copied into AssetConst above, is
        // on.
        if (AssetConst.IOS_Assets_UseXXtea)
        {
            XXTea.InitAESSMapFile();
            BundleCreater.SetMapFileDic();
            BundleCreater.SetXXTeaKeyBytes();
        }

        ChangeClassName.InitClassNameMapFiles();

        if (isRandomBundelFilePathAndName)
        {
            RandomBundlePathAndNameX.GetRandomBudelMapFile(false);
        }
        // Requires a TextAsset named buildTime in a Resources folder.
        installBuildTime = Resources.Load<TextAsset>("buildTime").text;
        // Language data is built last, once the asset settings above are in place.
        LoadConfigFile();
    }

    //读取多语言和字体配置文件
    public void LoadConfigFile()
    {
        GetLanguageConfigInFile();
    }

    /// <summary>
    /// Deletes the cached host URL file if present; deleteSourcesUpdateURL and deleteVersionFileURL
    /// do the same for their own files in the same cache folder.
    /// </summary>
    public void deleteHostUrl()
    {
        var pathTemp = AssetConst.localCacheURI + "hostURL.txt";
        Debug.Log("GameConfig.deleteHostUrl() path:" + pathTemp);
        if (FileTool.IsExistFile(pathTemp))
        {
            FileTool.DeleteFile(pathTemp);
        }
    }

    public void deleteSourcesUpdateURL()
    {
        Debug.Log("GameConfig.deleteSourcesUpdateURL()");
        var pathTemp = AssetConst.localCacheURI + "sourcesUpdateURL.txt";
        if (FileTool.IsExistFile(pathTemp))
        {
            FileTool.DeleteFile(pathTemp);
        }
    }

    public void deleteVersionFileURL()
    {
        Debug.Log("GameConfig.deleteVersionFileURL()");
        var pathTemp = AssetConst.localCacheURI + "versionFileURL.txt";
        if (FileTool.IsExistFile(pathTemp))
        {
            FileTool.DeleteFile(pathTemp);
        }
    }

    [NoToLua]
    public string GetLanguageById(LanguageId id)
    {
        // Returns the stored text; a missing id and a null entry both give the empty string, after
        // logging which of the two occurred.
        if (_languageDic.ContainsKey(id) && _languageDic[id] != null)
        {
            Debug.Log("public string GetLanguageById(LanguageId id) id : " + id + " content:" + _languageDic[id]);
            return _languageDic[id];
        }
        if (!_languageDic.ContainsKey(id))
        {
            Debug.Log("public string GetLanguageById(LanguageId id) id : " + id + " no in _languageDic");
        }
        else
        {
            Debug.Log("public string GetLanguageById(LanguageId id) id : " + id + "_languageDic is Null");
        }
        return "";
    }

    [NoToLua]
    public string[] GetFonts()
    {
        // _curConfig is set by LoadCfgToLanguageConfigInFile, which Awake runs; the fonts are
        // always the two fixed names assigned there.
        return _curConfig.fonts;
    }

    public static bool PreloadAppSplit()
    {
        return instance.platformData.preloadAppSplit;
    }

    public static bool UseVoice()
    {
        return instance.platformData.useVoice;
    }

    /// <summary>
    /// Turning logging off sets Unity's filter to Error, so ordinary logs and warnings are dropped;
    /// turning it on sets the filter back to Log and also updates the Lua-side Debugger flag.
    /// </summary>
    public void SetAllLogStatus(bool status)
    {
        useLog = status;
        Debugger.useLog = useLog;
        Debug.unityLogger.filterLogType = status ? UnityEngine.LogType.Log : UnityEngine.LogType.Error;
    }

    //解密url和ip
    private string DecryptUrlOrIp(string str)
    {
        // The marker made of the key followed by IOSBundleToXXTea.markStr is removed wherever it
        // occurs, and the remainder is XXTea-decrypted with the same key.
        var _temp = PlatformData.urlOrIpKey + IOSBundleToXXTea.markStr;
        str = str.Replace(_temp, "");
        str = XXTea.Decrypt(str, PlatformData.urlOrIpKey);
        return str;
    }

    /// <summary>
    /// Rebuilds the list from scratch as key|||text entries, each value passed through
    /// Util.UnicodeDecode. It only fills the list; LoadCfgToLanguageConfigInFile must run
    /// afterwards for GetLanguageById to see the change.
    /// </summary>
    public void SetLanCfg(Dictionary<string, string> cfg)
    {
        LanguageStrList.Clear();
        foreach (var keyValuePair in cfg)
        {
            var lang = keyValuePair.Key + langueListFlag + Util.UnicodeDecode(keyValuePair.Value);
            if (!LanguageStrList.Contains(lang))
            {
                LanguageStrList.Add(lang);
            }
        }
    }

    /// <summary>
    /// Static, so queued callbacks are shared by all instances and wait until
    /// CallLanguageLoadCallback runs them.
    /// </summary>
    private static readonly List<Action> _languageLoadCallback = new List<Action>();

    public void AddLanguageLoadCallback(Action action)
    {
        _languageLoadCallback.Add(action);
    }

    /// <summary>
    /// Runs each queued callback once in the order added, then empties the queue, so a callback has
    /// to be added again to fire on a later load.
    /// </summary>
    public void CallLanguageLoadCallback()
    {
        foreach (var action in _languageLoadCallback)
        {
            action();
        }
        _languageLoadCallback.Clear();
    }

    Dictionary<string, string> lanCfg = new Dictionary<string, string>();
    /// <summary>
    /// 获取配置文件语言包
    /// </summary>
    public void GetLanguageConfigInFile()
    {
        // Only with useLocalAssets is the list rebuilt from the Lua source file; otherwise the
        // list already present, from SetLanCfg or the inspector, is parsed as it stands.
        if (GameConfig.instance.useLocalAssets)
        {
            LanguageStrList = GetLanaguegStrList();
        }
        LoadCfgToLanguageConfigInFile();
    }

    [NoToLua]
    public void LoadCfgToLanguageConfigInFile()
    {
        // Fonts are fixed here whatever the language.
        LanguageConfig tempConfig = new LanguageConfig();
        tempConfig.fonts = new string[] { "HWKT", "YaHei" };
        _languageDic = new Dictionary<LanguageId, string>();
        int tempLenth = LanguageStrList.Count;
        tempConfig.datas = new LanguageData[tempLenth];
        int tempIndex = 0;
        foreach (var tempStr in LanguageStrList)
        {
            // The part before the separator is parsed as a LanguageId name, which throws for an
            // unknown name; only the first part after it is kept, so text containing ||| is cut
            // there.
            string[] tempDataArray = tempStr.Split(langueListFlag);
            tempConfig.datas[tempIndex] = new LanguageData();
            tempConfig.datas[tempIndex].id = (LanguageId)Enum.Parse(typeof(LanguageId), tempDataArray[0]);
            tempConfig.datas[tempIndex].value = tempDataArray[1];
            tempIndex++;
        }
        _curConfig = tempConfig;
        foreach (var data in _curConfig.datas)
        {
            string temp = data.value;
            // The text between the first and last single quote is kept. For 'Hello', start is
            // 0+1=1 and length is 6-1=5, giving Hello. Without a quoted span the text is kept whole.
            int tempStart = temp.IndexOf('\'') + 1;
            int tempEnd = temp.LastIndexOf('\'');
            string tempValue = tempEnd >= tempStart ? temp.Substring(tempStart, tempEnd - tempStart) : temp;
            // Add throws if two entries name the same id.
            _languageDic.Add(data.id, tempValue);
        }
    }

    private string langueListFlag = "|||";
    [NoToLua]
    public List<string> GetLanaguegStrList()
    {
        string tempStr = "";

        // Chinese reads the base config folder and any other language a lowercased subfolder. A
        // language named Ab gives Assets/LuaCfg/Config/ab/lang.lua; for CN the empty name gives
        // Config//lang, which the Replace turns into Config/lang.
        if (languageType != Language.CN)
        {
            tempStr = languageType.ToString().ToLower();
        }

        var lanPath = "Assets/LuaCfg/" + ("Config/" + tempStr + "/lang").Replace("//", "/") + ".lua";

        byte[] buffer;
        List<string> tempList = new List<string>();

        // A relative path read straight from disk, so it resolves only where the project's Assets
        // folder is the current directory's child, as in the editor.
        buffer = File.ReadAllBytes(lanPath);

        string str = System.Text.Encoding.UTF8.GetString(buffer);
        // The slice runs from the first mention of LanguageId to the end of the line holding the
        // last one, matching in any case.
        var index = str.IndexOf("LanguageId", StringComparison.OrdinalIgnoreCase);
        var lastIndex = str.LastIndexOf("LanguageId", StringComparison.OrdinalIgnoreCase);
        lastIndex = str.IndexOf("\n", lastIndex, StringComparison.OrdinalIgnoreCase) + 1;
        if (index == -1)
        {
            return tempList;
        }
        // Entry boundaries },CRLF[ and key-to-value joins ]={ are both turned into one marker, so
        // splitting gives alternating key and value pieces; entries separated by LF-only line ends
        // are not split apart.
        var configStr = str.Substring(index, lastIndex - index).Replace("},\r\n[", "U|=|U").Replace("]={", "U|=|U").Split("U|=|U");


        // count caps the pairs at half the pieces. For pieces k0, v0, k1, v1, tail the length is
        // 5, count is 2, and j runs from 0 to 3.
        int count = configStr.Length / 2;
        int i = 0;
        for (int j = 0; j < configStr.Length - 1; j++)
        {
            if (i >= count)
            {
                break;
            }

            // Only even pieces mentioning LanguageId are keys. The id name is the third
            // '/'-separated segment with its last single quote removed, and the next piece is the
            // raw value, quotes still on, which LoadCfgToLanguageConfigInFile later strips.
            if (j % 2 == 0 && configStr[j].IndexOf("LanguageId") != -1)
            {
                var temp = configStr[j].Split('/')[2];
                var lastIndexOf = temp.LastIndexOf('\'');
                if (lastIndexOf != -1)
                {
                    temp = temp.Remove(lastIndexOf, 1);
                }

                var temp1 = configStr[j + 1];
                var tempItem1 = temp + langueListFlag + temp1;
                if (!tempList.Contains(tempItem1))
                {
                    tempList.Add(tempItem1);
                }
                i++;
            }
        }

        return tempList;
    }

    /// <summary>
    /// LogHelp's no network answer wins when LogHelp exists; otherwise Unity's reachability
    /// decides, with carrier data and local network both counting as connected.
    /// </summary>
    public bool IsNetworkReachability()
    {
        string tStr = "";
        if (LogHelp.instance != null)
        {
            tStr = LogHelp.instance.GetNetworkState();
        }
        Logger.LogWarning("IsNetworkReachability state " + tStr);
        if (tStr == "no network")
        {
            return false;
        }
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                Logger.LogWarning("cur is  move net");
                return true;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                Logger.LogWarning("cur is wifi ");
                return true;

        }
        Logger.LogWarning("cur is not have net ");

        return false;
    }
}

/// <summary>
/// Wraps one FileStream. Values use BitConverter's native byte order and are read back in the same
/// layout, so files move only between machines of the same endianness. Callers own the stream and
/// must Close and Dispose it.
/// </summary>
public class IOStream
{
    private readonly string path;
    private FileStream fileStream;

    public IOStream(string path, FileStream fs)
    {
        this.path = path;
        this.fileStream = fs;
    }

    public string GetPath()
    {
        return path;
    }

    public void Flush()
    {
        fileStream.Flush();
    }

    public void Close()
    {
        fileStream.Close();
    }

    public void Dispose()
    {
        fileStream.Dispose();
    }

    public bool ReadBool()
    {
        bool tmp = false;
        byte[] buf = BitConverter.GetBytes(tmp);
        // The guard compares the whole file length, not what remains after the current position,
        // with the value's size; a file no longer than the value returns the default without
        // reading, so a new empty file reads as false.
        if (fileStream.Length > buf.Length)
        {
            fileStream.Read(buf, 0, buf.Length);
            tmp = BitConverter.ToBoolean(buf, 0);
        }
        return tmp;
    }

    public int ReadInt()
    {
        int tmp = 0;
        byte[] buf = BitConverter.GetBytes(tmp);
        // Same whole-length guard as ReadBool: a file of 4 bytes or fewer gives 0.
        if (fileStream.Length > buf.Length)
        {
            fileStream.Read(buf, 0, buf.Length);
            tmp = BitConverter.ToInt32(buf, 0);
        }
        return tmp;
    }

    public float ReadFloat()
    {
        float tmp = 0;
        byte[] buf = BitConverter.GetBytes(tmp);
        if (fileStream.Length > buf.Length)
        {
            fileStream.Read(buf, 0, buf.Length);
            tmp = BitConverter.ToSingle(buf, 0);
        }
        return tmp;
    }

    public string ReadString()
    {
        // The 4-byte length written by WriteString comes first; an empty or new file reads a
        // length of 0 and returns an empty string.
        int len = ReadInt();
        byte[] buf = new byte[len];
        fileStream.Read(buf, 0, len);
        return System.Text.Encoding.UTF8.GetString(buf);
    }

    public Byte[] ReadAll()
    {
        // Sized to the whole file but read from the current position.
        Byte[] bytes = new byte[fileStream.Length];
        fileStream.Read(bytes, 0, (int)fileStream.Length);
        return bytes;
    }

    public IAsyncResult BeginReadAll(out Byte[] data)
    {
        // data is filled asynchronously and is complete only once the returned read has finished.
        data = new byte[fileStream.Length];
        return fileStream.BeginRead(data, 0, (int)fileStream.Length, null, null);
    }

    public void WriteBool(bool b)
    {
        byte[] buf = BitConverter.GetBytes(b);
        fileStream.Write(buf, 0, buf.Length);
    }

    public void WriteInt(int n)
    {
        byte[] buf = BitConverter.GetBytes(n);
        fileStream.Write(buf, 0, buf.Length);
    }

    public void WriteFloat(float f)
    {
        byte[] buf = BitConverter.GetBytes(f);
        fileStream.Write(buf, 0, buf.Length);
    }

    /// <summary>
    /// With withLen, the UTF-8 byte count, not the character count, goes first, as ReadString
    /// expects; a:1 writes 3 and then three bytes.
    /// </summary>
    public void WriteString(string str, bool withLen = true)
    {
        byte[] buf = System.Text.Encoding.UTF8.GetBytes(str);
        if (withLen)
        {
            WriteInt(buf.Length);
        }
        fileStream.Write(buf, 0, buf.Length);
    }

    /// <summary>
    /// relativePath is appended directly to persistentDataPath, so it must begin with a separator,
    /// as /User/user_config.bytes does. A missing directory is created first. On any exception it
    /// logs and returns null instead of throwing.
    /// </summary>
    public static IOStream OpenStream(string relativePath, FileMode mode)
    {
        try
        {
            string path = "";
            if (!string.IsNullOrEmpty(Application.persistentDataPath))
            {
                path = Application.persistentDataPath + relativePath;
            }

            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                Logger.Log("CreateDirectory:" + Path.GetDirectoryName(path));
            }

            FileStream fs = new FileStream(path, mode);

            return new IOStream(path, fs);

        }
        catch (Exception e)
        {
            Logger.Log("openStream:" + relativePath + " failed! for " + e.ToString());
            return null;
        }
    }
}

//配置类
public class LanguageConfigs : ScriptableObject
{
    public LanguageConfig[] tpls;
}

/// <summary>
/// One language's text entries and font names; LoadCfgToLanguageConfigInFile builds one at runtime.
/// </summary>
[Serializable()]
public class LanguageConfig
{
    public Language language;
    public LanguageData[] datas;
    public string[] fonts;
}

[Serializable()]
public class LanguageData
{
    public LanguageId id;
    public string value;
}
