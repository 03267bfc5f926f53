/*
 * Logs a PC client in from launch data. Start decodes the second command-line argument into a JSON
 * object, and when that object has a non-empty uid it starts a coroutine that posts the fields to
 * a login server and holds login until the reply arrives. AutoLogin and the coroutine meet through
 * two flags: an early AutoLogin only sets waitForLogin, and the coroutine calls it again once the
 * server accepts. The query overrides read fields of the same JSON, so they depend on Start having
 * filled it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using BELMETO.LitJson;
using UnityEngine.Networking;
using System.Text;

class YYGamePCSDKHelper : PCSDKParent
{
    public string CommandLine;
    public string[] CommandLineArgs;
    public JsonData sdkInfo;
    /// <summary>
    /// Starts true so that a launch with an empty uid logs in at once, and Start sets it false
    /// while the login request is in flight.
    /// </summary>
    private bool _canLogin = true;
    int parentHwndInt;
    void Start()
    {
        Logger.LogWarning("YYGamePCSDKHelper Start()");
        CommandLine = Environment.CommandLine;
        CommandLineArgs = Environment.GetCommandLineArgs();
        if (CommandLine == "" || CommandLineArgs.Length < 2)
        {
            Logger.LogWarning("启动命令行参数为空! 请检查测试环境");
            return;
        }
        Logger.LogWarning("CommandLineArgs: " + CommandLineArgs.Length);
        byte[] tempBase64 = Convert.FromBase64String(Util.UnicodeDecode(CommandLineArgs[1]));          //先base64解密, 还原 AES加密后的 byte
        string result = Encoding.Default.GetString(tempBase64);                   //利用UTF-8对字符进行编码, 获取加密前的原始字符(json)
        result = result.Trim();
        sdkInfo = JsonMapper.ToObject(result);
        if (CommandLineArgs.Length >= 3)
        {        //PC SDK 需要追加 parentHWND参数
            // The third argument must be a decimal integer, because int.Parse throws otherwise and
            // the rest of Start does not run.
            parentHwndInt = int.Parse(CommandLineArgs[2]);
        }

        sdkInfo = JsonMapper.ToObject(result);
        // An empty uid skips the server round trip and leaves _canLogin true.
        if (sdkInfo["uid"].ToString() != "")
        {
            StartCoroutine(SendHttps());
            _canLogin = false;
        }
        return;
    }
    /// <summary>
    /// Set by AutoLogin when it runs before the server reply, and the coroutine checks it to finish
    /// that login.
    /// </summary>
    private bool waitForLogin;
    IEnumerator SendHttps()
    {
        // Each query value comes from the launch JSON, and a missing key is sent empty, so uid 42
        // with no fm gives "account=42…&fm=&…". The host falls back to a fixed address when
        // GameConfig.serverGivedHost is empty.
        string url = (string.IsNullOrEmpty(GameConfig.serverGivedHost) ? "http://login.example/" : GameConfig.serverGivedHost) + "user/YYLogin?account=" + ((sdkInfo.ContainsKey("uid")) ? sdkInfo["uid"].ToString() : "") + "&backurl=" + ((sdkInfo.ContainsKey("backurl")) ? sdkInfo["backurl"].ToString() : "") + "&dwservId=" + ((sdkInfo.ContainsKey("dwservId")) ? sdkInfo["dwservId"].ToString() : "") + "&fm=" + ((sdkInfo.ContainsKey("fm")) ? sdkInfo["fm"].ToString() : "") + "&game=" + ((sdkInfo.ContainsKey("game")) ? sdkInfo["game"].ToString() : "") + "&server=" + ((sdkInfo.ContainsKey("server")) ? sdkInfo["server"].ToString() : "") + "&time=" + ((sdkInfo.ContainsKey("time")) ? sdkInfo["time"].ToString() : "") + "&tocken=" + ((sdkInfo.ContainsKey("tocken")) ? sdkInfo["tocken"].ToString() : "") + "&token=" + ((sdkInfo.ContainsKey("token")) ? sdkInfo["token"].ToString() : "") + "&sign=" + ((sdkInfo.ContainsKey("sign")) ? sdkInfo["sign"].ToString().Trim() : "") + "&uid=" + ((sdkInfo.ContainsKey("uid")) ? sdkInfo["uid"].ToString() : "");
        if (sdkInfo.ContainsKey("client"))
        {
            url += "&client=" + sdkInfo["client"].ToString();
        }
        if (sdkInfo.ContainsKey("loaditems"))
        {
            url += "&loaditems=" + sdkInfo["loaditems"].ToString();
        }

        // A non-empty url field replaces the whole built address, query included.
        if ((sdkInfo.ContainsKey("url")) && sdkInfo["url"].ToString() != "")
        {
            url = sdkInfo["url"].ToString().Trim();
        }
        // Only the part before '?' is logged, which keeps token and sign out of the log.
        Logger.LogWarning(" 请求   " + url.Split('?')[0]);
        UnityWebRequest request = UnityWebRequest.Post(url, "POST");
        yield return request.SendWebRequest();

        // On a network error _canLogin stays false and the login fails.
        if (request.isNetworkError || request.isHttpError)
        {
            Debug.LogError(request.error);
            SDKHelper.instance.LoginFail();
        }
        else
        {
            JsonData json = JsonMapper.ToObject(request.downloadHandler.text);
            // The raw reply is stored under loginInfo, where GetMeta's default case can return it,
            // and a token in the reply replaces the launch token.
            this.sdkInfo["loginInfo"] = request.downloadHandler.text;
            if (json.ContainsKey("token"))
            {
                sdkInfo["token"] = json["token"];
            }
            if (json.ContainsKey("status"))
            {
                // Any status other than "200" keeps login blocked and fails it. A missing status
                // counts as success.
                if (json["status"].ToString() != "200")
                {
                    Debug.LogError(json["message"].ToString());
                    SDKHelper.instance.LoginFail();
                }
                else
                {
                    _canLogin = true;
                }
            }
            else
            {
                _canLogin = true;
            }
            // Finishes a deferred AutoLogin, which succeeds now if the status was 200 or missing.
            if (waitForLogin)
            {
                AutoLogin();
            }
        }
    }

    public override void Mmai(string mmaiData)
    {
        try
        {
            JsonData jd = JsonMapper.ToObject(mmaiData);
            // Success is reported only when mmaiData parses as JSON, and a parse error is just
            // logged.
            SDKHelper.instance.LoginSuccess();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex.Message);
        }
    }
    public override int GetSubChannelId()
    {
        return 105;
    }
    public override void AutoLogin()
    {
        Debug.LogWarning("YYGamePCSDKHelper.AutoLogin()");
        // Null launch data means Start returned early, so the login fails at once; otherwise the
        // login succeeds now or waits for the request to finish.
        if (sdkInfo != null)
        {
            if (_canLogin)
            {

                SDKHelper.instance.LoginSuccess();
            }
            else
            {
                waitForLogin = true;
            }
        }
        else
        {
            SDKHelper.instance.LoginFail();
        }

    }

    public override int GetPlatformId()
    {
        return (int)PlatformId.yy_game_pc;
    }

    public override string GetMeta(string key)
    {
        string result = "";
        switch (key)
        {
            case "PrivacyDefault":
                result = "yes";
                break;
            case "PrivacyURL":
                result = "http://res.example/def_20230515/privacy/privacy.txt";
                break;
            case "is_adult":
                result = sdkInfo.ContainsKey("fm") ? sdkInfo["fm"].ToString() : "";
                break;
            default:
                // Any other key is looked up directly in the launch JSON, and a missing key yields
                // an empty string.
                if (sdkInfo.ContainsKey(key))
                {
                    result = sdkInfo[key].ToString();
                }
                break;
        }
        return result;
    }
    public override string GetSdkExtension()
    {
        if (sdkInfo.ContainsKey("dwservId"))
        {
            return sdkInfo["dwservId"].ToString();
        }
        else
        {
            return "";
        }
    }

    public override void SubmitExtraData(string data, int type)
    {
        JsonData jd;
        jd = new JsonData(data);
    }

    public override string GetUserId()
    {
        return sdkInfo["uid"].ToString();
    }

    void OnDestroy()
    {
    }
}
