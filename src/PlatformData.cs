/*
 * Holds one distribution target's settings as a serializable class: identifiers, URLs, names,
 * asset paths and feature switches, nearly all plain fields with defaults. Only host has logic: a
 * server-given host wins on every read, and otherwise the first read pulls an override from the
 * SDK bridge and then from a cached hostURL.txt file, keeping the outcome in _host.
 */
using UnityEngine;

//放入必要的平台参数
[System.Serializable]
public class PlatformData
{
    public PlatformDataEnum id;
    /// <summary>
    /// SDKFactory switches on this value to pick the SDK helper, and SDKHelper.Awake may overwrite
    /// it afterwards with the id the SDK reports.
    /// </summary>
    public PlatformId platformId;
    public VersionType versionType;
    public string _host = "http://127.0.0.1";
    /// <summary>
    /// Private, so Unity does not serialize it; it is set on the first host read so the SDK and
    /// file lookups run at most once per instance.
    /// </summary>
    bool getHostFormFile = false;
    public string host
    {
        get
        {
            // A non-empty GameConfig.serverGivedHost wins on every read, even over a value
            // assigned through the setter.
            if (!string.IsNullOrEmpty(GameConfig.serverGivedHost))
            {
                return GameConfig.serverGivedHost;
            }

            if (getHostFormFile == false)
            {
                // The flag flips before the lookups, so if SDKHelper.instance is still null on the
                // first read, the SDK host is never consulted later.
                getHostFormFile = true;
                if (SDKHelper.instance != null)
                {
                    string sdkHost = SDKHelper.instance.sdkParent.GetHostUrl();
                    if (!sdkHost.Equals(""))
                    {
                        _host = sdkHost;
                    }
                }
                // The file is read after the SDK host, so when both exist the file wins: the SDK
                // gives A, the file holds B, and host returns B.
                string filePath = AssetConst.localCacheURI + "hostURL.txt";
                if (Core.FileTool.IsExistFile(filePath))
                {
                    _host = Core.FileTool.ReadAllText(filePath);
                }
            }

            
            return _host;
        }
        set
        {
            // The setter does not set getHostFormFile, so a value assigned before the first read
            // can still be overwritten by the SDK or file lookup.
            _host = value;
        }

    }
    public string webUrl;
    public string versionUrl;
    public string appConfigUrl;
    public string errorLogUrl = "http://127.0.0.1";
    public Language language = Language.CN;
    public int channelId;
    public string productName = "十二时辰";
    public string apkName = "belmeto";
    public string bundleIdentifier = "com.ixdevik.belmeto";
    public string webUrlSuffix = "";
    public bool useSdk = false;
    public bool preloadAppSplit = false;
    public bool useVoice = true;
    public bool useDB = false;
    public string appFileName = "appFiles";
    public string appFileBreakName = "";
    public string appFileAsyncName = "";
    public string iconPath = "Assets/App/icon.png";
    public string splashPath = "Assets/App/logo.jpg";
    public string xcodeSign = "default";
    public string resPackageCompressMode = "rar";
    public string loadBgName = "loadbg.jpg";
    public string loginBgName = "loginbg.jpg";
    public string appBgDirectoryName = "";
    public string pluginsPath = "Android_ixdevik";
    public string GVoiceUrl = "udp://cn.voice.gcloudcs.com:10001";
    public string gameUrl = ""; //发布进入游戏网页打开根目录
    public string appPreFileName = "appPreFiles";
    public string streamingAssetsFileName = "streamingAssetsFiles";
    public string resPackageFilesPath = "resPackageFilesPathDefault";
    public string upkCompressMode = "rar";
    public string appSpliteCompressMode = "rar";
    public string name = "";

    public static string urlOrIpKey = "";

}
