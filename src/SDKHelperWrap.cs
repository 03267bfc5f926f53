using System;
using LuaInterface;

public class SDKHelperWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(SDKHelper), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("SetLoginHandler", SetLoginHandler);
        L.RegFunction("SetLoginCancel", SetLoginCancel);
        L.RegFunction("GetExitPanel", GetExitPanel);
        L.RegFunction("ShowLoginView", ShowLoginView);
        L.RegFunction("LogOut", LogOut);
        L.RegFunction("AutoLogin", AutoLogin);
        L.RegFunction("AutoLoginSpecial1", AutoLoginSpecial1);
        L.RegFunction("AutoLoginSpecial2", AutoLoginSpecial2);
        L.RegFunction("OnMessage", OnMessage);
        L.RegFunction("StopGameUpdate", StopGameUpdate);
        L.RegFunction("_SwitchAccount", _SwitchAccount);
        L.RegFunction("MmaiSuccess", MmaiSuccess);
        L.RegFunction("_MmaiSuccess", _MmaiSuccess);
        L.RegFunction("MmaiFaild", MmaiFaild);
        L.RegFunction("_MmaiFaild", _MmaiFaild);
        L.RegFunction("_ComMsgCB", _ComMsgCB);
        L.RegFunction("SetComMsgToLuaCallBack", SetComMsgToLuaCallBack);
        L.RegFunction("_ComMsgToLuaCB", _ComMsgToLuaCB);
        L.RegFunction("LoginSuccess", LoginSuccess);
        L.RegFunction("OnMsgCommonCB", OnMsgCommonCB);
        L.RegFunction("LoginFail", LoginFail);
        L.RegFunction("LoginCancel", LoginCancel);
        L.RegFunction("LoginOut", LoginOut);
        L.RegFunction("DoExit", DoExit);
        L.RegFunction("GetSDKVersionCode", GetSDKVersionCode);
        L.RegFunction("GetSDKToken", GetSDKToken);
        L.RegFunction("GetUserId", GetUserId);
        L.RegFunction("IsSupportSwitchLogin", IsSupportSwitchLogin);
        L.RegFunction("GetSdkUserName", GetSdkUserName);
        L.RegFunction("GetGameStr", GetGameStr);
        L.RegFunction("SubmitExtraData", SubmitExtraData);
        L.RegFunction("SetUserInfo", SetUserInfo);
        L.RegFunction("SetChannelVersion", SetChannelVersion);
        L.RegFunction("Mmai", Mmai);
        L.RegFunction("SwitchLogin", SwitchLogin);
        L.RegFunction("UpdateApp", UpdateApp);
        L.RegFunction("OnSignalStrengthsChanged", OnSignalStrengthsChanged);
        L.RegFunction("GetBatteryLevel", GetBatteryLevel);
        L.RegFunction("GetSignalStrength", GetSignalStrength);
        L.RegFunction("GetCpuInfo", GetCpuInfo);
        L.RegFunction("InitCharge", InitCharge);
        L.RegFunction("SetSdkMmaiCallBack", SetSdkMmaiCallBack);
        L.RegFunction("ChangeStoreIdToGameId", ChangeStoreIdToGameId);
        L.RegFunction("GetSdkExtension", GetSdkExtension);
        L.RegFunction("GetSubChannelId", GetSubChannelId);
        L.RegFunction("GetCurChannelSubName", GetCurChannelSubName);
        L.RegFunction("GetGameId", GetGameId);
        L.RegFunction("KickOff", KickOff);
        L.RegFunction("GetDeviceId", GetDeviceId);
        L.RegFunction("GetIdentifyId", GetIdentifyId);
        L.RegFunction("GetMeta", GetMeta);
        L.RegFunction("GetCallStringMethodResult", GetCallStringMethodResult);
        L.RegFunction("CallStringMethod", CallStringMethod);
        L.RegFunction("ShowAccountCenter", ShowAccountCenter);
        L.RegFunction("CopyTextToClipboard", CopyTextToClipboard);
        L.RegFunction("GetEvnStatu", GetEvnStatu);
        L.RegFunction("GetDeliverState", GetDeliverState);
        L.RegFunction("GetNotchInfoStr", GetNotchInfoStr);
        L.RegFunction("CallAD", CallAD);
        L.RegFunction("SetPrivaryStatu", SetPrivaryStatu);
        L.RegFunction("SetCheckAppUpdate", SetCheckAppUpdate);
        L.RegFunction("GetIsNotShowScreenTimeTip", GetIsNotShowScreenTimeTip);
        L.RegFunction("GetAppVersion", GetAppVersion);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("isNeedStopGameUpdate", get_isNeedStopGameUpdate, set_isNeedStopGameUpdate);
        L.RegVar("showExitPanel", get_showExitPanel, set_showExitPanel);
        L.RegVar("exitPanel", get_exitPanel, set_exitPanel);
        L.RegVar("liveness", get_liveness, set_liveness);
        L.RegVar("aab_error", get_aab_error, set_aab_error);
        L.RegVar("MSG_SEND_TO_SERVER", get_MSG_SEND_TO_SERVER, null);
        L.RegVar("MSG_LOGIN_SUCCESS", get_MSG_LOGIN_SUCCESS, null);
        L.RegVar("MSG_LOGIN_FAIL", get_MSG_LOGIN_FAIL, null);
        L.RegVar("MSG_LOGIN_CANCEL", get_MSG_LOGIN_CANCEL, null);
        L.RegVar("MSG_LOGIN_OUT", get_MSG_LOGIN_OUT, null);
        L.RegVar("MSG_MMAI_SUCCESS", get_MSG_MMAI_SUCCESS, null);
        L.RegVar("MSG_MMAI_FAIL", get_MSG_MMAI_FAIL, null);
        L.RegVar("MSG_SWITCH_ACCOUNT", get_MSG_SWITCH_ACCOUNT, null);
        L.RegVar("MSG_SDK_EXIT", get_MSG_SDK_EXIT, null);
        L.RegVar("MSG_AD_CALLBACK", get_MSG_AD_CALLBACK, null);
        L.RegVar("MSG_COMMON", get_MSG_COMMON, null);
        L.RegVar("MSG_TO_LUA", get_MSG_TO_LUA, null);
        L.RegVar("MSG_SDK", get_MSG_SDK, null);
        L.RegVar("MSG_update", get_MSG_update, null);
        L.RegVar("MSG_update_unpack", get_MSG_update_unpack, null);
        L.RegVar("MSG_split", get_MSG_split, null);
        L.RegVar("MSG_split_unpack", get_MSG_split_unpack, null);
        L.RegVar("MSG_preload", get_MSG_preload, null);
        L.RegVar("MSG_assetpack", get_MSG_assetpack, null);
        L.RegVar("MSG_GAP", get_MSG_GAP, null);
        L.RegVar("MSG_KEY_START", get_MSG_KEY_START, null);
        L.RegVar("MSG_KEY_END", get_MSG_KEY_END, null);
        L.RegVar("MSG_KEY_SUCC", get_MSG_KEY_SUCC, null);
        L.RegVar("MSG_KEY_FAIL", get_MSG_KEY_FAIL, null);
        L.RegConstant("TYPE_SELECT_SERVER", 1);
        L.RegConstant("TYPE_CREATE_ROLE", 2);
        L.RegConstant("TYPE_ENTER_GAME", 3);
        L.RegConstant("TYPE_LEVEL_UP", 4);
        L.RegConstant("TYPE_EXIT_GAME", 5);
        L.RegConstant("TYPE_START_DOWNLOAD_UPK", 200);
        L.RegConstant("TYPE_END_DOWNLOAD_UPK", 201);
        L.RegConstant("TYPE_START_UNZIP_UPK", 210);
        L.RegConstant("TYPE_END_UNZIP_UPK", 211);
        L.RegConstant("TYPE_START_DOWNLOAD_SPLIT_PACK", 220);
        L.RegConstant("TYPE_END_DOWNLOAD_SPLIT_PACK", 221);
        L.RegConstant("TYPE_START_UNZIP_SPLIT_PACK", 230);
        L.RegConstant("TYPE_END_UNZIP_SPLIT_PACK", 231);
        L.RegConstant("TYPE_START_PRELOAD_RES", 240);
        L.RegConstant("TYPE_END_PRELOAD_RES", 241);
        L.RegVar("MSG_STOP_GAMEUPDATE", get_MSG_STOP_GAMEUPDATE, null);
        L.RegVar("instance", get_instance, null);
        L.RegVar("sdkParent", get_sdkParent, null);
        L.RegVar("agreePrivary", get_agreePrivary, set_agreePrivary);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetLoginHandler(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
            System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
            obj.SetLoginHandler(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetLoginCancel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
            obj.SetLoginCancel(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetExitPanel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.GetExitPanel();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ShowLoginView(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.ShowLoginView();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.LogOut();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AutoLogin(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.AutoLogin();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AutoLoginSpecial1(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.AutoLoginSpecial1();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AutoLoginSpecial2(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.AutoLoginSpecial2();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnMessage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.OnMessage(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StopGameUpdate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.StopGameUpdate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _SwitchAccount(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj._SwitchAccount();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int MmaiSuccess(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.MmaiSuccess(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _MmaiSuccess(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj._MmaiSuccess();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int MmaiFaild(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.MmaiFaild(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _MmaiFaild(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj._MmaiFaild(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _ComMsgCB(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj._ComMsgCB(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetComMsgToLuaCallBack(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
            obj.SetComMsgToLuaCallBack(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _ComMsgToLuaCB(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj._ComMsgToLuaCB(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoginSuccess(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.LoginSuccess();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnMsgCommonCB(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.OnMsgCommonCB(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoginFail(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.LoginFail();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoginCancel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.LoginCancel();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoginOut(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.LoginOut();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DoExit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.DoExit();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSDKVersionCode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetSDKVersionCode();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSDKToken(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetSDKToken();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetUserId(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetUserId();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IsSupportSwitchLogin(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            int o = obj.IsSupportSwitchLogin();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSdkUserName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetSdkUserName();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetGameStr(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetGameStr();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SubmitExtraData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.SubmitExtraData(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetUserInfo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.SetUserInfo(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetChannelVersion(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.SetChannelVersion(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Mmai(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
            System.Action<string> arg2 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 4);
            obj.Mmai(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SwitchLogin(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
            obj.SwitchLogin(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateApp(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.UpdateApp(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSignalStrengthsChanged(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.OnSignalStrengthsChanged(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetBatteryLevel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            float o = obj.GetBatteryLevel();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSignalStrength(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            float o = obj.GetSignalStrength();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetCpuInfo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetCpuInfo();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InitCharge(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
            obj.InitCharge(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetSdkMmaiCallBack(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
            System.Action<string> arg1 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 3);
            obj.SetSdkMmaiCallBack(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ChangeStoreIdToGameId(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            int o = obj.ChangeStoreIdToGameId(arg0);
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSdkExtension(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetSdkExtension();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSubChannelId(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            int o = obj.GetSubChannelId();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetCurChannelSubName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetCurChannelSubName();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetGameId(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            int o = obj.GetGameId();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int KickOff(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.KickOff();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetDeviceId(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetDeviceId();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetIdentifyId(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetIdentifyId();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetMeta(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string o = obj.GetMeta(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetCallStringMethodResult(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            string arg2 = ToLua.CheckString(L, 4);
            string o = obj.GetCallStringMethodResult(arg0, arg1, arg2);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CallStringMethod(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            string arg2 = ToLua.CheckString(L, 4);
            string o = obj.CallStringMethod(arg0, arg1, arg2);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ShowAccountCenter(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.ShowAccountCenter();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CopyTextToClipboard(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.CopyTextToClipboard(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetEvnStatu(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            int o = obj.GetEvnStatu();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetDeliverState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            int o = obj.GetDeliverState();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetNotchInfoStr(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetNotchInfoStr();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CallAD(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
            obj.CallAD(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetPrivaryStatu(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetPrivaryStatu(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetCheckAppUpdate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            obj.SetCheckAppUpdate();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetIsNotShowScreenTimeTip(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            bool o = obj.GetIsNotShowScreenTimeTip();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAppVersion(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SDKHelper obj = (SDKHelper)ToLua.CheckObject<SDKHelper>(L, 1);
            string o = obj.GetAppVersion();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isNeedStopGameUpdate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SDKHelper obj = (SDKHelper)o;
            bool ret = obj.isNeedStopGameUpdate;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedStopGameUpdate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_showExitPanel(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, SDKHelper.showExitPanel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_exitPanel(IntPtr L)
    {
        try
        {
            ToLua.PushSealed(L, SDKHelper.exitPanel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_liveness(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, SDKHelper.liveness);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_aab_error(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, SDKHelper.aab_error);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_SEND_TO_SERVER(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_SEND_TO_SERVER);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_LOGIN_SUCCESS(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_LOGIN_SUCCESS);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_LOGIN_FAIL(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_LOGIN_FAIL);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_LOGIN_CANCEL(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_LOGIN_CANCEL);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_LOGIN_OUT(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_LOGIN_OUT);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_MMAI_SUCCESS(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_MMAI_SUCCESS);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_MMAI_FAIL(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_MMAI_FAIL);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_SWITCH_ACCOUNT(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_SWITCH_ACCOUNT);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_SDK_EXIT(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_SDK_EXIT);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_AD_CALLBACK(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_AD_CALLBACK);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_COMMON(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_COMMON);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_TO_LUA(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_TO_LUA);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_SDK(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_SDK);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_update(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_update);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_update_unpack(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_update_unpack);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_split(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_split);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_split_unpack(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_split_unpack);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_preload(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_preload);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_assetpack(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_assetpack);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_GAP(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_GAP);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_KEY_START(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_KEY_START);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_KEY_END(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_KEY_END);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_KEY_SUCC(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_KEY_SUCC);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_KEY_FAIL(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_KEY_FAIL);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MSG_STOP_GAMEUPDATE(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, SDKHelper.MSG_STOP_GAMEUPDATE);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_instance(IntPtr L)
    {
        try
        {
            ToLua.Push(L, SDKHelper.instance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_sdkParent(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SDKHelper obj = (SDKHelper)o;
            SDKParent ret = obj.sdkParent;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdkParent on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_agreePrivary(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SDKHelper obj = (SDKHelper)o;
            bool ret = obj.agreePrivary;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index agreePrivary on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isNeedStopGameUpdate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SDKHelper obj = (SDKHelper)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.isNeedStopGameUpdate = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedStopGameUpdate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_showExitPanel(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            SDKHelper.showExitPanel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_exitPanel(IntPtr L)
    {
        try
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            SDKHelper.exitPanel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_liveness(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            SDKHelper.liveness = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_aab_error(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            SDKHelper.aab_error = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_agreePrivary(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SDKHelper obj = (SDKHelper)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.agreePrivary = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index agreePrivary on a nil value");
        }
    }
}
