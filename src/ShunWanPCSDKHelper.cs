using UnityEngine;
using System;
using BELMETO.LitJson;
using System.Text;

public class ShunWanPCSDKHelper : PCSDKParent
{
    public string CommandLine;
    public string[] CommandLineArgs;
    public string sdkToken;

    void Start()
    {
        CommandLine = Environment.CommandLine;
        CommandLineArgs = Environment.GetCommandLineArgs();
        // Index 0 is the executable path, so fewer than two arguments means there is no token, and
        // sdkToken then stays null.
        if (CommandLine == "" || CommandLineArgs.Length < 2)
        {
            Logger.LogWarning("启动命令行参数为空! 请检查测试环境");
            return;
        }

        byte[] tempBase64 = Convert.FromBase64String(Util.UnicodeDecode(CommandLineArgs[1]));          //先base64解密, 还原 AES加密后的 byte

        // The decoded bytes become text through the platform default encoding, and that text is
        // kept as the token.
        sdkToken = Encoding.Default.GetString(tempBase64);
        return;
    }
    public override void Mmai(string mmaiData)
    {
        try
        {
            JsonData jd = JsonMapper.ToObject(mmaiData);
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex.Message);
        }
    }
    public override int GetSubChannelId()
    {
        return 104;
    }

    public override void AutoLogin()
    {
        Debug.LogWarning("SDKParent.AutoLogin()");
        // A null token means Start returned early or has not run yet, so the login fails.
        if (sdkToken != null)
        {
            SDKHelper.instance.LoginSuccess();
        }
        else
        {
            SDKHelper.instance.LoginFail();
        }
    }

    public override int GetPlatformId()
    {
        return (int)PlatformId.shunwan;
    }

    public override string GetMeta(string key)
    {
        // Any key other than the two listed returns an empty string.
        string result = "";
        switch (key)
        {
            case "PrivacyDefault":
                result = "yes";
                break;
            case "PrivacyURL":
                result = "http://res.example/def_20230515/privacy/privacy.txt";
                break;
        }
        return result;
    }


    public override void SubmitExtraData(string data, int type)
    {
        JsonData jd;
        jd = new JsonData(data);
    }

    public override string GetSDKToken()
    {
        return sdkToken;
    }

    /// <summary>
    /// 字符串 转 Unicode码 //双字节字符集
    /// </summary>
    /// <param name="text">要转换的文本</param>
    /// <returns></returns>
    protected string GetUnicode(string text)
    {
        string result = "";
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] > 32 && text[i] < 127)
            {
                result += text[i].ToString();
            }
            else
            {
                result += string.Format("\\u{0:x4}", (int)text[i]);
            }
        }
        return result;
    }
}
