/*
 * Provides the default, mostly inert implementation of a platform SDK bridge as a persistent
 * MonoBehaviour, covering login, account, "Mmai" results, device queries, asset-pack delivery and
 * Java interop. On Awake it survives scene loads and calls Init with its GameObject's name.
 * Outgoing events go as strings through SDKHelper.instance.OnMessage. "Mmai" results come back
 * through MmaiSuccess and MmaiFaild, which invoke the delegates stored by SetSdkMmaiCallBack.
 * Every method except _InitPlatform, _OnMessage and SetSdkMmaiCallBack is virtual, and the
 * defaults return -1, 0, "", "--", false or null, or only log, so callers get neutral values when
 * nothing overrides them.
 */
using UnityEngine;
using System;
using LuaInterface;
using Core;
using Core.Utilities;

public class SDKParent : MonoBehaviour
{
    /// <summary>
    /// Message strings handed to SDKHelper.instance.OnMessage; of these, the class itself sends
    /// only MSG_MMAI_SUCCESS (from Mmai) and MSG_AD_CALLBACK (from CallAD).
    /// </summary>
    public const string MSG_LOGIN_SUCCESS = "loginSuccess";
    public const string MSG_LOGIN_FAIL = "loginFail";
    public const string MSG_MMAI_SUCCESS = "mmaiSuccess";
    public const string MSG_MMAI_FAIL = "mmaiFail";
    public const string MSG_BIND_SUCCESS = "bindSuccess";
    public const string MSG_GET_DEVEICES_INFO_FINISH = "MSG_GET_DEVEICES_INFO_FINISH";
    public const string MSG_AD_CALLBACK = "ADCallBack";

    /// <summary>
    /// Stored by SetSdkMmaiCallBack and invoked by MmaiSuccess with the data string it receives.
    /// </summary>
    protected System.Action<string> _successCallBack;
    /// <summary>
    /// Stored by SetSdkMmaiCallBack together with the success delegate and invoked by MmaiFaild.
    /// </summary>
    protected System.Action<string> _faildCallBack;
    /// <summary>
    /// Read only in OnMsgCommonCB; nothing in this class assigns it, so it stays null unless a
    /// derived class sets it.
    /// </summary>
    protected System.Action<string> _msgCommonCB;

    protected struct PConfig
    {
        public int gameId;
        public string storeId;
        public int price;
    }

    /// <summary>
    /// Init runs here rather than in Start, so the platform is set up before any Start method in
    /// the scene reads from it.
    /// </summary>
    protected virtual void Awake()
    {
        Logger.Log("SDKParent.Awake()");
        // Passing the component keeps its whole GameObject alive across scene loads, so the object
        // whose name went to Init keeps existing.
        DontDestroyOnLoad(this);
        _InitPlatform();
    }

    protected virtual void Start()
    {
        Logger.Log("SDKParent.Start()");
    }

    /// <summary>
    /// -1 is the default platform id; GetUseSdk and ChangeStoreIdToGameId use the same -1 default.
    /// </summary>
    public virtual int GetPlatformId()
    {
        return -1;
    }

    ///检测版本更新
    public virtual void SetCheckAppUpdate()
    {
        Logger.Log("SetCheckAppUpdate");
    }

    public virtual int GetUseSdk()
    {
        return -1;
    }

    public virtual string GetHostUrl()
    {
        return "";
    }

    public virtual string GetWebUrl()
    {
        return "";
    }

    public virtual string GetVersionUrl()
    {
        return "";
    }

    public virtual bool GetIsNotShowScreenTimeTip()
    {
        return false;
    }

    ///------------------SDK cs 调用内部接口
    public virtual void Init(string callBackObjectName)
    {
        Logger.Log("SDKParent.Init()");
    }

    /// <summary>
    /// Gives Init the GameObject's name as callBackObjectName. Awake calls this once, and since it
    /// is public it can also be called again later.
    /// </summary>
    public void _InitPlatform()
    {
        Init(gameObject.name);
    }

    public virtual void ShowLoginView()
    {
    }

    /// <summary>
    /// The default reports a login failure through SDKHelper at once, so a caller waiting on the
    /// result gets a failure rather than no answer.
    /// </summary>
    public virtual void AutoLogin()
    {
        Logger.Log("SDKParent.AutoLogin()");
        SDKHelper.instance.LoginFail();
    }

    public virtual void AutoLoginSpecial1()
    {
        Logger.Log("SDKParent.AutoLoginSpecial1()");
    }

    public virtual void AutoLoginSpecial2()
    {
    }

    public virtual void DoExit()
    {
    }

