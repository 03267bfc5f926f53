/*
 * Connects the game to a native desktop game-engine DLL. It initialises the engine against the
 * Unity window, reads the launch parameters the engine provides and serves them to the base SDK
 * layer. Init runs once, guarded by isInit, and must succeed before the other members work,
 * because it fills unityHWnd, m_pNativeObject, parentHwnd and the param dictionary that sdkExt,
 * uid and skey come from. Login succeeds when a sign parameter was read, and purchases open the
 * native pay window. Role creation and login are reported as query strings sent by POST. When the
 * game sits inside a parent window, Update and UpdateWindows resize the Unity window to fill it.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System;
using System.Collections.Generic;
using UnityEngine;
using BELMETO.LitJson;
using static Solara;
using UnityEngine.Networking;
public class A360PCYTJHSDKHelper : PCSDKParent
{
    /// <summary>
    /// Engine interface handle from GameEngine_GetInterface_f. It is the first argument to every
    /// pay and parameter call and stays IntPtr.Zero until Init gets it.
    /// </summary>
    private IntPtr m_pNativeObject;

    /// <summary>
    /// Value of the launch parameter named sign. AutoLogin treats a null or empty value as a failed
    /// login.
    /// </summary>
    public string sdkExt;

    /// <summary>
    /// Launch parameters parsed from the engine's key=value&amp;key=value string, with keys and
    /// values trimmed. A later duplicate key overwrites the earlier one.
    /// </summary>
    public Dictionary<string, string> param = new Dictionary<string, string>();



    /// <summary>
    /// Set at the very start of Init, so Init's body runs once even if it then fails. GetMeta
    /// returns empty until this is set.
    /// </summary>
    private bool isInit = false;


    private IntPtr parentHwnd = IntPtr.Zero;
    /// <summary>
    /// Parent height recorded in Init, after the clamp below. Update compares the parent's live
    /// height against it.
    /// </summary>
    private int oh = 0;

    private PCSDKParent.RECT rect;
    /// <summary>
    /// Countdown for Update's resize. It drops by one on each frame where the parent height differs
    /// from oh, and the resize happens when it is 1 or less. Starting at 5, the window is moved on
    /// the fifth such frame; t1 is then 0 and Update stops checking.
    /// </summary>
    private int t1 = 5;



    /// <summary>
    /// Imports from the 32-bit engine DLL. The 64-bit set below binds the same entry points in the
    /// 64-bit library.
    /// </summary>
    [DllImport("360GameEngine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GameEngine_Init_f")]
    static extern bool GameEngine_Init_f_32(string chGkey, int gType, IntPtr hWndGameHwnd);


    [DllImport("360GameEngine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GameEngine_GetInterface_f")]
    static extern IntPtr GameEngine_GetInterface_f_32();


    [DllImport("360GameEngine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BShowIapPayWnd_f")]
    static extern bool BShowIapPayWnd_f_32(IntPtr ge, string chUserID, string chSkey, string chAmount);

    [DllImport("360GameEngine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BShowMiniPayWnd_f")]
    static extern bool BShowMiniPayWnd_f_32(
      IntPtr ge
    , string chUserID
    , string chSkey
    , string chAmount
    , string chRid
    , string chPid
    , string strExtscp
    , string strPayKey
  );

    [DllImport("360GameEngine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BSetPayWndSize_f")]
    static extern bool BSetPayWndSize_f_32(IntPtr ge, int w, int h);

    [DllImport("360GameEngine.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IGetGameParam_f")]
    public static extern int IGetGameParam_f_32(IntPtr ge, StringBuilder chParam, int iSize);

    [DllImport("360GameEngine64.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GameEngine_Init_f")]
    static extern bool GameEngine_Init_f_64(string chGkey, int gType, IntPtr hWndGameHwnd);


    [DllImport("360GameEngine64.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GameEngine_GetInterface_f")]
    static extern IntPtr GameEngine_GetInterface_f_64();


    [DllImport("360GameEngine64.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BShowIapPayWnd_f")]
    static extern bool BShowIapPayWnd_f_64(IntPtr ge, string chUserID, string chSkey, string chAmount);

    [DllImport("360GameEngine64.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BShowMiniPayWnd_f")]
    static extern bool BShowMiniPayWnd_f_64(
        IntPtr ge
      , string chUserID
      , string chSkey
      , string chAmount
      , string chRid
      , string chPid
      , string strExtscp
      , string strPayKey
    );

    [DllImport("360GameEngine64.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "BSetPayWndSize_f")]
    static extern bool BSetPayWndSize_f_64(IntPtr ge, int w, int h);

    [DllImport("360GameEngine64.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "IGetGameParam_f")]
    public static extern int IGetGameParam_f_64(IntPtr ge, StringBuilder chParam, int iSize);



    /// <summary>
    /// Each wrapper below calls the 64-bit import when IntPtr.Size is 8, meaning a 64-bit process,
    /// and the 32-bit import otherwise.
    /// </summary>
    static bool GameEngine_Init_f(string chGkey, int gType, IntPtr hWndGameHwnd)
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
    static IntPtr GameEngine_GetInterface_f()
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
    static bool BShowIapPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount)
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



    static bool BShowMiniPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string strPayKey)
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

    static bool BSetPayWndSize_f(IntPtr ge, int w, int h)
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
    /// <summary>
    /// Init calls this twice: first with a null buffer and size 0 to learn the length, then with a
    /// buffer of that length to receive the text.
    /// </summary>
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


    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        // Unity calls Start before the first frame. The overrides below also call Init, and the
        // isInit guard turns those later calls into no-ops.
        Init();
    }
    void Init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        // The engine is initialised with the game window, so the handle is fetched first. Without
        // it Init stops here, and every later call finds isInit already true.
        unityHWnd = GetProcessWnd();
        if (unityHWnd == IntPtr.Zero)
        {
            Logger.LogError("Lost Game Window !!!");
            return;
        }

        GameEngine_Init_f("ytjhwan", 2, unityHWnd);//初始化这玩意得在获取窗口之后


        // A zero interface handle ends Init here, leaving param empty and sdkExt null, so
        // AutoLogin reports failure.
        this.m_pNativeObject = GameEngine_GetInterface_f();
        if (m_pNativeObject == IntPtr.Zero)
        {
            Logger.LogError("GameEngine_GetInterface_f  Fail!!!");
            return;
        }

        // Only the first argument containing -parent is used. Its text after '=' is read, but the
        // parent handle itself comes from the window tree through GetAncestor with GA_PARENT.
        string[] command = Environment.GetCommandLineArgs();
        foreach (string text in command)
        {
            if (text.Contains("-parent"))
            {
                var hWndStr = text.Split('=')[1];

                Marshal.StringToHGlobalAnsi(hWndStr);


                parentHwnd = GetAncestor(unityHWnd, (int)GetAncestorFlags.GA_PARENT);

                PCSDKParent.RECT prct;
                GetWindowRect(parentHwnd, out prct);

                // Parent height is the window rectangle's Bottom minus Top.
                oh = prct.Bottom - prct.Top;

                if (oh > 2)
                {
                    oh = 1;
                }
                UpdateWindow(parentHwnd);
                break;
            }
        }

        // A return of 0 from the size query ends Init with param left empty and sdkExt null.
        StringBuilder param = null;
        int paramBufLen = IGetGameParam_f(this.m_pNativeObject, param, 0);
        if (paramBufLen == 0)
        {
            Logger.LogError("IGetGameParam_f  Fail!!!");
            return;
        }
        param = new StringBuilder(paramBufLen);
        IGetGameParam_f(this.m_pNativeObject, param, paramBufLen);


        // Entries are split on '&' with empty entries dropped, then on the first '=' only, so
        // "a=b=c" gives key a with value b=c. Each entry needs an '='.
        foreach (var p in param.ToString().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var p1 = p.Split(new[] { '=' }, 2);
            this.param[p1[0].Trim()] = p1[1].Trim();
        }

        // The indexer requires a sign key among the parsed parameters.
        sdkExt = this.param["sign"];
    }

    /// <summary>
    /// Only the UpdateWindows method name has an effect, and only after Init found the game window.
    /// The Unity window is moved to 0,0 and sized to the parent's outer width and height, so a
    /// parent rectangle of 0,0,1280,720 gives a 1280x720 window. It returns an empty string in
    /// every case.
    /// </summary>
    public override string CallStringMethod(string className, string methodName, string json)
    {
        if (methodName == "UpdateWindows" && unityHWnd != IntPtr.Zero)
        {
            GetWindowRect(parentHwnd, out rect);
            MoveWindow(unityHWnd, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
        }
        return "";
    }
    /// <summary>
    /// Runs Init, fits the window to its parent, then reports success only when a non-empty sign
    /// parameter was read.
    /// </summary>
    public override void AutoLogin()
    {
        Init();
        Debug.LogWarning("SDKParent.AutoLogin()");


        CallStringMethod("", "UpdateWindows", "");
        if (string.IsNullOrEmpty(sdkExt))
        {
            SDKHelper.instance.LoginFail();
            return;
        }
        SDKHelper.instance.LoginSuccess();
    }
    /// <summary>
    /// Switching account is done by logging out, which quits the application.
    /// </summary>
    public override void SwitchAccount()
    {
        Init();
        LoginOut();
    }
    public override void LoginOut()
    {
        Init();
        base.LoginOut();


        // After the base logout the application quits. In the Unity editor Application.Quit has no
        // effect.
        Application.Quit();
    }
    public override string GetSdkExtension()
    {
        Init();
        return sdkExt;
    }
    /// <summary>
    /// Returns empty before Init and for unknown keys, so callers never get null.
    /// </summary>
    public override string GetMeta(string key)
    {
        if (!isInit)
        {
            return "";
        }
        if (this.param.ContainsKey(key))
            return this.param[key];
        return "";
    }
    /// <summary>
    /// Opens the native mini pay window. The arguments are the user ID from uid, the key as "S"
    /// plus skey, then price, roleId, itemId, cpOrderId and extension from the JSON, in that order.
    /// </summary>
    public override void Mmai(string mmaiData)
    {
        Init();
        JsonData sdkCData = JsonMapper.ToObject(mmaiData);

        BShowMiniPayWnd_f(m_pNativeObject, param["uid"], "S" + param["skey"],
      sdkCData["price"].ToString(),
      sdkCData["roleId"].ToString(),
      sdkCData["itemId"].ToString(),
      sdkCData["cpOrderId"].ToString(),
      sdkCData["extension"].ToString()
      );
    }

    /// <summary>
    /// Also sent as the channel field of the role-creation report.
    /// </summary>
    public override int GetSubChannelId()
    {
        return 115;
    }
    /// <summary>
    /// Reports to the channel's log endpoint: type 2 sends a create_role record, type 3 a login
    /// record, and any other type sends nothing. Both reports first refit the window.
    /// </summary>
    public override void SubmitExtraData(string data, int type)
    {
        Init();
        JsonData jsonData = JsonMapper.ToObject(data);
        // 当前时间
        TimeSpan cha = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
        // Whole seconds since the Unix epoch in UTC, rounded by Convert.ToInt64, so 1700000000.6
        // seconds gives "1700000001".
        string ts = Convert.ToInt64(cha.TotalSeconds).ToString();
        if (type == 2)
        {
            CallStringMethod("", "UpdateWindows", "");
            // Only the role name is escaped, through GetUnicode; the other values are inserted as
            // they are.
            var wwwAdress = "http://dd.mgame.360.cn/t/gameinfo/log?interface=create_role&gname=ytjhwan&gid=2002&sid=S"
                + param["skey"]
                + "&oldsid=S" + param["skey"]
                + "&user=" + param["uid"]
                + "&roleid=" + jsonData["roleID"].ToString()
                + "&dept=38"
                + "&time=" + ts

                + "&rolename=" + GetUnicode(jsonData["roleName"].ToString())
                + "&channel=" + GetSubChannelId().ToString()
                + "&poster=0"
                + "&site=0&ip=" + GetLocalIP()
                + "&prof=" + jsonData["careerId"].ToString();

            // The request is sent and not awaited, so its result and any error are not checked.
            var post = UnityWebRequest.Post(wwwAdress, "");
            post.SendWebRequest();

        }
        else if (type == 3)
        {
            CallStringMethod("", "UpdateWindows", "");
            var wwwAdress = "http://dd.mgame.360.cn/t/gameinfo/log?interface=login&gname=ytjhwan&gid=2002&sid=S"
                + param["skey"]
                + "&oldsid=S" + param["skey"]
                + "&user=" + param["uid"]
                + "&roleid=" + jsonData["roleID"].ToString()
                + "&dept=38"
                + "&time=" + ts

                + "&level=" + jsonData["roleLevel"].ToString()
                + "&ip=" + GetLocalIP()
                + "&map_id=0";

            var post = UnityWebRequest.Post(wwwAdress, "");
            post.SendWebRequest();
        }
    }

    string GetLocalIP()
    {

        NetworkInterface[] fNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface adapter in fNetworkInterfaces)
        {

            if (adapter.Supports(NetworkInterfaceComponent.IPv4))
            {

                UnicastIPAddressInformationCollection uniCast = adapter.GetIPProperties().UnicastAddresses;

                if (uniCast.Count > 0)
                {

                    foreach (UnicastIPAddressInformation uni in uniCast)
                    {
                        if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                        {

                            return uni.Address.ToString();
                        }
                    }
                }
            }
        }
        return "127.0.0.1";
    }

    protected string GetUnicode(string text)
    {
        string ret = "";
        for (var i = 0; i < text.Length; i++)
        {
            if (text[i] > 32 && text[i] < 127)
                ret += text[i].ToString();
            else
                ret += string.Format("\\u{0:x4}", (int)text[i]);
        }
        return ret;
    }

    /// <summary>
    /// Runs each frame until t1 reaches 0. It fits the Unity window to the parent once the parent
    /// height has differed from oh on the counted frames.
    /// </summary>
    private void Update()
    {
        if (t1 > 0 && unityHWnd != IntPtr.Zero)
        {
            GetWindowRect(parentHwnd, out rect);
            if (oh != rect.Bottom - rect.Top)
            {
                if (t1 <= 1)
                {
                    MoveWindow(unityHWnd, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
                }
                t1--;
            }
        }
    }
}
