using BELMETO.LitJson;
using UnityEngine;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine.Networking;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System;
using System.Collections.Generic;

public class A360PCSDKHelper : PCSDKParent {

    public Dictionary<string, string> param = new Dictionary<string, string>();


    [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_Init_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool GameEngine_Init_f_32(string chGkey, int gType, IntPtr hWndGameHwnd);
    [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_GetInterface_f", CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr GameEngine_GetInterface_f_32();
    [DllImport("360GameEngine.dll", EntryPoint = "BShowIapPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowIapPayWnd_f_32(IntPtr ge, string chUserID, string chSkey, string chAmount);
    [DllImport("360GameEngine.dll", EntryPoint = "BShowMiniPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowMiniPayWnd_f_32(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey);
    [DllImport("360GameEngine.dll", EntryPoint = "BSetPayWndSize_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BSetPayWndSize_f_32(IntPtr ge, int w, int h);
    [DllImport("360GameEngine.dll", EntryPoint = "IGetGameParam_f", CallingConvention = CallingConvention.StdCall)]
    public static extern int IGetGameParam_f_32(IntPtr ge, StringBuilder chParam, int iSize);
    //64位库
    [DllImport("360GameEngine64.dll", EntryPoint = "GameEngine_Init_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool GameEngine_Init_f_64(string chGkey, int gType, IntPtr hWndGameHwnd);
    [DllImport("360GameEngine64.dll", EntryPoint = "GameEngine_GetInterface_f", CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr GameEngine_GetInterface_f_64();
    [DllImport("360GameEngine64.dll", EntryPoint = "BShowIapPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowIapPayWnd_f_64(IntPtr ge, string chUserID, string chSkey, string chAmount);
    [DllImport("360GameEngine64.dll", EntryPoint = "BShowMiniPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowMiniPayWnd_f_64(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey);
    [DllImport("360GameEngine64.dll", EntryPoint = "BSetPayWndSize_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BSetPayWndSize_f_64(IntPtr ge, int w, int h);
    [DllImport("360GameEngine64.dll", EntryPoint = "IGetGameParam_f", CallingConvention = CallingConvention.StdCall)]
    public static extern int IGetGameParam_f_64(IntPtr ge, StringBuilder chParam, int iSize);
    private static bool GameEngine_Init_f(string chGkey, int gType, IntPtr hWndGameHwnd)
    {
        if (IntPtr.Size == 8)
        {
            return GameEngine_Init_f_64(chGkey, gType, hWndGameHwnd);
        }
        else
        {
            return GameEngine_Init_f_32(chGkey, gType, hWndGameHwnd);
        }
    }
    private static IntPtr GameEngine_GetInterface_f()
    {
        if (IntPtr.Size == 8)
        {
            return GameEngine_GetInterface_f_64();
        }
        else
        {
            return GameEngine_GetInterface_f_32();
        }
    }
    private static bool BShowIapPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount)
    {
        if (IntPtr.Size == 8)
        {
            return BShowIapPayWnd_f_64(ge, chUserID, chSkey, chAmount);
        }
        else
        {
            return BShowIapPayWnd_f_32(ge, chUserID, chSkey, chAmount);
        }
    }
    private static bool BShowMiniPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey)
    {
        if (IntPtr.Size == 8)
        {
            return BShowMiniPayWnd_f_64(ge, chUserID, chSkey, chAmount, chRid, chPid, strExtscp, strPayKey);
        }
        else
        {
            return BShowMiniPayWnd_f_32(ge, chUserID, chSkey, chAmount, chRid, chPid, strExtscp, strPayKey);
        }
    }
    private static bool BSetPayWndSize_f(IntPtr ge, int w, int h)
    {
        if (IntPtr.Size == 8)
        {
            return BSetPayWndSize_f_64(ge, w, h);
        }
        else
        {
            return BSetPayWndSize_f_32(ge, w, h);
        }
    }
    public static int IGetGameParam_f(IntPtr ge, StringBuilder chParam, int iSize)
    {
        if (IntPtr.Size == 8)
        {
            return IGetGameParam_f_64(ge, chParam, iSize);
        }
        else
        {
            return IGetGameParam_f_32(ge, chParam, iSize);
        }
    }

    private IntPtr m_pNativeObject;
    public string sdkExt;
    bool isInit;
    int oh;

    void Start()
    {
        Init();
    }

    void Init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        unityHWnd = GetProcessWnd();

        if (unityHWnd == System.IntPtr.Zero)
        {
            Logger.LogError("Lost Game Window !!!");
            return;
        }

        bool bRes = GameEngine_Init_f("YOUR_GAME_KEY", 2, unityHWnd);

        m_pNativeObject = GameEngine_GetInterface_f();

        if (m_pNativeObject == IntPtr.Zero)
        {
            Logger.LogError("GameEngine_GetInterface_f  Fail!!!");
            return;
        }

        var sArgsLocal = Environment.GetCommandLineArgs();
        foreach (string s in sArgsLocal)
        {
            if (s.Contains("-parent"))
            {
                var hWndGameParentHwnd = Marshal.StringToHGlobalAnsi(s.Split('=')[1]);
                var parent = GetAncestor(unityHWnd, 1);
                parentHwnd = parent;
                RECT rect = new RECT();
                GetWindowRect(parent, out rect);
                oh = rect.Bottom - rect.Top;
                if (oh > 2)
                {
                    oh = 1;
                }
                UpdateWindow(parent);
                break;
            }
        }


        //先获取字符长度
        StringBuilder builder = null;
        int i = IGetGameParam_f(m_pNativeObject, builder, 0);

        if (i == 0)
        {
            Logger.LogError("IGetGameParam_f  Fail!!!");
            return;
        }
        builder = new StringBuilder(i);
        i = IGetGameParam_f(m_pNativeObject, builder, i);

        foreach(var kv in builder.ToString().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var pp = kv.Split(new[] { '=' }, 2);
            param[pp[0].Trim()] = pp[1].Trim();
        }
        sdkExt = param["sign"];
    }

    public override string CallStringMethod(string className, string methodName, string json)
    {
        if (methodName == "UpdateWindows")
        {
            if (unityHWnd != System.IntPtr.Zero)
            {
                GetWindowRect(parentHwnd, out rect);
                MoveWindow(unityHWnd, rect.Left - rect.Left, rect.Top - rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
            }
        }
        return "";
    }

    public override void AutoLogin()
    {
        Init();
        Debug.LogWarning("SDKParent.AutoLogin()");
        CallStringMethod("", "UpdateWindows", "");
        if (string.IsNullOrEmpty(sdkExt))
        {
            SDKHelper.instance.LoginFail();
        }
        else
        {
            SDKHelper.instance.LoginSuccess();
        }
    }

    public override void SwitchAccount()
    {
        Init();
        LoginOut();
    }

    public override void LoginOut()
    {
        Init();
        base.LoginOut();
        Application.Quit();
    }

    public override string GetSdkExtension()
    {
        Init();
        return sdkExt;
    }

    public override string GetMeta(string key)
    {
        if (!isInit)
        {
            return "";
        }
        if(param.ContainsKey(key))
            return param[key];
        return "";
    }

    public override void Mmai(string mmaiData)
    {
        Init();
        JsonData json = JsonMapper.ToObject(mmaiData);
        BShowMiniPayWnd_f(m_pNativeObject, param["uid"],"S" + param["skey"], json["price"].ToString(),
            json["roleId"].ToString() /*角色id*/, json["itemId"].ToString(),
            json["cpOrderId"].ToString()/*唯一标识*/, json["extension"].ToString()/*透传数据*/);
    }

    /// <summary>
    /// 获取渠道ID
    /// </summary>
    /// <returns></returns>
    public override int GetSubChannelId()
    {
        return 112;
    }

    /// <summary>
    /// 数据上报
    /// </summary>
    /// <param name="data">上报的数据</param>
    /// <param name="type">上报类型</param>
    public override void SubmitExtraData(string data, int type)
    {
        Init();
        JsonData json = JsonMapper.ToObject(data);

        TimeSpan cha = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        string t = System.Convert.ToInt64(cha.TotalSeconds).ToString();
        if (type == 2)
        {
            CallStringMethod("", "UpdateWindows", "");
            string unicodeText = GetUnicode(json["roleName"].ToString());
            UnityWebRequest www = UnityWebRequest.Post("http://dd.mgame.360.cn/t/gameinfo/log?interface=create_role&gname=YOUR_GAME_KEY&gid=YOUR_GAME_ID&sid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&oldsid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&user=" + UnityWebRequest.EscapeURL(param["uid"]) + "&roleid=" + UnityWebRequest.EscapeURL(json["roleID"].ToString()) + "&dept=38&time=" + t + "&rolename=" + UnityWebRequest.EscapeURL(unicodeText) + "&channel=" + GetSubChannelId().ToString() + "&poster=0&site=0&ip=" + GetLocalIP() + "&prof=" + UnityWebRequest.EscapeURL(json["careerId"].ToString()), "");

            www.SendWebRequest();
        }
        else if (type == 3)
        {
            CallStringMethod("", "UpdateWindows", "");
            UnityWebRequest www = UnityWebRequest.Post("http://dd.mgame.360.cn/t/gameinfo/log?interface=login&gname=YOUR_GAME_KEY&gid=YOUR_GAME_ID&sid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&oldsid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&user=" + UnityWebRequest.EscapeURL(param["uid"]) + "&roleid=" + UnityWebRequest.EscapeURL(json["roleID"].ToString()) + "&dept=38&time=" + t + "&level=" + UnityWebRequest.EscapeURL(json["roleLevel"].ToString()) + "&ip=" + GetLocalIP() + "&map_id=0", "");
            www.SendWebRequest();
        }
    }

    private string GetLocalIP()
    {
        var n = NetworkInterface.GetAllNetworkInterfaces();
        foreach(var nn in n)
        {
            if (nn.Supports(NetworkInterfaceComponent.IPv4))
            {
                var v = nn.GetIPProperties().UnicastAddresses;
                if (v.Count > 0)
                {
                    foreach (var vv in v)
                    {
                        if (vv.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return vv.Address.ToString();
                        }
                    }
                }
            }
        }
        return "127.0.0.1";
    }

    /// <summary>
    /// 把中文转换为unicode码
    /// </summary>
    /// <param name="text">中文</param>
    /// <returns>unicode码值</returns>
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

    private System.IntPtr parentHwnd = System.IntPtr.Zero;
    private int t1 = 5;

    private PCSDKParent.RECT rect;
    void Update()
    {
        if(t1 <= 0 || unityHWnd == System.IntPtr.Zero)
        {
            return;
        }
        GetWindowRect(parentHwnd, out rect);
        if (oh != (rect.Bottom - rect.Top))
        {
            if(t1 <= 1)
                MoveWindow(unityHWnd, rect.Left - rect.Left, rect.Top - rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
            t1 -= 1;
        }
    }
}

public class A360PCDFSJSDKHelper : PCSDKParent
{
    public Dictionary<string, string> param = new Dictionary<string, string>();


    [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_Init_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool GameEngine_Init_f_32(string chGkey, int gType, IntPtr hWndGameHwnd);
    [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_GetInterface_f", CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr GameEngine_GetInterface_f_32();
    [DllImport("360GameEngine.dll", EntryPoint = "BShowIapPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowIapPayWnd_f_32(IntPtr ge, string chUserID, string chSkey, string chAmount);
    [DllImport("360GameEngine.dll", EntryPoint = "BShowMiniPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowMiniPayWnd_f_32(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey);
    [DllImport("360GameEngine.dll", EntryPoint = "BSetPayWndSize_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BSetPayWndSize_f_32(IntPtr ge, int w, int h);
    [DllImport("360GameEngine.dll", EntryPoint = "IGetGameParam_f", CallingConvention = CallingConvention.StdCall)]
    public static extern int IGetGameParam_f_32(IntPtr ge, StringBuilder chParam, int iSize);


    //64位库
    [DllImport("360GameEngine64.dll", EntryPoint = "GameEngine_Init_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool GameEngine_Init_f_64(string chGkey, int gType, IntPtr hWndGameHwnd);
    [DllImport("360GameEngine64.dll", EntryPoint = "GameEngine_GetInterface_f", CallingConvention = CallingConvention.StdCall)]
    private static extern IntPtr GameEngine_GetInterface_f_64();
    [DllImport("360GameEngine64.dll", EntryPoint = "BShowIapPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowIapPayWnd_f_64(IntPtr ge, string chUserID, string chSkey, string chAmount);
    [DllImport("360GameEngine64.dll", EntryPoint = "BShowMiniPayWnd_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BShowMiniPayWnd_f_64(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey);
    [DllImport("360GameEngine64.dll", EntryPoint = "BSetPayWndSize_f", CallingConvention = CallingConvention.StdCall)]
    private static extern bool BSetPayWndSize_f_64(IntPtr ge, int w, int h);
    [DllImport("360GameEngine64.dll", EntryPoint = "IGetGameParam_f", CallingConvention = CallingConvention.StdCall)]
    public static extern int IGetGameParam_f_64(IntPtr ge, StringBuilder chParam, int iSize);
    private static bool GameEngine_Init_f(string chGkey, int gType, IntPtr hWndGameHwnd)
    {
        if (IntPtr.Size == 8)
        {
            return GameEngine_Init_f_64(chGkey, gType, hWndGameHwnd);
        }
        else
        {
            return GameEngine_Init_f_32(chGkey, gType, hWndGameHwnd);
        }
    }
    private static IntPtr GameEngine_GetInterface_f()
    {
        if (IntPtr.Size == 8)
        {
            return GameEngine_GetInterface_f_64();
        }
        else
        {
            return GameEngine_GetInterface_f_32();
        }
    }
    private static bool BShowIapPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount)
    {
        if (IntPtr.Size == 8)
        {
            return BShowIapPayWnd_f_64(ge, chUserID, chSkey, chAmount);
        }
        else
        {
            return BShowIapPayWnd_f_32(ge, chUserID, chSkey, chAmount);
        }
    }
    private static bool BShowMiniPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey)
    {
        if (IntPtr.Size == 8)
        {
            return BShowMiniPayWnd_f_64(ge, chUserID, chSkey, chAmount, chRid, chPid, strExtscp, strPayKey);
        }
        else
        {
            return BShowMiniPayWnd_f_32(ge, chUserID, chSkey, chAmount, chRid, chPid, strExtscp, strPayKey);
        }
    }
    private static bool BSetPayWndSize_f(IntPtr ge, int w, int h)
    {
        if (IntPtr.Size == 8)
        {
            return BSetPayWndSize_f_64(ge, w, h);
        }
        else
        {
            return BSetPayWndSize_f_32(ge, w, h);
        }
    }
    public static int IGetGameParam_f(IntPtr ge, StringBuilder chParam, int iSize)
    {
        if (IntPtr.Size == 8)
        {
            return IGetGameParam_f_64(ge, chParam, iSize);
        }
        else
        {
            return IGetGameParam_f_32(ge, chParam, iSize);
        }
    }

    private IntPtr m_pNativeObject;
    public string sdkExt;
    bool isInit;
    int oh;

    void Start()
    {
        Init();
    }

    void Init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        unityHWnd = GetProcessWnd();

        if (unityHWnd == System.IntPtr.Zero)
        {
            Logger.LogError("Lost Game Window !!!");
            return;
        }

        bool bRes = GameEngine_Init_f("YOUR_GAME_KEY", 2, unityHWnd);

        m_pNativeObject = GameEngine_GetInterface_f();

        if (m_pNativeObject == IntPtr.Zero)
        {
            Logger.LogError("GameEngine_GetInterface_f  Fail!!!");
            return;
        }

        var sArgsLocal = Environment.GetCommandLineArgs();
        foreach (string s in sArgsLocal)
        {
            if (s.Contains("-parent"))
            {
                var hWndGameParentHwnd = Marshal.StringToHGlobalAnsi(s.Split('=')[1]);
                var parent = GetAncestor(unityHWnd, 1);
                parentHwnd = parent;
                RECT rect = new RECT();
                GetWindowRect(parent, out rect);
                oh = rect.Bottom - rect.Top;
                if (oh > 2)
                {
                    oh = 1;
                }
                UpdateWindow(parent);
                break;
            }
        }


        //先获取字符长度
        StringBuilder builder = null;
        int i = IGetGameParam_f(m_pNativeObject, builder, 0);

        if (i == 0)
        {
            Logger.LogError("IGetGameParam_f  Fail!!!");
            return;
        }
        builder = new StringBuilder(i);
        i = IGetGameParam_f(m_pNativeObject, builder, i);

        foreach (var kv in builder.ToString().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var pp = kv.Split(new[] { '=' }, 2);
            param[pp[0].Trim()] = pp[1].Trim();
        }
        sdkExt = param["sign"];
    }

    public override string CallStringMethod(string className, string methodName, string json)
    {
        if (methodName == "UpdateWindows")
        {
            if (unityHWnd != System.IntPtr.Zero)
            {
                GetWindowRect(parentHwnd, out rect);
                MoveWindow(unityHWnd, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
            }
        }
        return "";
    }

    public override void AutoLogin()
    {
        Init();
        Debug.LogWarning("SDKParent.AutoLogin()");
        CallStringMethod("", "UpdateWindows", "");
        if (string.IsNullOrEmpty(sdkExt))
        {
            SDKHelper.instance.LoginFail();
        }
        else
        {
            SDKHelper.instance.LoginSuccess();
        }
    }

    public override void SwitchAccount()
    {
        Init();
        LoginOut();
    }

    public override void LoginOut()
    {
        Init();
        base.LoginOut();
        Application.Quit();
    }

    public override string GetSdkExtension()
    {
        Init();
        return sdkExt;
    }

    public override string GetMeta(string key)
    {
        if (!isInit)
        {
            return "";
        }
        if (param.ContainsKey(key))
            return param[key];
        return "";
    }

    public override void Mmai(string mmaiData)
    {
        Init();
        JsonData json = JsonMapper.ToObject(mmaiData);
        BShowMiniPayWnd_f(m_pNativeObject, param["uid"], "S" + param["skey"], json["price"].ToString(),
            json["roleId"].ToString() /*角色id*/, json["itemId"].ToString(),
            json["cpOrderId"].ToString()/*唯一标识*/, json["extension"].ToString()/*透传数据*/);
    }

    /// <summary>
    /// 获取渠道ID
    /// </summary>
    /// <returns></returns>
    public override int GetSubChannelId()
    {
        return 115;
    }

    /// <summary>
    /// 数据上报
    /// </summary>
    /// <param name="data">上报的数据</param>
    /// <param name="type">上报类型</param>
    public override void SubmitExtraData(string data, int type)
    {
        Init();
        JsonData json = JsonMapper.ToObject(data);

        TimeSpan cha = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        string t = System.Convert.ToInt64(cha.TotalSeconds).ToString();
        if (type == 2)
        {
            CallStringMethod("", "UpdateWindows", "");
            string unicodeText = GetUnicode(json["roleName"].ToString());
            UnityWebRequest www = UnityWebRequest.Post("http://dd.mgame.360.cn/t/gameinfo/log?interface=create_role&gname=YOUR_GAME_KEY&gid=YOUR_GAME_ID&sid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&oldsid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&user=" + UnityWebRequest.EscapeURL(param["uid"]) + "&roleid=" + UnityWebRequest.EscapeURL(json["roleID"].ToString()) + "&dept=38&time=" + t + "&rolename=" + UnityWebRequest.EscapeURL(unicodeText) + "&channel=" + GetSubChannelId().ToString() + "&poster=0&site=0&ip=" + GetLocalIP() + "&prof=" + UnityWebRequest.EscapeURL(json["careerId"].ToString()), "");
            www.SendWebRequest();
        }
        else if (type == 3)
        {
            CallStringMethod("", "UpdateWindows", "");
            UnityWebRequest www = UnityWebRequest.Post("http://dd.mgame.360.cn/t/gameinfo/log?interface=login&gname=YOUR_GAME_KEY&gid=YOUR_GAME_ID&sid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&oldsid=S" + UnityWebRequest.EscapeURL(param["skey"]) + "&user=" + UnityWebRequest.EscapeURL(param["uid"]) + "&roleid=" + UnityWebRequest.EscapeURL(json["roleID"].ToString()) + "&dept=38&time=" + t + "&level=" + UnityWebRequest.EscapeURL(json["roleLevel"].ToString()) + "&ip=" + GetLocalIP() + "&map_id=0", "");
            www.SendWebRequest();
        }
    }

    private string GetLocalIP()
    {
        var n = NetworkInterface.GetAllNetworkInterfaces();
        foreach (var nn in n)
        {
            if (nn.Supports(NetworkInterfaceComponent.IPv4))
            {
                var v = nn.GetIPProperties().UnicastAddresses;
                if (v.Count > 0)
                {
                    foreach (var vv in v)
                    {
                        if (vv.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return vv.Address.ToString();
                        }
                    }
                }
            }
        }
        return "127.0.0.1";
    }

    /// <summary>
    /// 把中文转换为unicode码
    /// </summary>
    /// <param name="text">中文</param>
    /// <returns>unicode码值</returns>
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

    private System.IntPtr parentHwnd = System.IntPtr.Zero;
    private int t1 = 5;

    private PCSDKParent.RECT rect;
    void Update()
    {
        if (t1 <= 0 || unityHWnd == System.IntPtr.Zero)
        {
            return;
        }
        GetWindowRect(parentHwnd, out rect);
        if (oh != (rect.Bottom - rect.Top))
        {
            if (t1 <= 1)
                MoveWindow(unityHWnd, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
            t1 -= 1;
        }
    }
}
