using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using UnityEngine.Networking;
using UnityEngine;
using BELMETO.LitJson;
using static Solara;
using UnityEngine.SocialPlatforms;
using System;

internal class ChiYuChiYuKrGamePCSDKHelper : PCSDKParent
{
    private bool _canLogin = true;
    public string CommandLine;
    public string[] CommandLineArgs;
    public JsonData sdkInfo;
    private int parentHwndInt;
    private bool waitForLogin;

    private const int gid = 1116;
    private const string loginKey = "<LOGIN_KEY>";
    private const string boxExe = "C:\\Apesgame\\Box\\WebMiniClient.exe";
    private const string payKey = "<PAY_KEY>";


    private void Start()
    {
        Logger.LogWarning("ChiYuKrGamePCSDKHelper Start()");
        CommandLine = Environment.CommandLine;
        CommandLineArgs = Environment.GetCommandLineArgs();

        if (CommandLine == "")
        {
            UnityEngine.Debug.LogError("启动命令行参数为空! 请检查测试环境");
            return;
        }

        // The token is stored even when empty, so sdkInfo has a token key once Start passes this
        // point.
        sdkInfo = new JsonData();
        //[packName] [token]
        if (CommandLineArgs.Length >= 2)
        {
            sdkInfo["token"] = CommandLineArgs[1].Trim();
        }
        else
        {
            sdkInfo["token"] = "";
        }
        // With no token no request is made, and _canLogin stays true.
        if (sdkInfo["token"].ToString() != "")
        {
            StartCoroutine(SendHttps());
            _canLogin = false;
        }
    }
    private IEnumerator SendHttps()
    {
        // DateTimeOffset accounts for the local offset, so t is the Unix time in seconds.
        var t = new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds();
        string time = t.ToString();
        string token = sdkInfo.ContainsKey("token") ? sdkInfo["token"].ToString() : "";
        string v = "1.01";
        // Util.md5 is applied to gid, token, version, time and loginKey joined without separators,
        // for example "1116" + token + "1.01" + "1700000000" + loginKey. The same gid, time, token
        // and version also go in the query.
        string sign = Util.md5(gid.ToString() + token + v + time + loginKey);
        // An empty GameConfig.serverGivedHost falls back to the built-in host, and the path and
        // query are appended to whichever host is chosen.
        string url = (string.IsNullOrEmpty(GameConfig.serverGivedHost) ? "https://www.apesgame.com/" : GameConfig.serverGivedHost) + "outapi/game_get_login?gid="+gid.ToString()+"&time="+time+"&sign="+ sign + "&token="+token+"&v="+v;

        UnityWebRequest request = UnityWebRequest.Post(url, "POST");

        yield return request.SendWebRequest();
        // Network and HTTP errors end the login with LoginFail without calling AutoLogin.
        if (request.isNetworkError || request.isHttpError)
        {
            UnityEngine.Debug.LogError(request.error);
            SDKHelper.instance.LoginFail();
            yield break;
        }
        else
        {
            var resultData = JsonMapper.ToObject(request.downloadHandler.text);
            // The reply's data field holds JSON text that is parsed a second time. Its cod and msg
            // fields decide the outcome.
            JsonData json = JsonMapper.ToObject(resultData["data"].ToString());
            var cod = json["cod"].ToString();
            // On cod 1, token, uid and server_id are copied when present. The token is stored as
            // m_token, which GetSDKToken reads.
            if (cod == "1")
            {
                JsonData data = json["data"];
                if (data.ContainsKey("token"))
                    sdkInfo["m_token"] = data["token"];
                if (data.ContainsKey("uid"))
                    sdkInfo["uid"] = data["uid"];
                if (data.ContainsKey("server_id"))
                    sdkInfo["server_id"] = data["server_id"];
                waitForLogin = true;
                _canLogin = true;
            }
            else
            {
                _canLogin = false;
                UnityEngine.Debug.LogError(json["msg"].ToString());
                SDKHelper.instance.LoginFail();
            }
            // Called after both outcomes. On success _canLogin is true and LoginSuccess follows;
            // on failure _canLogin is false, so AutoLogin does nothing more.
            AutoLogin();
        }
    }