    //强制登出
    public virtual void LoginOut()
    {
        Logger.Log("SDKParent.LoginOut()");
    }

    /// <summary>
    /// Passes the raw message string straight to SDKHelper.instance.OnMessage; the message
    /// constants above are the values sent this way.
    /// </summary>
    protected void _OnMessage(string message)
    {
        SDKHelper.instance.OnMessage(message);
    }

    public virtual void LogOutCallback()
    {
    }

    //宝箱SDK demo
    public virtual string GetSDKVersionCode()
    {
        return "";
    }

    public virtual string GetSDKToken()
    {
        return "";
    }

    public virtual void SetSDKToken(string sdk_token)
    {
    }

    public virtual string GetUserId()
    {
        return "";
    }

    public virtual void SetUserId(string user_id)
    {
    }

    public virtual string GetUserName()
    {
        return "";
    }

    ///	是否支持
    /// 89,91,93,98,92
    public virtual int IsSupportSwitchLogin()
    {
        // The default reports 1 for switch-login support.
        return 1;
    }

    public virtual void SetUserInfo(string data)
    {
    }

    public virtual void SetChannelVersion(string data)
    {
    }

    public virtual void SubmitExtraData(string data, int type)
    {
    }

    /// <summary>
    /// Returns 0 for every data string.
    /// </summary>
    public virtual int isSupportFunc(string data)
    {
        return 0;
    }

    public virtual void requestPermissionsEx()
    {
    }

    /// <summary>
    /// Acts as a toggle on SDKHelper.showExitPanel: the first call loads the panel and the next
    /// destroys it. ExitPanel.OnDestroy resets the flag, so the next call loads the panel again.
    /// </summary>
    public virtual void GetExitPanel()
    {
        // The flag is set before the async load starts, so a second call made while loading falls
        // into the else branch; with exitPanel still null, nothing is destroyed and the flag stays
        // true until ExitPanel.OnDestroy resets it.
        if (SDKHelper.showExitPanel == false)
        {
            SDKHelper.showExitPanel = true;
            // Loads "UI_ExitPanel" from the "MAIN" group under Scene.instance.uiLayer2D; the
            // callback stores the instance in SDKHelper.exitPanel before filling in its labels.
            Core.Utilities.Resourcer.GetAsync("MAIN", "UI_ExitPanel", Core.Scene.instance.uiLayer2D, (go) =>
            {
                Logger.Log("AssetsBehaviour.GetExitPanel() Resourcer.GetAsync(MAIN, UI_ExitPanel) callback");
                SDKHelper.exitPanel = go;
                // These Find paths must match the prefab's hierarchy. Find returns null for a
                // missing path, so GetComponent then throws and the remaining labels are left
                // unset.
                go.transform.Find("trsContent/txt_title").GetComponent<UILabel>().text = GameConfig.instance.GetLanguageById(LanguageId.Notice);
                go.transform.Find("trsContent/txt_label").GetComponent<UILabel>().text = GameConfig.instance.GetLanguageById(LanguageId.ExitGame);
                go.transform.Find("trsContent/btn_cancel/Label").GetComponent<UILabel>().text = GameConfig.instance.GetLanguageById(LanguageId.Cancel);
                go.transform.Find("trsContent/btn_ok/Label").GetComponent<UILabel>().text = GameConfig.instance.GetLanguageById(LanguageId.Confirm);
            });
        }
        else
        {
            if (SDKHelper.exitPanel != null)
            {
                // Unity's Destroy takes effect at the end of the frame, and SDKHelper.exitPanel
                // still points to the destroyed object because it is not cleared here.
                Destroy(SDKHelper.exitPanel);
            }
        }
    }

    /// <summary>
    /// The default ignores mmaiData and reports MSG_MMAI_SUCCESS immediately, without calling
    /// _successCallBack.
    /// </summary>
    public virtual void Mmai(string mmaiData)
    {
        SDKHelper.instance.OnMessage(MSG_MMAI_SUCCESS);
    }

    //切换账号
    public virtual void SwitchAccount()
    {
        // Sends the literal "onSwitchAccount" rather than one of the constants above.
        SDKHelper.instance.OnMessage("onSwitchAccount");
    }

    public virtual void UpdateApp(string url)
    {
        // Application.OpenURL passes the url to the system's default handler, such as a browser or
        // store.
        Application.OpenURL(url);
    }

    public virtual string GetSdkUserName()
    {
        return "";
    }

    public virtual string GetGameStr()
    {
        return "";
    }

    /// <summary>
    /// -1 is the default for battery level and signal strength.
    /// </summary>
    public virtual float GetBatteryLevel()
    {
        return -1;
    }

