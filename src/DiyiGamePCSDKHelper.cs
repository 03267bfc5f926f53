/*
 * Desktop channel helper that reads login data from the command line. The second argument goes
 * through Util.UnicodeDecode, then Base64 and the system default encoding, and is parsed as a JSON
 * object into sdkInfo. An optional third argument is parsed as an integer into parentHwndInt.
 * Start then calls AutoLogin, which succeeds only when sdkInfo holds a non-empty token.
 */
using UnityEngine.Networking;
using UnityEngine;
using BELMETO.LitJson;
using static Solara;
using UnityEngine.SocialPlatforms;
using System;
using System.Text;

internal class DiyiGamePCSDKHelper : PCSDKParent
{
    public string CommandLine;
    public string[] CommandLineArgs;
    public JsonData sdkInfo;
    private int parentHwndInt;
    private bool waitForLogin;

    private void Start()
    {
        Logger.LogWarning("ChiYuKrGamePCSDKHelper Start()");
        CommandLine = Environment.CommandLine;
        CommandLineArgs = Environment.GetCommandLineArgs();

        if (CommandLine == "" || CommandLineArgs.Length < 2)
        {
            Logger.LogWarning("启动命令行参数为空! 请检查测试环境");
            return;
        }

        Logger.LogWarning(CommandLine);

        byte[] tmp1 = Convert.FromBase64String(Util.UnicodeDecode(CommandLineArgs[1]));

        var text = Encoding.Default.GetString(tmp1);
        text = text.Trim();
        sdkInfo = JsonMapper.ToObject(text);

        int count = 2;
        if (CommandLineArgs.Length >= count + 1)
        {
            // int.Parse throws on a non-numeric third argument, and Start then ends before
            // AutoLogin.
            parentHwndInt = int.Parse(CommandLineArgs[2]);
        }

        sdkInfo = JsonMapper.ToObject(text);
        AutoLogin();
    }

    public override void Mmai(string mmaiData)
    {
    }
    
    public override void AutoLogin()
    {
        Debug.LogWarning("ChiYuKrGamePCSDKHelper.AutoLogin()");
        // GetSDKToken reads the token key directly, so that key must exist in sdkInfo.
        if (sdkInfo != null && GetSDKToken()!="")
        {
            SDKHelper.instance.LoginSuccess();
            return;
        }
        SDKHelper.instance.LoginFail();
    }
    

    public override int GetPlatformId()
    {
        return 57;
    }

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

    public override string GetSDKToken()
    {
        return sdkInfo["token"].ToString();
    }
    public override string GetUserId()
    {
        return sdkInfo["uid"].ToString();
    }
    public override int GetSubChannelId()
    {
        return 117;
    }
}