    /// <summary>
    /// Any parse or lookup error here is caught and logged as a warning, and no client is launched.
    /// </summary>
    public override void Mmai(string mmaiData)
    {
        try
        {
            var  uid = sdkInfo.ContainsKey("uid") ? sdkInfo["uid"].ToString() : "";
            JsonData sdkCData = JsonMapper.ToObject(mmaiData);

            var _price = sdkCData["price"].ToString();
            var _roleId = sdkCData["roleId"].ToString();
            // serverId and price must be integer text; "6.00" makes int.Parse throw, and no
            // payment starts.
            var _serverId = int.Parse(sdkCData["serverId"].ToString());
            var _itemId = sdkCData["itemId"].ToString();
            var _itemName = sdkCData["itemName"].ToString().Replace("\"", "");
            var _roleName =  sdkCData["roleName"].ToString().Replace("\"", "");

            
            int price = int.Parse(_price);//rmb
            int mutil = 1; //倍数
            long t = (long)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // The sign is Util.md5 over uid, serverId, price, itemId, roleId, t and loginKey,
            // joined without separators in that order.
            var sign = Util.md5(uid + _serverId + (int)price + _itemId + _roleId + t.ToString() + loginKey);


            var parameter = "zpay://uid="+uid;
            parameter += "&gid="+ gid.ToString();
            parameter += "&sid=" + _serverId.ToString();
            parameter += "&pid=" + _itemId;
            parameter += "&pname=" + _itemName;
            parameter += "&rid=" + _roleId;
            parameter += "&rname=" + _roleName;
            parameter += "&money=" + price.ToString();
            parameter += "&mutil=" + mutil;
            parameter += "&time=" + DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            parameter += "&sign=" + sign;

            StartProcessWithShellExecute(boxExe, parameter);
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex.Message);
        }
    }
    /// <summary>
    /// Declared async without an await, so it runs synchronously and returns an already completed
    /// Task. Launch errors are written to the console and not rethrown.
    /// </summary>
    static async Task  StartProcessWithShellExecute(string exePath, string arguments)
    {
        try
        {
            // 设置ProcessStartInfo的属性
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = exePath,
                Arguments = arguments,
                UseShellExecute = true,
                CreateNoWindow = true,
            };

            // 使用ProcessStartInfo来启动进程
            Process.Start(startInfo);
        }
        catch (Exception ex)
        {
            Console.WriteLine("An error occurred: " + ex.Message);
        }
    }
    /// <summary>
    /// There are three outcomes. A null sdkInfo, which means Start returned early, gives LoginFail.
    /// A true _canLogin gives LoginSuccess. A false _canLogin does nothing, either while the
    /// request is pending or after it failed.
    /// </summary>
    public override void AutoLogin()
    {
        UnityEngine.Debug.LogWarning("ChiYuKrGamePCSDKHelper.AutoLogin()");
        if (sdkInfo != null)
        {
            if (this._canLogin)
            {
                SDKHelper.instance.LoginSuccess();
                return;
            }
        }
        else
        {
            SDKHelper.instance.LoginFail();
        }
    }


    public override int GetPlatformId()
    {
        return 70;
    }

    /// <summary>
    /// Cases that return early and cases that break both return ret. is_adult is read from the fm
    /// field, and unlisted keys fall back to sdkInfo or to empty.
    /// </summary>
    public override string GetMeta(string key)
    {
        string ret = "";
        switch (key)
        {
            case "PrivacyDefault":
                ret = "yes";
                break;
            case "PrivacyURL":
                ret = "http://res.gamestudio.example/def_20230515/privacy/privacy.txt";
                break;
            case "is_adult":
                ret = sdkInfo.ContainsKey("fm") ? sdkInfo["fm"].ToString() : "";
                return ret;
            case "gid":
                ret = gid.ToString();
                return ret;
            case "loginKey":
                ret = loginKey;
                return ret;
            case "exe":
                ret = boxExe;
                return ret;
            default:
                if (sdkInfo.ContainsKey(key))
                    ret = sdkInfo[key].ToString();
                break;
        }
        
        return ret;
    }

    public override void SubmitExtraData(string data, int type)
    {
    }

    /// <summary>
    /// Reads m_token, which exists only after a successful SendHttps reply; the indexer needs the
    /// key to be present.
    /// </summary>
    public override string GetSDKToken()
    {
        return sdkInfo["m_token"].ToString();
    }
    public override string GetUserId()
    {
        return sdkInfo["uid"].ToString();
    }

    public override int GetSubChannelId()
    {
        return 100;
    }
    /// <summary>
    /// Only the StartProcessWithShellExecute method name has an effect. arg2 becomes the client's
    /// arguments, and arg1 is not read.
    /// </summary>
    public override void common_fun_void(string method_name, string arg1, string arg2)
    {
        if (method_name == "StartProcessWithShellExecute")
        {
            StartProcessWithShellExecute(boxExe, arg2);
        }
    }
}
