/*
 * Central store of path, file-name and format constants for asset loading and updating, plus small
 * helpers that classify asset paths and pack lists into delimited strings. Static initialisation
 * runs the fields in textual order: dataPath is read first, then www_localCacheURI forces the
 * localCacheURI getter, which claims a per-process cache slot through a named system mutex held
 * for the life of the process. Paths are classified by the folder prefixes in _assets. The ';',
 * ',' and ':' separators declared here define the strings built and parsed by the Set/Get and
 * DicToVer/VerToDic pairs. The random-name helpers read a word list from the Editor folder once
 * and build identifiers from random words.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Rendering;
using System.Threading;
using LuaInterface;
public class AssetConst
{
    public const int BOOL_FALSE = 0;
    public const int BOOL_TRUE = 1;
    /// <summary>
    /// Several paths below take its parent folder by cutting at the last '/', e.g. a dataPath of
    /// 'C:/Game/Game_Data' gives 'C:/Game', so bundleDir becomes 'C:/Game/Bundle/win/'. It must
    /// stay above every field that reads it, since static initializers run in textual order.
    /// </summary>
    public static readonly string dataPath = Application.dataPath;
    public const string PLATFROM_DIR = "/win/";
    public const string RES_DIR = "/res/";
    public const string assetsBundle_Dir = "aysncres/";
    /// <summary>
    /// Empty until the first read of localCacheURI. This initializer must stay above
    /// www_localCacheURI; placed below it, it would run after the getter had filled the value and
    /// reset it to empty.
    /// </summary>
    static private string _localCacheURI = "";
    /// <summary>
    /// Keeps the claimed slot's mutex handle open for the life of the process. While any handle is
    /// open the named mutex exists, so other copies see the slot as taken. It is created unowned
    /// and never waited on, so only its existence matters.
    /// </summary>
    static private Mutex _cacheSlotMutex;
    static public string localCacheURI {
        get {
            if (string.IsNullOrEmpty(_localCacheURI))
            {
                // Claims the first free slot number among running processes that share this
                // executable's name, so each concurrently running client gets its own cache folder.
                int slot;
                for (int i = 1; ; i++)
                {
                    bool createdNew;
                    // Named mutexes are visible across processes, so createdNew is true only when
                    // no running process holds this name. For example, with one copy already on
                    // slot 1, a second copy gets false for 'AssetConstCacheSlot_<name>_1' and true
                    // for slot 2.
                    Mutex m = new Mutex(false, "AssetConstCacheSlot_" + System.Diagnostics.Process.GetCurrentProcess().ProcessName + "_" + i, out createdNew);
                    if (createdNew)
                    {
                        _cacheSlotMutex = m;
                        slot = i;
                        break;
                    }
                    // Drops this process's handle to a slot another process owns, so each failed
                    // probe leaves no open handle behind.
                    m.Close();
                }
             
                // Cache sits beside the data folder, keyed by the claimed slot, e.g. the second
                // running copy uses "<parent>/cache/2/". The value is computed once and kept until
                // the setter replaces it.
                _localCacheURI = dataPath.Substring(0, dataPath.LastIndexOf("/")) + "/cache/" + slot + "/";
            }
            return _localCacheURI;
        }
        set
        {
            // www_localCacheURI is not rebuilt here and keeps the value computed during static
            // initialisation. Assigning null or an empty string makes the next read search for a
            // slot again.
            _localCacheURI = value;
        }
    }
    /// <summary>
    /// This is read during static initialisation, so it triggers the cache slot lookup then.
    /// ABSOLUTE_LOCAL_FILE is a const, so it is already set at this point.
    /// </summary>
    static public string www_localCacheURI = ABSOLUTE_LOCAL_FILE + localCacheURI;
    static public string localStreamURI = Application.streamingAssetsPath + PLATFROM_DIR;
    static public string www_localStreamURI = ABSOLUTE_LOCAL_FILE + localStreamURI;
    public static string procedureExtension = ".exe";
    /// <summary>
    /// Has three slashes, one more than ABSOLUTE_LOCAL_FILE, which is the prefix the www_ fields
    /// use.
    /// </summary>
    public static readonly string AbsolutePathPrefix = "file:///";
    public const bool newVersionOnly = true;//不显示老版本内容 测试时可设为false
    public const bool asyncAllBundle = false;//开始显示app资源后ara 异步加载ab
    public const string ABSOLUTE_LOCAL_FILE = "file://";
    public static readonly string BUNDLEED = "/Bundle";
    public static string bundleDir = dataPath.Substring(0, dataPath.LastIndexOf("/")) + BUNDLEED + PLATFROM_DIR;

    #region hcf split相关
    public static bool appSplit = true;//使用 splt后的包
    public static bool usePCAssets = false;//使用 pc assets资源(可以加载ab) 游戏内的皮肤,模型以ab形式存在
    public static bool app_stream_lz4 = true; // app游戏内流程包使用lz4压缩
    public static string app_game_build_config = "app_game_build_config";
    public const bool bundlesLua = true;
    public const bool bundlesFont = false;
    public const string appFiles_split = "appFiles.split";
    public const string appFiles_split_aab = "appFiles.split_aab";
    public const string appFiles_splitMaJia = "appFiles_splitMaJia.split";
    public static bool is_use_cdn_in_aab=false;
    public static string[] GetAppFiles(string appFileName)
    {
        return null;
    }
    public const string _txt = ".txt";
    #endregion

    #region 配置表         
    public const string PRE_CONFIG = "preConfig";
    public const string PRE_CONFIGVERLOAD = "preCfgVer";//预加载配置表

    #endregion
    #region  检查资源文件

    public const string UPDATE_VERSION = "versionData";//VersionData          当前版本version
    public const string PRELOAD_FILES = "preloadFiles";//preloadFiles         预加载文件
    public const string VERSION_FILES = "version";//true8                     预加载文件当前版本version
    public const string PRELOAD_ASSETS = "preloadAssets";//preloadAssets       预加载文件AssetType
    public const string CRC_FILES = "crcVersionFile";//crcVersionFile           crc文件
    public const string RESPACKGE_CRC_FILE = "resPackageCrcFiles";//resPackageCrcFiles resPackage crc文件
    public const string APPBREAKUPK_CRC_FILE = "appBreakUpkCrcFiles";//appBreakUpkCrcFiles app Break upk crc文件
    public const string SPILT_LEVEL_RESOURCE = "splitLevResource.txt";
    #endregion
    public const string file_name_versionFileURL = "versionFileURL.txt";//根据这个url 获取到版本码 和 versionData  
    public const string file_name_sourcesUpdateURL = "sourcesUpdateURL.txt";//根据这个url 获取到资源的服务器资源url 
    public const string file_name_initRegistCache = "initRegistCache.txt";//initRegistCache.txt包含 的 服务器注册接口带的初始化参数
    public const string file_name_hostURL = "hostURL.txt";//host url
    public const string file_name_levelasset = "levelAssert.json";//根据这个url 获取到进度缩略图地址url 
    public const string APP_URL_CONFIG = "appUrlConfig.txt";//此文件存在(StreamingAssets/myFile)路径下包含两条url  根据name获得url
    //小包StreamingAssets/可动态更新文件和其他不能动态更新的文件映射
    public static bool IOS_Assets_ChangeSize = false;　//修改资源大小
    public static bool IOS_Assets_ChangeName = false; //修改资源的名称
    public static bool IOS_Assets_UseXXtea = false;    //是否使用XXTEA加密资源
    public static bool IOS_Assets_MaJiaBao = false;    //是否使用马甲包
    public static string XXTeaKeyStr = "";
    public static bool isUseNewAPI = false;
    /// <summary>
    /// Uses the same parent-folder rule as bundleDir, giving e.g. 'C:/Game/Update/win/'.
    /// </summary>
    public static string updateDir = dataPath.Substring(0, dataPath.LastIndexOf("/")) + "/Update"+PLATFROM_DIR;

    public const string APP_STREAM_FILES_MAPPING = "fileMapping";
    public const string APP_STREAM_FILES_DEMAPPING = "fileDeMapping";
    public const string APP_BUNDLE_INFOS = "bundleInfos";
    public const string APP_BUILDTIME = "buildTime";
    public const string APP_STREAM_FILES = "streamingFiles";

    public const string LAST_NEED_UPDATE_FILE = "lastNeedUpdateFile";
    public const string compress_mode_rar = "rar";
    public const string compress_mode_zip = "zip";
    public const string compress_mode_aab = "aab";
    public const string compress_mode_lz4 = "lz4";
    public const string compress_mode_LZMA = "LZMA";

    //主界面配置表 构建服务器url串 的标识key
    public const string key_line_num = "key_line_num";
    public const int key_line_num_common_cdn = 0;
    public const int key_line_num_aab = 1;
    public const int key_line_num_cdn = 2;





    public const string PRELOAD_FILES_MaJia = "klfggdFiles";
    public const string VERSION_FILES_Majia = "vvggfsd";
    public const string APP_STREAM_FILES_DEMAPPING_Majia = "XfiSleFFFWSMapping";
    public const string APP_STREAM_FILES_Majia = "fsststtreamingFiles";
    public const string PRE_CONFIG_Majia = "pFFXzT";
    public const string CABPreFix = "archive:/CAB-";
    public const string ReplaceCAB = "FFZKJL-RA-KDC-KLIA-";

    #region //加密规则

    public const string CABPreFix2 = "CAB-";
    public const string ReplaceCAB2 = "KDC-KLIA-";
    public static string ReCabMapFileName = "ReCab";
    public static string ReCabMapFileName_Majia = "ddddRadranfff";
    public static string ReCabMapFileFlag = "_B_";

    /// <summary>
    /// AES加密 解密 asset bundle 密钥
    /// </summary>
    public static string CCBBKey = "YOUR_CCBB_AES_KEY";
    public static string CCBBMapFiel = "CCBBMapFiel";
    public static string CCBBMapFiel_Majia = "CCBBMapFiel_MaJia";


    public static string CCBpKey = "YOUR_CCBP_AES_KEY";
    public static string CCBpIVKey = "YOUR_CCBP_AES_IV";

    public static string CSHXMapFileName = "CSHXMapFile";

    public static string htpHXMap = "htpHXMap";
    public static string htpHXMap_Majia = "htpHXMap_Majia";



    //数据库文件
    public static string dbFilePix = ".db";
    public static string dbFileName = "branobex";

    public static string srcDBFileName = "branobex_package";
    #region 游戏的配置表以luaCfg 为后缀名。 且存放目录为 luaCfgPath
    public static string luaCfgPath = "/LuaCfg/";
    #endregion
    #endregion

    public static string HXBaseConfig = "HXBaseConfig";


    /// <summary>
    /// 更新资源的压缩算法
    /// </summary>
    public static string update_upk_compress_mode = compress_mode_lz4;

    /// <summary>
    /// app流程包的压缩算法
    /// </summary>
    public static string app_splite_compress_mode = compress_mode_lz4;
    #region appFiles.split规则
    //此路径下的appFiles.split 是项目助手id ,也是映射路径
    public const string APP_SPLITE_FILE = "Assets/appFiles";
    public const string APP_SPLITE_FILE_EXT = ".split";
    public const string APP_SPLITE_AAB_FILE_EXT = ".split_aab";
    public const string app_file_dir = "app_file_dir";
    //压缩出来的资源包存储路径 app_file_dir
    public static readonly string appSplitFileDirWithNoSeparator = dataPath + "/../" + app_file_dir;
    public static readonly string appSplitFileDir = appSplitFileDirWithNoSeparator + "/";
    //构建 资源包时使用的临时路径
    public static readonly string resPackageTempPath = dataPath.Substring(0, dataPath.LastIndexOf("/")) + "/resPackageTempPath/";
    public static readonly string resPackageName = "resPackage";
    public static int SPLIT_NUM = 2;
    public static bool isNeedAppConfig = false;
    #endregion

    #region 文件随机化 规则
    ///<summary> 项目构建是 改变bundle路径和bundle 名称
    ///规则：将bundlePackName 中的  "_" 替换为“/”
    /// 然后如2-1  为 bundlePackName 的值
    /// 如原始 bundlePackName = com/aaa_bundle比如 com/[child.Name]/[bundle.name]
    /// 变成 ： bundlePackName = com/aaa/bundle
    /// 然后用bundlePackName = “com/aaa/bundle ”  做为key,得到一个随机name bundle如com/a1b_sd2e 做为value 保持起来，
    /// 用value做为最后的bundel 文件的新名字，这个value 对应一个bundle文件如mainAAAAA2
    ///</summary>
    ///
    public static bool isChangeBundlePathAndName = false;
    /// <summary>-- /// 修改资源文件名和文件路径 标识，禁止修改
    /// </summary>
    public const string changeBundlePathAndNameflag = "-";
    /// <summary> /// 随机化所有类名，函数，变量，文件夹的目录记录文件
    /// </summary>
    public static bool isRandomBundelFilePathAndName = false;
    /// <summary> /// 随机名的存储文件
    /// </summary>
    public static string RandomBundelPathAndNameStrFile = dataPath + "/Editor/ChangeClassTool/wordList.txt";
    /// <summary> /// 生成的随机名映射文件名
    /// </summary>
    public static string RandomBundelMapFileName = "rbmf_data";
    /// <summary> /// 生成的随机名映射文件名   马甲包款 FileConfigMaJia
    /// </summary>
    public static string RandomBundelMapFileName_Majia = "rddbmfkjg";
    public static string changeClassNameFileName = "ccn_data";
    #endregion

    #region app_break_upk 规则
    public static bool isLoadAppBreakUpk = false;
    public static string breakAppUpkName = "appSpliteUpk_Break";
    public static string isLoadedAppBreakKey = "isLoadedAppBreak";
    #endregion App_Break_Upk 规则结束

    #region 记录当前的服务器流程使用的文件布局
    public static string loadConstRecord = "loadConstRecord";
    #endregion

    public enum Language
    {
        CN = 0,
        HK = 1,
        EN = 2,
        TW = 3
    }
    /// <summary>
    /// global:: refers to a top-level Language type, not the nested AssetConst.Language enum
    /// declared above; the two are separate types with separate values.
    /// </summary>
    public static global::Language langType = global::Language.CN;

    /// <summary>
    /// Builds the per-version name, e.g. app version 3 gives 'appSpliteUpk3'.
    /// </summary>
    public static string GetAppSpliteUpkPath(int appversion)
    {
        return "appSpliteUpk"+ appversion;
    }
    public const string UPDATE_UPK = "update.upk";
    public const string FILES_VER = "filesVer";
    public const string BUNDLE_EXTENSION = ".unity3d";
    public const string TEXT_EXTENSION = ".txt";
    public const string JSON_EXTENSION = ".json";
    public const string BYTES_EXTENSION = ".bytes";


    public const string MANIFEST_NAME = "StreamingAssets"; // ios用，对应ios下的同名文件夹
    public const string MANIFEST_EXTENSION = ".manifest";





    public const string BuglyAppIDForiOS = "YOUR_BUGLY_APP_ID";
    public const string UIDir = "gui";
    public const string FNOT_PATH = "font/font";
    /// <summary>
    /// Separators for the strings built and parsed below and in VersionData: FLG_GAP splits
    /// top-level fields, FILE_GAP splits list items and FILE_INFO_GAP splits a key from its value.
    /// NoToLua keeps these members out of the generated Lua bindings.
    /// </summary>
    [NoToLua]
    public const char FLG_GAP = ';', FILE_GAP = ',', HASH_GAP = '_', FILE_INFO_GAP = ':';
    [NoToLua]
    public const int BASE_VERSION_NUMBER = 1;
    /// <summary>
    /// VERSION_SIZE_GAP joins a patch version to its size inside a FILE_GAP list, as in '5=1024' in
    /// VersionData strings.
    /// </summary>
    [NoToLua]
    public const char VERSION_GAP = ',', VERSION_SIZE_GAP = '=';

    /// <summary>
    /// Bit mask for the 'Phy' layer, computed when the class is first initialised. If no layer has
    /// that name, NameToLayer returns -1 and C# masks the shift count to 31, so the mask becomes
    /// the sign bit.
    /// </summary>
    public static readonly int PHY_LAYER = 1 << LayerMask.NameToLayer("Phy");
    public const string EFFECT_COM = "effectCom", SCENE_COM = "sceneCom", ACTION_COM = "action";
    /// <summary>
    /// Folder prefix for each asset type, used both to build paths (GetAssetDir) and to classify
    /// them (GetAssetType). Because every prefix ends in '/', none is a prefix of another, e.g.
    /// 'lua/' does not match 'luapre/x', so at most one entry can match a path.
    /// </summary>
    private static Dictionary<AssetType, string> _assets = new Dictionary<AssetType, string>()
    {
        {AssetType.font,"font/"},
        {AssetType.appSources,"main/"},
        {AssetType.comAtla,"comatlas/"},
        {AssetType.uiModule,"gui/"},
        {AssetType.shader,"shader/"},
        {AssetType.comTexture,"comtextures/"},
        {AssetType.common,"common/"},
        {AssetType.effect,"effect/"},
        {AssetType.equ,"equip/"},
        {AssetType.role,"roles/"},
        {AssetType.scene,"scenes/"},
        {AssetType.prefab,"prefabs/"},
        {AssetType.texture,"texture/"},
        {AssetType.terrain,"terrains/"},
        {AssetType.sound,"sound/"},
        {AssetType.lua,"lua/"},
        {AssetType.cfg,"config/"},
        {AssetType.anim,"animations/"},
        {AssetType.video,"video/"},
        {AssetType.luaPre,"luapre/"},
    };
    /// <summary>
    /// The reference is readonly but the list itself can be changed. IsAppSourcesBigApp matches
    /// paths against it exactly.
    /// </summary>
    public static readonly List<string> preloadFiles = new List<string>();
    public static readonly List<string> stayMemery = new List<string>();
    /// <summary>
    /// Built on the first GetPreloadType call and returned as the same object afterwards, so a
    /// caller that changes it changes it for every later caller.
    /// </summary>
    private static List<AssetType> _preloadType = null;

    /// <summary>
    /// Indexes the table directly, so a type with no entry, such as def, throws
    /// KeyNotFoundException.
    /// </summary>
    public static string GetAssetDir(AssetType t)
    {
        return _assets[t];
    }
    /// <summary>
    /// Returns the type whose folder prefix the path starts with. Matching is case-sensitive and
    /// anchored at index 0, e.g. 'lua/game/main' gives lua, while 'gui' without its slash or
    /// 'comAtlas/x' give def.
    /// </summary>
    public static AssetType GetAssetType(string path)
    {
        foreach (KeyValuePair<AssetType, string> rule in _assets)
        {
            if (path.IndexOf(rule.Value) == 0)
            {
                return rule.Key;
            }
        }
        return AssetType.def;
    }

    /// <summary>
    /// Config, Lua, Lua preload and shader assets are treated as text.
    /// </summary>
    public static bool isTextAsset(AssetType assetType)
    {
        return AssetType.cfg == assetType
            || AssetType.lua == assetType
            || AssetType.shader == assetType
            || AssetType.luaPre == assetType;
    }


    /// <summary>
    /// Builds a new list on each call, in the order Enum.GetValues returns, leaving out only def.
    /// </summary>
    public static List<AssetType> GetAllType()
    {
        List<AssetType> L = new List<AssetType>();
        foreach (AssetType T in Enum.GetValues(typeof(AssetType)))
        {
            if (T != AssetType.def)
            {
                L.Add(T);
            }
        }
        return L;
    }
    public static List<AssetType> GetPreloadType()
    {
        if (_preloadType == null)
        {
            List<AssetType> assetList = new List<AssetType>();
            assetList.Add(AssetType.lua);
            assetList.Add(AssetType.cfg);
            assetList.Add(AssetType.shader);
            assetList.Add(AssetType.comAtla);
            assetList.Add(AssetType.comTexture);
            assetList.Add(AssetType.common);
            assetList.Add(AssetType.luaPre);
            assetList.Add(AssetType.font);
            _preloadType = assetList;
        }
        return _preloadType;
    }
    /// <summary>
    /// Classifies by path prefix through GetAssetType. Shared atlases, shaders, shared textures and
    /// common assets stay loaded, and a path that matches no prefix (def) may be unloaded.
    /// </summary>
    public static bool CanUnLoadAsset(string fn)
    {
        var type = GetAssetType(fn);
        return type != AssetType.comAtla
            && type != AssetType.shader
            && type != AssetType.comTexture
            && type != AssetType.common;
    }

    public static bool NeedBundle(AssetType t)
    {
        return true;
    }

    public static bool InResoures(AssetType t)
    {
        return t == AssetType.appSources || t == AssetType.font;
    }
    /// <summary>
    /// The path overload checks bare prefixes without a trailing slash, so any path starting with
    /// 'font' or 'main', such as 'mainmenu/x', counts.
    /// </summary>
    public static bool InResoures(string path)
    {
        return path.IndexOf("font") == 0 || path.IndexOf("main") == 0;
    }
    public static bool IsAppSources(string path)
    {
        return path.IndexOf("font") == 0 || path.IndexOf("main") == 0 || path.IndexOf("shader") == 0;
    }
    /// <summary>
    /// Broader test: besides the bare prefixes listed, a path counts if it appears exactly in
    /// preloadFiles. These prefixes have their own spelling and case, e.g. 'comAtlas', independent
    /// of the _assets table.
    /// </summary>
    public static bool IsAppSourcesBigApp(string path)
    {

        return path.IndexOf("font") == 0
            || path.IndexOf("main") == 0
            || path.IndexOf("comUITextures") == 0
            || path.IndexOf("comAtlas") == 0
            || path.IndexOf("comTextures") == 0
            || path.IndexOf("shader") == 0
            || path.IndexOf("lua") == 0
            || path.IndexOf("common") == 0
            || path.IndexOf("config") == 0
            || preloadFiles.Contains(path)
            ;
    }

    public static bool IsPackBundle(AssetType t)
    {
        return t == AssetType.font
            || t == AssetType.shader
            || t == AssetType.lua
            || t == AssetType.cfg
            || t == AssetType.common
            || t == AssetType.luaPre;
    }
    /// <summary>
    /// Types not listed, including def, are treated as referring to other bundles.
    /// </summary>
    public static bool HasReferBundle(AssetType t)
    {
        switch (t)
        {
            case AssetType.sound:
            case AssetType.anim:
            case AssetType.lua:
            case AssetType.terrain:
            case AssetType.texture:
                return false;
            default:
                return true;
        }
    }

    /// <summary>
    /// GetComUI and GetComOutUI both return a new list on each call, so callers may change the
    /// result freely.
    /// </summary>
    public static List<AssetType> GetComUI()
    {
        List<AssetType> comAssets = new List<AssetType>();
        comAssets.Add(AssetType.font);
        comAssets.Add(AssetType.comAtla);
        return comAssets;
    }

    public static List<AssetType> GetComOutUI()
    {
        List<AssetType> comAssets = new List<AssetType>();
        comAssets.Add(AssetType.shader);
        comAssets.Add(AssetType.comTexture);
        comAssets.Add(AssetType.common);
        return comAssets;
    }
    /// <summary>
    /// Takes the text before the first '_', e.g. 'city_02_night' gives 'city'; a name with no '_'
    /// is returned whole. GetSceneCom then appends '_com' to form 'city_com'.
    /// </summary>
    public static string GetSceneGroup(string sceneName)
    {
        return sceneName.Split('_')[0];
    }

    public static string GetSceneCom(string sceneGroupName)
    {
        return sceneGroupName + "_com";
    }
    /// <summary>
    /// Wraps the joined list in ';' on both sides, e.g. ['a','b'] gives ';a,b;' and an empty list
    /// gives ';;'. GetComFileList reads it back from the segment after the first ';'.
    /// </summary>
    public static string SetComFileList(List<string> ps)
    {
        StringBuilder stringBuilder = new StringBuilder();
        string s = string.Join(",", ps.ToArray());
        return ';' + s + ';';
    }

    public static List<string> GetComFileList(string source)
    {
        // Null or a one-character string gives an empty list. Otherwise the text must contain ';',
        // or indexing the split result throws; ';;' yields a list holding one empty string.
        if ((source ?? "").Length < 2) return new List<string>();
        return new List<string>(source.Split(FLG_GAP)[1].Split(FILE_GAP));
    }
    /// <summary>
    /// Produces ';' plus the number, e.g. 5 gives ';5'. GetCurrentNumber and GetCurrentAppNumer
    /// read fields 1 and 0 of a ';'-split string, so '3;5' gives '5' and '3'.
    /// </summary>
    public static string SetCurrentNumber(int verNumer)
    {
        return FLG_GAP.ToString() + verNumer;
    }
    public static string GetCurrentNumber(string source)
    {
        return source.Split(FLG_GAP)[1];
    }
    public static string GetCurrentAppNumer(string source)
    {
        return source.Split(FLG_GAP)[0];
    }
    /// <summary>
    /// Prefixes a single ';' only, e.g. ['a','b'] gives ';a,b'.
    /// </summary>
    public static string SetUpdate(List<string> ups)
    {
        return ';' + string.Join(",", ups.ToArray());
    }
    /// <summary>
    /// Reads the third ';'-separated field, so two fields must come before the list, as in
    /// '3;5;a,b' giving ['a','b']; a string with fewer than three fields throws.
    /// </summary>
    public static List<string> GetUpdate(string source)
    {
        string T = source.Split(FLG_GAP)[2];
        return (T != null) ? new List<string>(T.Split(FILE_GAP)) : new List<string>();
    }

    public static bool isSeparate = false;//分段加载场景

    /// <summary>
    /// Writes 'key:value' pairs joined by ',' in the dictionary's key enumeration order, e.g. {a:1,
    /// b:2} gives 'a:1,b:2'; an empty dictionary gives ''. Keys and values must not contain ',' or
    /// ':' if VerToDic is to read them back.
    /// </summary>
    public static string DicToVer(Dictionary<string, string> dict)
    {
        StringBuilder stringBuilder = new StringBuilder();
        List<string> keyList = new List<string>(dict.Keys);
        string key = null;
        for (int i = 0, imax = keyList.Count; i < imax; i++)
        {
            if (i != 0) stringBuilder.Append(FILE_GAP);
            key = keyList[i];
            stringBuilder.Append(key).Append(FILE_INFO_GAP).Append(dict[key]);
        }
        return stringBuilder.ToString();
    }
    /// <summary>
    /// Each ','-separated item needs a ':'. An item without one makes L1[1] throw, and any text
    /// after a second ':' is dropped.
    /// </summary>
    public static Dictionary<string, string> VerToDic(string ver)
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        if (string.IsNullOrEmpty(ver)) return dict;
        string[] L0 = ver.Split(FILE_GAP);
        for (int i = 0, imax = L0.Length; i < imax; i++)
        {
            string[] L1 = L0[i].Split(FILE_INFO_GAP);
            // A repeated key is logged twice and then Dictionary.Add throws ArgumentException, so
            // parsing stops there.
            if (dict.ContainsKey(L1[0]))
            {
                Debug.LogError("AssetConst.VerToDic() ver:" + ver);
                Debug.LogError("AssetConst.VerToDic() repeat path error key: " + L1[0] + ",value:" + L1[1]);
            }
            dict.Add(L1[0], L1[1]);
        }
        return dict;
    }

    /// <summary>
    /// Same format as DicToVer but with short keys, e.g. {3:'x'} gives '3:x'.
    /// </summary>
    public static string DicToVerShortString(Dictionary<short, string> dict)
    {
        StringBuilder stringBuilder = new StringBuilder();
        List<short> keyList = new List<short>(dict.Keys);
        short key = 0;
        for (int i = 0, imax = keyList.Count; i < imax; i++)
        {
            if (i != 0) stringBuilder.Append(FILE_GAP);
            key = keyList[i];
            stringBuilder.Append(key).Append(FILE_INFO_GAP).Append(dict[key]);
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Joins the values with ',', e.g. [1,2,3] gives '1,2,3'; an empty list gives ''.
    /// </summary>
    public static string ListShortToString(List<short> keyList)
    {
        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0, imax = keyList.Count; i < imax; i++)
        {
            if (i != 0) stringBuilder.Append(FILE_GAP);
            short L0 = 0;
            L0 = keyList[i];
            stringBuilder.Append(L0);
        }
        return stringBuilder.ToString();
    }

    #region 生成随机名字
    public static string sceneCutFileNameAppend = "_data";
    /// <summary>
    /// Same file as RandomBundelPathAndNameStrFile; it is read once by InitWordList.
    /// </summary>
    private static string wordListTxt = dataPath + "/Editor/ChangeClassTool/wordList.txt";

    /// <summary>
    /// Null until InitWordList first runs; afterwards the loaded lines are reused by every later
    /// call.
    /// </summary>
    private static List<string> wordList = null;
    /// <summary>
    /// Set to the line count minus one and used as the upper bound of every random index below.
    /// </summary>
    private static int wordLength = 0;


	/// <summary>
	/// Every generator calls this first. Only the first call reads the file, and File.ReadAllLines
	/// throws if it is missing.
	/// </summary>
	public static void InitWordList()
	{
        if (wordList == null)
        {
            wordList = new List<string>(File.ReadAllLines(wordListTxt));
            wordLength = wordList.ToArray().Length - 1;
        }
    }

    /// <summary>
    /// Picks one random word and either title-cases or lower-cases it with the current thread's
    /// culture, e.g. 'river' becomes 'River' or stays 'river'.
    /// </summary>
    public static string GetOneWord(bool isToTitleCase)
    {
        InitWordList();
        int randomNum = UnityEngine.Random.Range(0, wordLength);
        string workTitle = null;
        if (isToTitleCase)
        {
            workTitle =
                    System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(wordList[randomNum]);
        }
        else
        {
            workTitle =
                 System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToLower(wordList[randomNum]);
        }
        return workTitle.ToString();
    }

    public static string GetRandomWordName(int num = -1)
    {
        InitWordList();
        // With a negative count, Unity's integer Random.Range(2, 5) picks 2, 3 or 4 words; an
        // explicit 0 gives an empty string.
        int randomTotalNum = num < 0 ? UnityEngine.Random.Range(2, 5) : num;
        string workTitle = "";
        var newStringBuilder = new StringBuilder();
        for (int i = 0; i < randomTotalNum; ++i)
        {
            int randomNum = UnityEngine.Random.Range(0, wordLength);
            workTitle =
                    System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(wordList[randomNum]);
            newStringBuilder.Append(workTitle);
            // Stops once the name exceeds 30 characters, so the result can pass 30 by up to one
            // word, e.g. three 12-letter words give 36 characters.
            if (newStringBuilder.Length > 30)
            {
                return newStringBuilder.ToString();
            }
        }
        return newStringBuilder.ToString();
    }
    //生成类名 类名 = 首字母大写+无标点符号 例如 AgvgfgdHtry
    public static string GetClassName(int num = -1)
    {
        return GetRandomWordName(num);
    }
    //生成函数名
    public static string GetMethodName(int num = -1)
    {
        return GetRandomWordName(num);
    }
    //生成变量名 变量名 = 小写+首字母大写+无标点符号 例如 agvgfgdHtry
    public static string GetVarName(int num = -1)
    {
        InitWordList();
        int randomTotalNum = num < 0 ? UnityEngine.Random.Range(2, 5) : num;
        string workTitle = null;

        var newStringBuilder = new StringBuilder();
        workTitle = GetOneWord(false);

        newStringBuilder.Append(workTitle);

        int ranNum = 0;
        for (int i = 0; i < randomTotalNum; ++i)
        {

            ranNum = UnityEngine.Random.Range(0, wordLength);
            workTitle =
                    System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(wordList[ranNum]);
            newStringBuilder.Append(workTitle);
            if (newStringBuilder.Length > 30)
            {

                return newStringBuilder.ToString();
            }
        }

        return newStringBuilder.ToString();
    }


    /// <summary>
    /// Folder names use the same title-cased word chain as class and method names.
    /// </summary>
    public static string GetFileFoldName(int num = -1)
    {
        return GetRandomWordName(num);
    }
    #endregion

    #region APP_BREAK_UPK


    public static bool CheckIsHaveAppFilesBreak(string appFileBreakName)
    {
        if (string.IsNullOrEmpty(appFileBreakName)) return false;
        return GetAppBreakFiles(appFileBreakName) != null;
    }
    public static string[] GetAppBreakFiles(string appFileBreakName)
    {
        TextAsset T = null;
        // Line endings are normalised to '\n' and doubled breaks collapsed before splitting.
        // Collapsing works on pairs, so three breaks in a row still leave an empty entry.
        return (T != null) ? T.text.Replace("\r\n", "\n").Replace("\n\n", "\n").Split('\n') : null;
    }
    public static List<string> GetAppBreakFilesList(string appFileBreakName)
    {
        List<string> strList = new List<string>();
        string[] fileArray = GetAppBreakFiles(appFileBreakName);
        if (fileArray != null)
        {
            // Drops the empty entries left by the split, e.g. 'a\r\n\r\nb\n' splits to
            // ['a','b',''] and becomes ['a','b'].
            for (int i = 0; i < fileArray.Length; i = i + 1)
            {
                if (!string.IsNullOrEmpty(fileArray[i]))
                {
                    strList.Add(fileArray[i]);
                }
            }
        }
        return strList;
    }
    #endregion


    #region APP_ASYNC_LOAD

    public static bool CheckIsHaveAppFilesAsync(string appFileAsyncName)
    {
        if (string.IsNullOrEmpty(appFileAsyncName)) return false;
        return GetAppBreakFiles(appFileAsyncName) != null;
    }

    public static string[] GetAppAsyncFiles(string appFileAsyncName)
    {
        TextAsset T = null;
        return (T != null) ? T.text.Replace("\r\n", "\n").Replace("\n\n", "\n").Split('\n') : null;
    }
    public static List<string> GetAppAsyncFilesList(string appFileAsyncName)
    {
        List<string> strList = new List<string>();
        string[] fileArray = GetAppAsyncFiles(appFileAsyncName);
        if (fileArray != null)
        {
            // Same empty-entry filtering as GetAppBreakFilesList, applied to GetAppAsyncFiles.
            for (int i = 0; i < fileArray.Length; i = i + 1)
            {
                if (!string.IsNullOrEmpty(fileArray[i]))
                {
                    strList.Add(fileArray[i]);
                }
            }
        }
        return strList;
    }
    #endregion
}
