/*
 * Collects device details from a platform-specific log backend and posts analytics events as form
 * data to the server's log endpoint. Awake picks BaseLog, AndroidLog or IOSLog by platform, then
 * reads the channel id and a device-info JSON string from it to fill the public fields and the
 * request signature. Setters such as SetAppVer and SetPlatformTag fill further fields. Each event
 * helper builds a small dictionary and calls SendLogToServer, which adds the fixed device fields
 * and starts a coroutine that sends the request and disposes it. GameConfig.instance must exist
 * before Awake, and SDKHelper.instance must exist before any send.
 */
using UnityEngine;
using UnityEngine.Networking;
using BELMETO.LitJson;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;

public class LogHelp : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances destroy their own component.
    /// </summary>
    static LogHelp _instance;
    public static LogHelp instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// The default 99999 is overwritten in Awake, first from platform data and then by the log
    /// backend's own channel id.
    /// </summary>
    public int channel_id = 99999;

    [HideInInspector] public string device_model = "";//设备名
    [HideInInspector] public string os_ver = "";//操作系统版本
    [HideInInspector] public string mac_addr = "";//mac地址
    [HideInInspector] public string udid = "";//设备唯一标识
    [HideInInspector] public string sdk_udid = "";//渠道ID
    [HideInInspector] public string app_ver = "";//客户端版本号
    [HideInInspector] public string network = "";//网络状态
    [HideInInspector] public string os_name = "";//操作系统
    [HideInInspector] public string app_channel = "";//渠道标识
    [HideInInspector] public string platform_tag = "";//三方的渠道清单
    /// <summary>
    /// Lowercase md5 of udid plus clientSecret, or of clientSecret alone when no device info was
    /// returned.
    /// </summary>
    [HideInInspector] public string logSign = "";//md5(设备唯一标识 + clientSecret)
    [HideInInspector] public string app_ver_time = "";//更新时间戳

    BaseLog logIns;
    void Awake()
    {
        channel_id = GameConfig.instance.platformData.channelId;
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(this);
        }
        // The editor check comes first, so the editor always uses BaseLog and reports "windows"
        // whatever the build target.
        if (Application.isEditor)   //在unity编辑器
        {
            logIns = new BaseLog();
            os_name = "windows";
        }
        else if (Application.platform == RuntimePlatform.WebGLPlayer)//WEBGL
        {
            logIns = new BaseLog();
            os_name = "webgl";
        }
        else if (Application.isMobilePlatform)
        {
            if (Application.platform == RuntimePlatform.Android)        //android
            {
                logIns = new AndroidLog();
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)   //ios
            {
                logIns = new IOSLog();
            }
        }
        else
        {
            logIns = new BaseLog();
            os_name = "windows";
        }
        channel_id = logIns.GetChannelId();
        content = logIns.GetDeviceInfo();
        if (!string.IsNullOrEmpty(content))
        {
            //返回值{ "udid": "223443224", "device_model": "jdfjsd", "os_ver": "343", "group_id": "1",  "mac_addr": "dfasfsdad", "os_name": "android" }
            JsonData jsData = JsonMapper.ToObject(content);
            udid = jsData["udid"].ToString();
            device_model = jsData["device_model"].ToString();
            os_ver = jsData["os_ver"].ToString();
            // int.Parse throws if group_id is not a plain integer string.
            group_id = int.Parse(jsData["group_id"].ToString());
            mac_addr = jsData["mac_addr"].ToString();
            os_name = jsData["os_name"].ToString();
            this.logSign = (Util.md5(this.udid + GameConfig.clientSecret)).ToLowerEx();
        }
        else
        {
            // Without device info only the secret is signed; SendLogToServer asks the backend
            // again on each send until info arrives.
            this.logSign = (Util.md5(GameConfig.clientSecret)).ToLowerEx();
        }
        Debug.Log(content);

    }

    public void SetPlatformTag(string platformTag)
    {
        this.platform_tag = platformTag;
    }

    /// <summary>
    /// In the editor the version is always cleared; elsewhere a null argument keeps the previous
    /// value.
    /// </summary>
    public void SetAppVer(string ver)
    {
        if (Application.isEditor)
        {
            app_ver = "";
            return;
        }
        if (ver != null)
        {
            app_ver = ver;
        }
    }

    /// <summary>
    /// Unlike SetAppVer, a null value is stored as is outside the editor.
    /// </summary>
    public void SetAppVersionTime(string t)
    {
        if (Application.isEditor)
        {
            app_ver_time = "";
            return;
        }
        app_ver_time = t;
    }

    public string GetNetworkState()
    { 
        return logIns.GetNetWorkState();

    }

    /// <summary>
    /// Raw JSON from the backend, which may still be null or empty if no send has fetched it yet.
    /// </summary>
    public string GetDeviceInfo()
    {
        return content;
    }

    public void RestartApp(int time)
    {
        logIns.ReStartApp(time);
    }

    public string GetMacAddress()
    {
        return logIns.GetMacAddress();
    }


    public void UpdateVersionHttpRequest(long reachUpdateTimeStamp, int updateStatus, int useTime)
    {
        // Integer division by 1000 drops the last three digits, e.g. 1700000000123 becomes
        // 1700000000.
        long updateTimeStamp = Util.GetTime() / 1000;
        Dictionary<string, string> item = new Dictionary<string, string>()
        {
            { "reach_update_time", reachUpdateTimeStamp.ToString()},
            { "update_status", updateStatus.ToString()},
            { "use_time", useTime.ToString()},
            { "update_time", updateTimeStamp.ToString()},
        };
        // The four entries become param1 to param4 in the dictionary's enumeration order.
        SendLogToServer("updata", item);
    }

    public void ActiveGameHttpRequest()
    {
        SendLogToServer("activation", new Dictionary<string, string>());
    }

    public void DecodeGameFinishHttpRequest()
    {
        SendLogToServer("decodeFinish", new Dictionary<string, string>());
    }

    /// <summary>
    /// The step is appended to the type, e.g. step 3 sends "decode3".
    /// </summary>
    public void DecodeGameFinishHttp(int step)
    {
        SendLogToServer("decode" + step.ToString(), new Dictionary<string, string>());
    }
    public void DecodeGameStartHttp()
    {
        SendLogToServer("decodeStart", new Dictionary<string, string>());
    }


    public void SendLogToServer(string type, Dictionary<string, string> data)
    {
        Debug.Log("SendLogToServer " + type + "   GameConfig.instance.platformData.host " + GameConfig.instance.platformData.host + SDKHelper.instance.agreePrivary.ToString());
        // Device info is fetched again only while it is still empty; an empty result here leaves
        // the earlier signature in place.
        if (string.IsNullOrEmpty(content))
        {
            content = logIns.GetDeviceInfo();
            if (!string.IsNullOrEmpty(content))
            {
                //返回值{ "udid": "223443224", "device_model": "jdfjsd", "os_ver": "343", "group_id": "1",  "mac_addr": "dfasfsdad", "os_name": "android" }
                JsonData jsData = JsonMapper.ToObject(content);
                udid = jsData["udid"].ToString();
                device_model = jsData["device_model"].ToString();
                os_ver = jsData["os_ver"].ToString();
                group_id = int.Parse(jsData["group_id"].ToString());
                mac_addr = jsData["mac_addr"].ToString();
                os_name = jsData["os_name"].ToString();
                this.logSign = (Util.md5(this.udid + GameConfig.clientSecret)).ToLowerEx();
            }
        }

        // No separator is added, so host must carry its own trailing slash.
        string LogUrl = GameConfig.instance.platformData.host + "log/log";
        WWWForm form = new WWWForm();
        form.AddField("type", type);
        form.AddField("sign", this.logSign);
        string http = GetNetworkState();
        form.AddField("network", http);
        // This sends GameConfig's platform id, not the platform_tag field set by SetPlatformTag.
        form.AddField("platform_tag", GameConfig.instance.strPlatformId);
        form.AddField("device_model", device_model);
        form.AddField("os_name", os_name);
        form.AddField("os_ver", os_ver);
        form.AddField("mac_addr", mac_addr);
        form.AddField("udid", udid);
        form.AddField("app_ver", app_ver);
        form.AddField("group_id", group_id);
        form.AddField("channel_id", channel_id);
        form.AddField("buildTime", GameConfig.installBuildTime);//构建时间
        // A supplied sdk_udid is kept in the field, so later sends that omit it reuse the last
        // value.
        if (data.ContainsKey("sdk_udid"))
        {
            sdk_udid = data["sdk_udid"];
        }
        form.AddField("sdk_udid", sdk_udid);
        // sdk_udid is skipped without advancing count, so with sdk_udid plus five other entries
        // the first four others become param1 to param4 and the fifth is dropped once count
        // reaches 5.
        int maxCount = 4;//最大可以存储4个参数
        int count = 1;
        foreach (var i in data)
        {
            if (count > maxCount)
            {
                break;
            }
            if (i.Key != "sdk_udid")
            {
                form.AddField("param" + count, i.Value);
                count++;
            }
        }
        // Only the latest request is kept in _www. A previous one is left to its coroutine, which
        // disposes it once it has been answered.
        _www = UnityWebRequest.Post(LogUrl, form);


        // Only starting the coroutine is guarded here; request failures are logged inside the
        // coroutine.
        try
        {
            StartCoroutine(LogLoging(_www));
        }
        catch (Exception e)
        {
            Logger.LogError("SendLogToServer is Error : " + e.Message);
        }
    }

    /// <summary>
    /// Attaches the certificate check from Util before sending, then logs the response body or the
    /// error, and disposes the request in both cases.
    /// </summary>
    IEnumerator LogLoging(UnityWebRequest www)
    {
        Util.AddCertificatesSignedWithASpecificPublicKey(www);
        yield return www.SendWebRequest();

        if (www.result == UnityWebRequest.Result.Success)
        {
            Debug.Log("POST Success | " + www.downloadHandler.text);
            www.Dispose();
        }
        else
        {
            Debug.Log("POST Error | " + www.error);
            www.Dispose();
        }
    }
    /// <summary>
    /// Stays 0 until device info has been parsed.
    /// </summary>
    [HideInInspector] public int group_id;
    /// <summary>
    /// Set in Awake and refilled in SendLogToServer while empty.
    /// </summary>
    [HideInInspector] public string content;
    UnityWebRequest _www;
}
