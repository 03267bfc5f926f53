/*
 * Desktop channel helper that reads its login data from the launch command line. The first
 * argument is Base64 text, decoded with the system default encoding and parsed as a JSON object
 * into sdkInfo. Start parses it and calls AutoLogin, and the token, user ID and meta lookups all
 * read from that object.
 */
using BELMETO.LitJson;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using static Solara;
using System.Security.Policy;
using System.Net.Http;
using UnityEngine.Playables;

internal class B360SDKPCHelper : PCSDKParent
{
    private bool _canLogin = true;
    public string CommandLine;
    public string[] CommandLineArgs;
    public JsonData sdkInfo;
    private int parentHwndInt;

    private void Start()
    {
        Logger.LogWarning("B360SDKPCHelper Start()");
        CommandLine = Environment.CommandLine;
        CommandLineArgs = Environment.GetCommandLineArgs();

        if (CommandLine == "" || CommandLineArgs.Length < 2)
        {
            Logger.LogWarning("启动命令行参数为空! 请检查测试环境");
            return;
        }
        Logger.LogWarning(CommandLine);

        // An argument that is not Base64 makes Convert.FromBase64String throw, leaving sdkInfo
        // null so later AutoLogin calls report failure.
        byte[] toByte = Convert.FromBase64String(CommandLineArgs[1]);
        var text = Encoding.Default.GetString(toByte);

        text = text.Trim();
        sdkInfo = JsonMapper.ToObject(text);



        AutoLogin();
    }
    public override int GetSubChannelId()
    {
        return 102;
    }


    public override void AutoLogin()
    {
        Debug.LogWarning("B360SDKPCHelper.AutoLogin()");
        if (sdkInfo != null)
        {
            SDKHelper.instance.LoginSuccess();
            return;
        }
        SDKHelper.instance.LoginFail();
    }

    public override int GetPlatformId()
    {
        return 38;
    }

    public override string GetMeta(string key)
    {
        // PrivacyDefault is answered with an empty string whatever sdkInfo holds.
        if (key == "PrivacyDefault")
            return "";
        else if (sdkInfo.ContainsKey(key))
            return sdkInfo[key].ToString();
        return "";
    }

    public override string GetSDKToken()
    {
        if(sdkInfo.ContainsKey("token"))
            return (string)sdkInfo["token"];
        return "";
    }
    public override string GetUserId()
    {
        if (sdkInfo.ContainsKey("uid"))
            return (string)sdkInfo["uid"];
        return "";
    }

    public override void Mmai(string mmaiData)
    {
        Debug.Log("B360SDKPCHelper  Mmai(string mmaiData) : " + mmaiData);
    }


    private void OnDestroy()
    {
    }
}