    public virtual float GetSignalStrength()
    {
        return -1;
    }

    /// <summary>
    /// "--" is returned in place of CPU details.
    /// </summary>
    public virtual string GetCpuInfo()
    {
        return "--";
    }

    public virtual void OnSignalStrengthsChanged(string s)
    {
    }

    public virtual void InitCharge(LuaTable table)
    {
    }

    /// <summary>
    /// With no delegate registered, the result is dropped without error.
    /// </summary>
    public virtual void MmaiSuccess(string data)
    {
        if (_successCallBack != null)
        {
            _successCallBack(data);
        }
    }

    public virtual void OnMsgCommonCB(string data)
    {
        if (_msgCommonCB != null)
        {
            _msgCommonCB(data);
        }
    }

    public virtual void MmaiFaild(string data)
    {
        if (_faildCallBack != null)
        {
            _faildCallBack(data);
        }
    }

    //买量接入
    public void SetSdkMmaiCallBack(System.Action<string> callBack, System.Action<string> callBack1)
    {
        _successCallBack = callBack;
        _faildCallBack = callBack1;
    }

    ///华为
    public virtual int ChangeStoreIdToGameId(string storeId)
    {
        return -1;
    }

    //获取官方登录标签信息
    public virtual string GetSdkExtension()
    {
        return "";
    }

    public virtual int GetSubChannelId()
    {
        return 0;
    }

    // 显示用
    public virtual string GetCurChannelSubName()
    {
        return "";
    }

    /// <summary>
    /// Logs the three arguments joined with no separator and always returns JSON marking the call
    /// as not existing, whatever the arguments.
    /// </summary>
    public virtual string CallStringMethod(string className, string methodName, string json)
    {
        Logger.Log("OnMessage:" + className + methodName + json);
        return "{\"exist\":\"false\"}";
    }

    public virtual void ShowAccountCenter()
    {
    }

    public virtual void CopyTextToClipboard(string str)
    {
    }

    /// <summary>
    /// The default environment value and the default game id are both 1.
    /// </summary>
    public virtual int GetEvn()
    {
        return 1;
    }

    public virtual int GetGameId()
    {
        return 1;
    }

    public virtual void KickOff()
    {
    }

    public virtual string GetDeviceId()
    {
        return "";
    }

    public virtual string GetIdentifyId()
    {
        return "";
    }

    public virtual string GetNotchInfoStr()
    {
        return "";
    }

    public virtual string GetMeta(string key)
    {
        return "";
    }

    /// <summary>
    /// Reports MSG_AD_CALLBACK at once, with no ad shown.
    /// </summary>
    public virtual void CallAD()
    {
        SDKHelper.instance.OnMessage(MSG_AD_CALLBACK);
    }

    public virtual string reqCommonMsg(string key)
    {
        return "";
    }

    ///---------------------AAB
    ///请求查询asset_packname对应分包状态
    public virtual void queryAssetPackStatusByName(string asset_pack_name)
    {
        Logger.Log("SDKParent:queryAssetPackStatusByName()");
    }

    public virtual void QueryAllAssetPackStates()
    {
        Logger.Log("SDKParent:QueryAllAssetPackStates()");
    }

    //请求下载整包asset_pack_name
    public virtual void reqestDownLoadAssetPackByName(string asset_pack_name)
    {
        Logger.Log("SDKParent:reqestDownLoadAssetPackByName() asset_pack_name:" + asset_pack_name);
    }

    ///asset_pack名字根据当前语言环境获取
    public virtual string GetOnDemandAssetPackNameByNum(int split_num)
    {
        // Unlike its neighbours this one does not log; it returns "" for every split_num.
        return "";
    }

    //根据语言环境请求下载asset_pack_name
    public virtual void reqestDownLoadAssetPackBySplitNum(int split_num)
    {
        Logger.Log("SDKParent:reqestDownLoadAssetPackBySplitNum() split_num:" + split_num);
    }

    public virtual void reqestDownLoadAllAssetPacks()
    {
        Logger.Log("SDKParent:reqestDownLoadAllAssetPacks()");
    }

    ///获取asset_pack_name分包状态returnMsg
    public virtual string GetAssetPackStatus(string asset_pack_name)
    {
        Logger.Log("SDKParent:GetAssetPackStatus() asset_pack_name:" + asset_pack_name);
        return "";
    }

    //获取asset_pack_name分包路径returnMsg
    public virtual string getAbsoluteAssetPath(string asset_pack_name)
    {
        Logger.Log("SDKParent:getAbsoluteAssetPath() asset_pack_name:" + asset_pack_name);
        return "";
    }

