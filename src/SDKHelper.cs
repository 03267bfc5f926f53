/*
 * Acts as the single, scene-persistent bridge between the game and the platform SDK. Awake makes
 * the first instance the singleton, builds the platform-specific SDKParent through SDKFactory and
 * lets it override the configured platform id; most public methods then just forward to that
 * object. SDK messages arrive through OnMessage as text of the form key::content and are routed to
 * callbacks the game registered beforehand for login, purchase, account switch, ads and Lua.
 * msg_common messages are also passed to Lua and checked for asset-pack download events. Each
 * callback sits in one field that a later registration replaces, so a handler must be set before
 * the SDK replies.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using MsgPack;
using BELMETO.LitJson;
using Core;
using System.Text.RegularExpressions;
using Branobex.Net;
using UnityEngine;
using Random = System.Random;
using Branobex.Utils;

public class SDKHelper : MonoBehaviour
{
    private System.Random rd = new Random();
    private int randTime;
    /// <summary>
    /// A message with this key has three parts, MSG_SEND_TO_SERVER::logName::{json}; OnMessage
    /// turns them into a call to LogHelp.SendLogToServer.
    /// </summary>
    public const string MSG_SEND_TO_SERVER = "MSG_SEND_TO_SERVER"; //发送日志到GM后台的接口 msgSdk::sid="统计日志名";
    public const string MSG_LOGIN_SUCCESS = "loginSuccess";
    public const string MSG_LOGIN_FAIL = "loginFail";
    public const string MSG_LOGIN_CANCEL = "loginCancel";
    public const string MSG_LOGIN_OUT = "loginOut";
    public const string MSG_MMAI_SUCCESS = "mmaiSuccess";
    public const string MSG_MMAI_FAIL = "mmaiFail";
    public const string MSG_SWITCH_ACCOUNT = "onSwitchAccount";
    public const string MSG_SDK_EXIT = "onSdkExit";
    public const string MSG_AD_CALLBACK = "ADCallBack";

    public const string MSG_COMMON = "msg_common"; //获取sdk消息的接口 msg_common::{"type":0}
    public const string MSG_TO_LUA = "msgtolua"; // lua OnMessage接口  msgtolua::{"type":"1"}



    //获取sdk消息的接口  msgSdk::{"type":"1"}
    public const string MSG_SDK = "MSG_SDK";

    // 关于打点统计接口  msgsdk::{"sid": 200, "type": "start", "clearDot": 0} 
    //发送日志到GM后台的接口 msgsdk::sid="统计日志名";
    public const string MSG_update = "MSG_update"; //   xxgame::类型 ("1"代表资源更新, "2"代表代码更新)
    public const string MSG_update_unpack = "MSG_update_unpack";
    public const string MSG_split = "MSG_split"; 
    public const string MSG_split_unpack = "MSG_split_unpack";
    public const string MSG_preload = "MSG_preload"; 

    public const string MSG_assetpack = "assetpack"; //asset_pack 模块返回的 event_type 事件类型，详细可查阅 Play Asset Delivery API。

    /// <summary>
    /// Separator for every SDK message; Regex.Split treats it literally because ':' has no special
    /// meaning in a pattern, so "a::b::c" splits into three parts.
    /// </summary>
    public const string MSG_GAP = "::";
    public const string MSG_KEY_START = "start";
    public const string MSG_KEY_END = "end";
    public const string MSG_KEY_SUCC = "SUCC";
    public const string MSG_KEY_FAIL = "FAIL";

    //打点统计组数据
    public const int TYPE_SELECT_SERVER = 1;
    public const int TYPE_CREATE_ROLE = 2;
    public const int TYPE_ENTER_GAME = 3;
    public const int TYPE_LEVEL_UP = 4;
    public const int TYPE_EXIT_GAME = 5;

    /// <summary>
    /// The download, unzip and preload stages come in pairs whose start code ends in 0 and end code
    /// in 1, e.g. 200 and 201 for the upk download.
    /// </summary>
    public const int TYPE_START_DOWNLOAD_UPK = 200;
    public const int TYPE_END_DOWNLOAD_UPK = 201;

    public const int TYPE_START_UNZIP_UPK = 210;
    public const int TYPE_END_UNZIP_UPK = 211;


    public const int TYPE_START_DOWNLOAD_SPLIT_PACK = 220;
    public const int TYPE_END_DOWNLOAD_SPLIT_PACK = 221;

    public const int TYPE_START_UNZIP_SPLIT_PACK = 230;
    public const int TYPE_END_UNZIP_SPLIT_PACK = 231;

    public const int TYPE_START_PRELOAD_RES = 240;
    public const int TYPE_END_PRELOAD_RES = 241;

    public const string MSG_STOP_GAMEUPDATE = "stopGameUpdate";


    /// <summary>
    /// Single-slot callbacks filled by the registration methods below, each replacing the previous
    /// value. A null slot makes the matching SDK message do nothing, except _switchAccount, whose
    /// absence triggers the server request or restart in _SwitchAccount.
    /// </summary>
    private Action<string> _adCallBack = null;
    private Action _msgLoginSuccess = null;
    private Action _msgLoginFail = null;
    private Action _msgLoginCancel = null;
    private Action _mmaiSuccess = null;
    private Action<string> _mmaiFail = null;
    private Action<string> _comMsgCB = null;
    private Action<string> _comMsgToLuaCB = null;
    private Action _switchAccount = null;

    /// <summary>
    /// Created only on Android in Start and drives the back-key check in OnTimeUpdate.
    /// </summary>
    private Timer _timer;

    /// <summary>
    /// Set by the first Awake and never reset here, so it stays valid across scene loads; it is
    /// null until that Awake runs, which PlatformData.host checks for.
    /// </summary>
    private static SDKHelper _instance = null;
    public static SDKHelper instance
    {
        get
        {
            return _instance;
        }

    }

    private SDKParent _sdkParent;
    public SDKParent sdkParent
    {
        get { return _sdkParent; }
    }

    private bool _agreePrivary = false;
    /// <summary>
    /// Consent is assumed when the SDK meta PrivacyDefault is null, empty or "yes", or when
    /// Util.HasKey reports agreePrivacy plus the app version time; only otherwise does the field
    /// decide. With meta "no" and no such key, it returns what SetPrivaryStatu last set. The getter
    /// goes through the singleton, so it needs Awake to have run.
    /// </summary>
    public bool agreePrivary
    {
        get {

            string locked = instance.GetMeta("PrivacyDefault");
            if (string.IsNullOrEmpty(locked) || locked == "yes")
            {
                return true;
            }
            if (Util.HasKey("agreePrivacy" + LogHelp.instance.app_ver_time))
            {
                return true;
            }
            return _agreePrivary;
        }
        set {
            _agreePrivary = value;
        }
    }

    public static bool showExitPanel = false;
    public static GameObject exitPanel = null;
    public static bool liveness = true;

    /// <summary>
    /// The first instance becomes the singleton and survives scene loads. The platform tag from
    /// GameConfig picks the helper, and a platform id other than -1 reported by that helper
    /// replaces the configured platformId.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
            _sdkParent = SDKFactory.CreateSDKHelp(GameConfig.instance.platformTag, gameObject);
            int pId = instance.sdkParent.GetPlatformId();
            
            Logger.Log("SDKHelper:GetPlatformId() p:" + pId);
            if (pId != -1)
            {
                GameConfig.instance.platformData.platformId = (PlatformId)pId;
            }
        }
        else
        {
            // Destroy(this) removes only this component, leaving its GameObject and the existing
            // singleton in place.
            Destroy(this);
        }
    }
    /// <summary>
    /// Both handlers stay registered after being invoked, so one registration covers repeated login
    /// results.
    /// </summary>
    public void SetLoginHandler(Action loginSuccess, Action loginFail)
    {
        _msgLoginSuccess = loginSuccess;
        _msgLoginFail = loginFail;
    }

    public void SetLoginCancel(Action loginCancel)
    {
        _msgLoginCancel = loginCancel;
    }

    /// <summary>
    /// Only Android gets the timer, so the back-key handling in OnTimeUpdate never runs on other
    /// platforms.
    /// </summary>
    void Start()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            _timer = new Timer(0);
            _timer.timerHandler = new Timer.OnTimerHandler(OnTimeUpdate);
        }
    }

    /// <summary>
    /// Unity maps the Android back key to Escape. Before the Lua client exists, the press asks the
    /// SDK for its exit panel; afterwards Lua's PanelManager.ReturnPanel handles it.
    /// </summary>
    void OnTimeUpdate(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (LuaClient.Instance == null)
            {
                GetExitPanel();
            }
            else
            {
                LuaClientBranobex.CallLuaFunction("PanelManager.ReturnPanel", null);
            }

        }
    }

    public void GetExitPanel()
    {
        _sdkParent.GetExitPanel();
    }

    public void ShowLoginView()
    {
        _sdkParent.ShowLoginView();
    }

    public void LogOut()
    {
        _sdkParent.LoginOut();
    }

    //进入游戏后显示的自动登陆按钮
    public void AutoLogin()
    {
        _sdkParent.AutoLogin();
    }

    public void AutoLoginSpecial1()
    {
        _sdkParent.AutoLoginSpecial1();
    }
    public void AutoLoginSpecial2()
    {
        _sdkParent.AutoLoginSpecial2();
    }
 

    /// <summary>
    /// Splits on "::" and dispatches on the first part, with content being the second part or
    /// empty. For example, "mmaiFail::timeout" calls MmaiFaild with "timeout", while a bare
    /// "loginSuccess" has empty content. Null or empty messages are ignored, and unknown keys are
    /// only logged.
    /// </summary>
    public void OnMessage(string message)
    {
        Logger.Log("SDKHelper:OnMessage() message:" + message);
        if (!string.IsNullOrEmpty(message))
        {
            string[] msgs = Regex.Split(message, MSG_GAP);
            if (msgs.Length > 0)
            {
                string content = msgs.Length > 1 ? msgs[1] : "";
                string key = msgs[0];
	            switch (key)
                {
                    case MSG_LOGIN_SUCCESS:
                        LoginSuccess();
                        break;
                    case MSG_LOGIN_CANCEL:
                        LoginCancel();
                        break;
                    case MSG_LOGIN_FAIL:
                        LoginFail();
                        break;
                    // Both purchase results must clear dotCutNet, because Mmai set it to true
                    // before opening the purchase; the SDK object and the game callback run before
                    // the flag is cleared.
                    case MSG_MMAI_SUCCESS:
                        MmaiSuccess(content);
                        //串码后标记为可以断网
                    	TcpGameClientForLua.ins.dotCutNet = false;
                        break;
                    case MSG_MMAI_FAIL:
                        MmaiFaild(content);
                        //串码后标记为可以断网
                    	TcpGameClientForLua.ins.dotCutNet = false;
                        break;
                    // Logout and account switch share one path, so a logout from the SDK is
                    // handled like a switch request.
                    case MSG_LOGIN_OUT:
                    case MSG_SWITCH_ACCOUNT:
                        _SwitchAccount();
                        break;
                    case MSG_SDK_EXIT:
                        _OnMsgSdkExit();
                        break;
                    case MSG_AD_CALLBACK:
                        _AdCallBack(content);
                        break;
                    // The whole message, key included, is passed on, and OnMsgCommonCB re-splits
                    // it, reading the second part as its own sub-key.
                    case MSG_COMMON:
                        OnMsgCommonCB(message);
                        break;
                    case MSG_TO_LUA:
                        _ComMsgToLuaCB(message);
                        break;
                    // msgs[1] becomes the log name, and every JSON value is turned into a string.
                    // For example, MSG_SEND_TO_SERVER::login::{"uid":5} sends log "login" with uid
                    // "5".
                    case MSG_SEND_TO_SERVER:
                        JsonData jd = JsonMapper.ToObject(msgs[2]);
                        Dictionary<string, string> map = new Dictionary<string, string>();
                        foreach (string k in jd.Keys)
                        {
                            string v = k.ToString();
                            map.Add(v, jd[v].ToString());
                        }
                        LogHelp.instance.SendLogToServer(msgs[1], map);
                        break;
                    case MSG_STOP_GAMEUPDATE:
                        StopGameUpdate(content);
                        break;
                    default:
                        Logger.Log(msgs[0]);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Public flag toggled by stopGameUpdate messages.
    /// </summary>
    public bool isNeedStopGameUpdate;

    /// <summary>
    /// Empty content leaves the flag unchanged; "1" sets it, and any other value, e.g. "0", clears
    /// it.
    /// </summary>
    public void StopGameUpdate(string content)
    {
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
        isNeedStopGameUpdate = content == "1";
    }

    /// <summary>
    /// A callback registered by SwitchLogin runs once and is then dropped. Without one, a connected
    /// game connection is sent request 263 with t=0; otherwise the connection is closed and the
    /// game restarted.
    /// </summary>
    public void _SwitchAccount()
    {
        if (_switchAccount != null)
        {
            _switchAccount.Invoke();
            _switchAccount = null;
        }
        else
        { 
            if (AbstractTcpClient.GetIns("game").isConnected)
            {
                MessagePackObjectDictionary dic = new MessagePackObjectDictionary();
                dic.Add("t", 0); //0-切换账号
                AbstractTcpClient.GetIns("game").SendBytes(263, MsgPackSerializeHelp.Serialize(dic));
            }
            else
            {
                AbstractTcpClient.GetIns("game").Close();
                Engine.instance.ReStartGame(true);
            }
        }
    }

    private void _OnMsgSdkExit()
    {
        Application.Quit();
    }
	/// <summary>
	/// The SDK object is told first, then the game callback runs; the callback stays registered
	/// until the next Mmai call replaces it.
	/// </summary>
	public void MmaiSuccess(string data)
    {
        //从SDK那边获取的商品信息, 需要等这边交易完成时反馈给sdk
        _sdkParent.MmaiSuccess(data);
        _MmaiSuccess();
    }

    public void _MmaiSuccess()
    {
        if (_mmaiSuccess != null)
        {
            _mmaiSuccess.Invoke();
        }
    }

    /// <summary>
    /// Same order as MmaiSuccess, with the failure text passed to both the SDK object and the game
    /// callback.
    /// </summary>
    public void MmaiFaild(string data)
    {
        _sdkParent.MmaiFaild(data);
        _MmaiFaild(data);
    }

    public void _MmaiFaild(string data)
    {
        _mmaiFail?.Invoke(data);
    }

    public void _ComMsgCB(string data)
    {
        _comMsgCB?.Invoke(data);
    }

    /// <summary>
    /// This one receiver gets msgtolua messages and every msg_common message, which OnMsgCommonCB
    /// forwards.
    /// </summary>
    public void SetComMsgToLuaCallBack(Action<string> callBack)
    {
        _comMsgToLuaCB = callBack;
    }

    public void _ComMsgToLuaCB(string data)
    {
        _comMsgToLuaCB?.Invoke(data);
    }

    // 退出账号前执行
    private void _LogOutCallback()
    {
        _sdkParent.LogOutCallback();
    }

    public void LoginSuccess()
    {
        Logger.Log("SDKHelper:LoginSuccess()");
        _LoginSuccess();
    }
   
    private void _LoginSuccess()
    {
        _msgLoginSuccess?.Invoke();
    }

    private string reqCommonMsg(string msg)
    {
        return _sdkParent.reqCommonMsg(msg);
    }

    /// <summary>
    /// Expects msg_common::subKey[::json]. Every call first re-sends the message with a msgtolua
    /// prefix, so Lua receives "msgtolua::msg_common::..." before any local handling. The sub-key
    /// then selects asset-pack progress handling, the asset-pack error flag or plain logging.
    /// </summary>
    public void OnMsgCommonCB(string message)
    {
        Logger.Log("SDKHelper:OnMsgCommonCB() message:" + message);
        string[] msgs = Regex.Split(message, MSG_GAP);
        Logger.Log("SDKHelper:OnMsgCommonCB() msgs.Length:" + msgs.Length);
        instance.OnMessage("msgtolua::" + message);
        if (msgs.Length > 0)
        {
            switch (msgs[1])
            {
                case MSG_assetpack:
                    // Asset-pack events carry JSON with status_name and name; the progress
                    // statuses also need bytesDownloaded and totalBytesToDownload, which are
                    // parsed as int.
                    JsonData jd = JsonMapper.ToObject(msgs[2]);
                    string status = jd["status_name"].ToString();
                    string optinal_name = jd["name"].ToString();


                    // DOWNLOADING and TRANSFERRING feed the same progress call; 30 of 120 bytes,
                    // for instance, becomes SetProgressPercent(30, 120).
                    if (status == "DOWNLOADING")
                    {
                        Logger.Log("SDKHelper:OnMsgCommonCB() DOWNLOADING assetpack status_name:" + status + " if ");
                        //下载进度回调
                        int bytesDownloaded = int.Parse(jd["bytesDownloaded"].ToString());
                        int totalBytesToDownload = int.Parse(jd["totalBytesToDownload"].ToString());
                        Logger.Log("SDKHelper:OnMsgCommonCB() assetpack  asset_pack_name:" + optinal_name + ",status_name:" + status + ",bytesDownloaded:" + bytesDownloaded + ",totalBytesToDownload:" + totalBytesToDownload);
                        Core.VersionMgr.instance.SetProgressPercent(bytesDownloaded, totalBytesToDownload);

                    } else if (status == "TRANSFERRING")
                    {
                        Logger.Log("SDKHelper:OnMsgCommonCB() TRANSFERRING assetpack status_name:" + status + " if ");
                        //下载进度回调
                        int bytesDownloaded = int.Parse(jd["bytesDownloaded"].ToString());
                        int totalBytesToDownload = int.Parse(jd["totalBytesToDownload"].ToString());
                        Logger.Log("SDKHelper:OnMsgCommonCB() assetpack  asset_pack_name:" + optinal_name + ",status_name:" + status + ",bytesDownloaded:" + bytesDownloaded + ",totalBytesToDownload:" + totalBytesToDownload);
                        Core.VersionMgr.instance.SetProgressPercent(bytesDownloaded, totalBytesToDownload);
                    }
                    else if (status == "COMPLETED")
                    {
                        // Only logs: the pack name for split number 2 is compared with the
                        // reported name for the log line, and nothing is loaded from here.
                        int num = 2;
                        Engine.instance.AddContentToErrorLog("SDKHelper:OnMsgCommonCB() assetpack:" + status+",split_num:"+num.ToString());
                        string onDemandAssetPackName = SDKHelper.instance.sdkParent.GetOnDemandAssetPackNameByNum(num);
                        Logger.Log("SDKHelper:OnMsgCommonCB() COMPLETED assetpack asset_pack_name:" + optinal_name + ",status_name:" + status + ",onDemandAssetPackName:" + onDemandAssetPackName + ",split_num:" + num.ToString() + ",isTrue:" + onDemandAssetPackName.Equals(optinal_name));

                    }
                    else if (status == "FAILED")
                    {
                    }
                    else if (status == "NOT_INSTALLED")
                    {
                        Logger.Log("SDKHelper:OnMsgCommonCB() NOT_INSTALLED");
                        Engine.instance.AddContentToErrorLog("SDKHelper:OnMsgCommonCB() NOT_INSTALLED");
                    }
                    else
                    {
                        Engine.instance.AddContentToErrorLog("SDKHelper:OnMsgCommonCB() NOT_INSTALLED");
                    }
                    break;
                // Sets the static aab_error flag and logs the raw third part; nothing in this
                // class resets the flag.
                case "assetpack_error":
                    aab_error = true;
                    Engine.instance.AddContentToErrorLog("SDKHelper:OnMsgCommonCB() assetpack_error:"+ msgs[2]);
                    break;
                // With sub-key msgtolua the message reaches Lua a second time, after the
                // msgtolua-prefixed copy sent at the start of this method.
                case MSG_TO_LUA:
                    _ComMsgToLuaCB(message);
                    break;
                default:
                    Logger.Log(message);
                    break;
            }
        }
    }

    public void LoginFail()
    {
        Logger.Log("SDKHelper.LoginFail() 1 _msgLoginFail is null:" + (_msgLoginFail == null));
        if (_msgLoginFail != null)
        {
            Logger.Log("SDKHelper.LoginFail() 2");
            _msgLoginFail.Invoke();
        }
    }

    public void LoginCancel()
    {
        Logger.Log("SDKHelper.LoginCancel()");
        if (_msgLoginCancel != null)
        {
            _msgLoginCancel.Invoke();
        }
    }

	public void LoginOut()
    {
        Logger.Log("SDKHelper.LoginOut()");
        _sdkParent.LoginOut();
    }

    public void DoExit()
    {
        Logger.Log("SDKHelper.DoExit()");
        _sdkParent.DoExit();
    }

    public string GetSDKVersionCode()
    {
        return _sdkParent.GetSDKVersionCode();
    }

    public string GetSDKToken()
    {
        return _sdkParent.GetSDKToken();
    }

	public string GetUserId()
    {
        return _sdkParent.GetUserId();
    }

	public int IsSupportSwitchLogin()
    {
        return _sdkParent.IsSupportSwitchLogin();
    }

	public string GetSdkUserName()
    {
        return _sdkParent.GetSdkUserName();
    }

	public string GetGameStr()
    {
        return _sdkParent.GetGameStr();
    }

    public void SubmitExtraData(string data, int type)
    {
        _sdkParent.SubmitExtraData(data, type);
    }

    public void SetUserInfo(string data)
    {
        _sdkParent.SetUserInfo(data);
    }

    public void SetChannelVersion(string data)
    {
        _sdkParent.SetChannelVersion(data);
    }

    /// <summary>
    /// Stores both result callbacks, replacing earlier ones, and marks the game connection before
    /// the SDK opens the purchase; OnMessage clears the mark on either purchase result.
    /// </summary>
    public void Mmai(string mmaiData, Action mmaiSuccessCallBack, Action<string> mmaiFailCallBack)
    {
        Logger.Log("SDKHelper:Mmai() mmaiData:" + mmaiData);
		_mmaiSuccess = mmaiSuccessCallBack;
        _mmaiFail = mmaiFailCallBack;

        //标记串码过程中断网会弹出, 同时为了避免有些登录后会自动重连游戏, 串码后再标记可以断网
        TcpGameClientForLua.ins.dotCutNet = true;
        _sdkParent.Mmai(mmaiData);
    }

    /// <summary>
    /// The action is kept until the SDK answers with onSwitchAccount or loginOut, then runs once in
    /// place of the server request in _SwitchAccount.
    /// </summary>
    public void SwitchLogin(Action action)
    {
        Logger.Log("SDKHelper:SwitchLogin()");
        _switchAccount = action;
        _sdkParent.SwitchAccount();
    }

    public void UpdateApp(string url)
    {
        _sdkParent.UpdateApp(url);
    }

    public void OnSignalStrengthsChanged(string s)
    {
        _sdkParent.OnSignalStrengthsChanged(s);
    }

    public float GetBatteryLevel()
    {
        return _sdkParent.GetBatteryLevel();
    }

    public float GetSignalStrength()
    {
        return _sdkParent.GetSignalStrength();
    }

    public string GetCpuInfo()
    {
        return _sdkParent.GetCpuInfo();
    }

    public void InitCharge(LuaTable table)
    {
        _sdkParent.InitCharge(table);
    }

    public void SetSdkMmaiCallBack(Action<string> callBack, Action<string> callBack1)
    {
        _sdkParent.SetSdkMmaiCallBack(callBack, callBack1);
    }

    public int ChangeStoreIdToGameId(string storeId)
    {
        return _sdkParent.ChangeStoreIdToGameId(storeId);
    }

    public string GetSdkExtension()
    {
        return _sdkParent.GetSdkExtension();
    }

    public int GetSubChannelId()
    {
        return _sdkParent.GetSubChannelId();
    }

    public string GetCurChannelSubName()
    {
        return _sdkParent.GetCurChannelSubName();
    }

    public int GetGameId()
    {
        return _sdkParent.GetGameId();
    }

    public virtual void KickOff()
    {
        _sdkParent.KickOff();
    }

    public virtual string GetDeviceId()
    {
        return _sdkParent.GetDeviceId();
    }


    public virtual string GetIdentifyId()
    {
        return _sdkParent.GetIdentifyId();
    }

    public virtual string GetMeta(string key)
    {
        return _sdkParent.GetMeta(key);
    }

    /// <summary>
    /// The SDK reply must be a JSON object of strings, and "result" is returned only when "exits"
    /// equals "true". For example, {"exits":"true","result":"42"} gives "42", while
    /// {"exits":"false"} gives null; CallStringMethod below returns the raw reply instead.
    /// </summary>
    public string GetCallStringMethodResult(string className, string methodName, string json)
    {
        string result = _sdkParent.CallStringMethod(className, methodName, json);
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict = JsonMapper.ToObject<Dictionary<string, string>>(result);
        string ret = null;
        if (dict.ContainsKey("exits") && dict["exits"].Equals("true") && dict.ContainsKey("result"))
        {
            ret = dict["result"];
        }
        return ret;
    }

    public string CallStringMethod(string className, string methodName, string json)
    {
        return _sdkParent.CallStringMethod(className, methodName, json);
    }

    public void ShowAccountCenter()
    {
        _sdkParent.ShowAccountCenter();
    }

    public void CopyTextToClipboard(string str)
    {
        _sdkParent.CopyTextToClipboard(str);
    }

    public int GetEvnStatu()
    {
        return _sdkParent.GetEvn();
    }

    /// <summary>
    /// Read from VersionMgr rather than from the SDK object and cast from its enum to int.
    /// </summary>
    public int GetDeliverState()
    {
        return (int)Core.VersionMgr.instance.GetDeliverState();
    }

    public string GetNotchInfoStr()
    {
        return _sdkParent.GetNotchInfoStr();
    }

    private void _AdCallBack(string data)
    {
        _adCallBack?.Invoke(data);
    }

    /// <summary>
    /// The ad callback is replaced on each call and stays set, so every ADCallBack message goes to
    /// the latest caller.
    /// </summary>
    public void CallAD(Action<string> action)
    {
        _adCallBack = action;
        _sdkParent.CallAD();
    }

    /// <summary>
    /// Updates the local field first, then informs the SDK; the agreePrivary getter can still
    /// report true through its meta and key checks.
    /// </summary>
    public void SetPrivaryStatu(bool a)
    {
        agreePrivary = a;
        _sdkParent.SetPrivaryStatu(a);
    }

    public void SetCheckAppUpdate()
    {
        _sdkParent.SetCheckAppUpdate();
    }


    public bool GetIsNotShowScreenTimeTip()
    {
        return _sdkParent.GetIsNotShowScreenTimeTip();
    }
    public string GetAppVersion()
    {
        return _sdkParent.GetAppVersion();
    }



    #region aab 下载用到的内容
    /// <summary>
    /// Static and shared by all instances; set when an assetpack_error sub-message arrives in
    /// OnMsgCommonCB.
    /// </summary>
    public static bool aab_error = false;
    #endregion

    public struct MmaiCallBackParameter
    {
        public string token;
        public string orderId;
        public int rid;
    }
}