    //根据语言环境获取asset_pack_name分包路径returnMsg
    public virtual string getAbsoluteAssetPathBySplitNum(int split_num)
    {
        Logger.Log("SDKParent:getAbsoluteAssetPathBySplitNum() split_num:" + split_num);
        return "";
    }

    public virtual string getFastFollowAbsoluteAssetPath()
    {
        Logger.Log("SDKParent:getFastFollowAbsoluteAssetPath()");
        return "";
    }

    //注册监听回调
    public virtual void registerListenerAAB()
    {
        Logger.Log("SDKParent:registerListenerAAB()");
    }

    //反注册监听回调
    public virtual void unregisterListenerAAB()
    {
        Logger.Log("SDKParent:unregisterListenerAAB()");
    }

    //清除监听回调
    public virtual void clearListenersAAB()
    {
        Logger.Log("SDKParent:clearListenersAAB()");
    }

    ///取消asset_pack_name的加载
    public virtual string cancelAAB(string asset_pack_name)
    {
        // Returns "" for any asset_pack_name; cancelAABBySplitNum does the same for any split_num.
        Logger.Log("SDKParent:cancelAAB() asset_pack_name:" + asset_pack_name);
        return "";
    }

    ///根据语言环境取消asset_pack_name的加载
    public virtual string cancelAABBySplitNum(int split_num)
    {
        Logger.Log("SDKParent:cancelAABBySplitNum() split_num:" + split_num);
        return "";
    }

    //卸载分包asset_pack_name
    public virtual void removePackAAB(string asset_pack_name)
    {
        Logger.Log("SDKParent:removePackAAB() asset_pack_name:" + asset_pack_name);
    }

    ///根据语言环境卸载下载asset_pack_name
    public virtual void removePackBySplitNum(int split_num)
    {
        Logger.Log("SDKParent:removePackBySplitNum() split_num:" + split_num);
    }

    ///根据语言环境查询下载的资源包中是否存在文件
    public virtual bool isExistInAssetPackBySplitNumAndPath(int split_num, string relativeAssetPath)
    {
        Logger.Log("SDKParent:isExistInAssetPackBySplitNumAndPath() split_num:" + split_num + ",relativeAssetPath:" + relativeAssetPath);
        return false;
    }

    //根据分包名称和路径查询下载的资源包中是否存在文件
    public virtual bool isExistByAssetPackNameAndPath(string asset_pack_name, string relativeAssetPath)
    {
        Logger.Log("SDKParent:isExistByAssetPackNameAndPath() asset_pack_name:" + asset_pack_name + ",relativeAssetPath:" + relativeAssetPath);
        return false;
    }

    #region 工具 
    /// <summary>
    /// The tool defaults return "" for the app version, null for the Java class and static method
    /// calls, and 0 for int fields.
    /// </summary>
    public virtual string GetAppVersion()
    {
        return "";
    }

    public virtual object GetAndroidJavaClass(string full_class_name)
    {
        return null;
    }

    public virtual object CallStaticMethodInJava(string full_class_name, string method, string[] paraType, object[] paraValue)
    {
        return null;
    }

    public virtual object GetStaticFieldInJava(string full_class_name, string fieldName)
    {
        return null;
    }

    public virtual int GetStaticFieldIntInJava(string full_class_name, string fieldName)
    {
        return 0; ;
    }

    /// <summary>
    /// Returns null rather than "", so callers must handle a null string here.
    /// </summary>
    public virtual string GetStaticFieldStringInJava(string full_class_name, string fieldName)
    {
        return null;
    }

    public virtual void SetStaticFieldInJava(string full_class_name, string fieldName, object fieldValue)
    {
    }

    /// <summary>
    /// The common_fun_* group picks behaviour by method_name with two string arguments. The
    /// defaults ignore all three and return nothing, 0 or "".
    /// </summary>
    public virtual void common_fun_void(string method_name, string arg1, string arg2)
    {
    }

    public virtual int common_fun_int(string method_name, string arg1, string arg2)
    {
        return 0;
    }

    public virtual long common_fun_long(string method_name, string arg1, string arg2)
    {
        return 0;
    }

    public virtual float common_fun_float(string method_name, string arg1, string arg2)
    {
        return 0;
    }

    public virtual double common_fun_double(string method_name, string arg1, string arg2)
    {
        return 0;
    }

    public virtual string common_fun_string(string method_name, string arg1, string arg2)
    {
        return "";
    }

    /// <summary>
    /// The default ignores the flag.
    /// </summary>
    public virtual void SetPrivaryStatu(bool a)
    {
    }

    #endregion
}
