using System;
using LuaInterface;

public class EngineWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Engine), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("AddTickObject", AddTickObject);
        L.RegFunction("RemoveTickObject", RemoveTickObject);
        L.RegFunction("CheckIsCheckNetNotMax", CheckIsCheckNetNotMax);
        L.RegFunction("downloadPicture", downloadPicture);
        L.RegFunction("StartUp", StartUp);
        L.RegFunction("ReStartGame", ReStartGame);
        L.RegFunction("InitGame", InitGame);
        L.RegFunction("ClearGame", ClearGame);
        L.RegFunction("DoAfter", DoAfter);
        L.RegFunction("DoAfterFrame", DoAfterFrame);
        L.RegFunction("_DoAfterFrame", _DoAfterFrame);
        L.RegFunction("DoAfterTime", DoAfterTime);
        L.RegFunction("_DoAfterTime", _DoAfterTime);
        L.RegFunction("AddContentToErrorLog", AddContentToErrorLog);
        L.RegFunction("GetLogError", GetLogError);
        L.RegFunction("ShowLogPanel", ShowLogPanel);
        L.RegFunction("AddPauseDelegate", AddPauseDelegate);
        L.RegFunction("AddResumeDelegate", AddResumeDelegate);
        L.RegFunction("RemovePauseDelegate", RemovePauseDelegate);
        L.RegFunction("RemoveResumeDelegate", RemoveResumeDelegate);
        L.RegFunction("SetQuitCallback", SetQuitCallback);
        L.RegFunction("SetPauseCallback", SetPauseCallback);
        L.RegFunction("SetFocusCallback", SetFocusCallback);
        L.RegFunction("RemoveQuitWait", RemoveQuitWait);
        L.RegFunction("AddQuitAction", AddQuitAction);
        L.RegFunction("RemoveQuitAction", RemoveQuitAction);
        L.RegFunction("Enqueue", Enqueue);
        L.RegFunction("Exists", Exists);
        L.RegFunction("StartRequestText", StartRequestText);
        L.RegFunction("StartRequestFile", StartRequestFile);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("strBuilder", get_strBuilder, set_strBuilder);
        L.RegVar("remote_versionData", get_remote_versionData, set_remote_versionData);
        L.RegVar("_logPanel", get__logPanel, set__logPanel);
        L.RegVar("_pauseDelegate", get__pauseDelegate, set__pauseDelegate);
        L.RegVar("_resumeDelegate", get__resumeDelegate, set__resumeDelegate);
        L.RegVar("isWeChat", get_isWeChat, set_isWeChat);
        L.RegVar("isShowingExitPanel", get_isShowingExitPanel, set_isShowingExitPanel);
        L.RegVar("isShowGUILog", get_isShowGUILog, set_isShowGUILog);
        L.RegVar("instance", get_instance, null);
        L.RegVar("isQuitting", get_isQuitting, null);
        L.RegVar("mTimeScale", get_mTimeScale, set_mTimeScale);
        L.RegVar("isFirstLogin", get_isFirstLogin, set_isFirstLogin);
        L.RegVar("httpLoader", get_httpLoader, null);
        L.RegVar("isNeedCheckNet", get_isNeedCheckNet, set_isNeedCheckNet);
        L.RegVar("logCallBack", get_logCallBack, set_logCallBack);
        L.RegFunction("LogCallBack", Engine_LogCallBack);
        L.RegFunction("OnActionDelegate", Engine_OnActionDelegate);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddTickObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Core.Interface.ITickObject arg0 = (Core.Interface.ITickObject)ToLua.CheckObject<Core.Interface.ITickObject>(L, 1);
            Engine.AddTickObject(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveTickObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Core.Interface.ITickObject arg0 = (Core.Interface.ITickObject)ToLua.CheckObject<Core.Interface.ITickObject>(L, 1);
            Engine.RemoveTickObject(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CheckIsCheckNetNotMax(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            bool o = obj.CheckIsCheckNetNotMax();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int downloadPicture(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            string arg2 = ToLua.CheckString(L, 4);
            System.Action<UnityEngine.Networking.UnityWebRequest> arg3 = (System.Action<UnityEngine.Networking.UnityWebRequest>)ToLua.CheckDelegate<System.Action<UnityEngine.Networking.UnityWebRequest>>(L, 5);
            obj.downloadPicture(arg0, arg1, arg2, arg3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StartUp(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            obj.StartUp();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ReStartGame(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.ReStartGame(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InitGame(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            obj.InitGame();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ClearGame(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                obj.ClearGame();
                return 0;
            }
            else if (count == 2)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.ClearGame(arg0);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Engine.ClearGame");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DoAfter(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3 && TypeChecker.CheckTypes<int, System.Action>(L, 2))
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
                obj.DoAfter(arg0, arg1);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes<float, System.Action>(L, 2))
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
                System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
                obj.DoAfter(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Engine.DoAfter");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DoAfterFrame(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
            obj.DoAfterFrame(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _DoAfterFrame(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
            System.Collections.IEnumerator o = obj._DoAfterFrame(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DoAfterTime(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
            obj.DoAfterTime(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _DoAfterTime(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
            System.Collections.IEnumerator o = obj._DoAfterTime(arg0, arg1);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddContentToErrorLog(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.AddContentToErrorLog(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetLogError(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            string o = obj.GetLogError();
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ShowLogPanel(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            obj.ShowLogPanel();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddPauseDelegate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            Engine.OnActionDelegate arg0 = (Engine.OnActionDelegate)ToLua.CheckDelegate<Engine.OnActionDelegate>(L, 2);
            obj.AddPauseDelegate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddResumeDelegate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            Engine.OnActionDelegate arg0 = (Engine.OnActionDelegate)ToLua.CheckDelegate<Engine.OnActionDelegate>(L, 2);
            obj.AddResumeDelegate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemovePauseDelegate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            Engine.OnActionDelegate arg0 = (Engine.OnActionDelegate)ToLua.CheckDelegate<Engine.OnActionDelegate>(L, 2);
            obj.RemovePauseDelegate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveResumeDelegate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            Engine.OnActionDelegate arg0 = (Engine.OnActionDelegate)ToLua.CheckDelegate<Engine.OnActionDelegate>(L, 2);
            obj.RemoveResumeDelegate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetQuitCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.SetQuitCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetPauseCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.SetPauseCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetFocusCallback(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.SetFocusCallback(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveQuitWait(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            obj.RemoveQuitWait();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddQuitAction(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
            obj.AddQuitAction(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveQuitAction(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
            obj.RemoveQuitAction();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Enqueue(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && TypeChecker.CheckTypes<System.Collections.IEnumerator>(L, 2))
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)ToLua.CheckObject<System.Collections.IEnumerator>(L, 2);
                obj.Enqueue(arg0);
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes<System.Action>(L, 2))
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
                obj.Enqueue(arg0);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Engine.Enqueue");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Exists(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            bool o = Engine.Exists();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StartRequestText(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                System.Action<int, object, string> arg1 = (System.Action<int, object, string>)ToLua.CheckDelegate<System.Action<int, object, string>>(L, 3);
                obj.StartRequestText(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                System.Action<int, object, string> arg1 = (System.Action<int, object, string>)ToLua.CheckDelegate<System.Action<int, object, string>>(L, 3);
                UnityEngine.WWWForm arg2 = (UnityEngine.WWWForm)ToLua.CheckObject<UnityEngine.WWWForm>(L, 4);
                obj.StartRequestText(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                System.Action<int, object, string> arg1 = (System.Action<int, object, string>)ToLua.CheckDelegate<System.Action<int, object, string>>(L, 3);
                UnityEngine.WWWForm arg2 = (UnityEngine.WWWForm)ToLua.CheckObject<UnityEngine.WWWForm>(L, 4);
                System.Action<float> arg3 = (System.Action<float>)ToLua.CheckDelegate<System.Action<float>>(L, 5);
                obj.StartRequestText(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Engine.StartRequestText");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int StartRequestFile(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                System.Action<int, object, string> arg1 = (System.Action<int, object, string>)ToLua.CheckDelegate<System.Action<int, object, string>>(L, 3);
                obj.StartRequestFile(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                Engine obj = (Engine)ToLua.CheckObject<Engine>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                System.Action<int, object, string> arg1 = (System.Action<int, object, string>)ToLua.CheckDelegate<System.Action<int, object, string>>(L, 3);
                System.Action<float> arg2 = (System.Action<float>)ToLua.CheckDelegate<System.Action<float>>(L, 4);
                obj.StartRequestFile(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Engine.StartRequestFile");
            }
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
    static int get_strBuilder(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            System.Text.StringBuilder ret = obj.strBuilder;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index strBuilder on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_remote_versionData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            string ret = obj.remote_versionData;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index remote_versionData on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__logPanel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            LogPanel ret = obj._logPanel;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _logPanel on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__pauseDelegate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            Engine.OnActionDelegate ret = obj._pauseDelegate;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pauseDelegate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get__resumeDelegate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            Engine.OnActionDelegate ret = obj._resumeDelegate;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _resumeDelegate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isWeChat(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, Engine.isWeChat);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isShowingExitPanel(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, Engine.isShowingExitPanel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isShowGUILog(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, Engine.isShowGUILog);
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
            ToLua.Push(L, Engine.instance);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isQuitting(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, Engine.isQuitting);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mTimeScale(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushnumber(L, Engine.mTimeScale);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isFirstLogin(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushboolean(L, Engine.isFirstLogin);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_httpLoader(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            HttpLoader ret = obj.httpLoader;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index httpLoader on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isNeedCheckNet(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            bool ret = obj.isNeedCheckNet;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedCheckNet on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_logCallBack(IntPtr L)
    {
        ToLua.Push(L, new EventObject(typeof(Engine.LogCallBack)));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_strBuilder(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
            obj.strBuilder = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index strBuilder on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_remote_versionData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            string arg0 = ToLua.CheckString(L, 2);
            obj.remote_versionData = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index remote_versionData on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__logPanel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            LogPanel arg0 = (LogPanel)ToLua.CheckObject<LogPanel>(L, 2);
            obj._logPanel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _logPanel on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__pauseDelegate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            Engine.OnActionDelegate arg0 = (Engine.OnActionDelegate)ToLua.CheckDelegate<Engine.OnActionDelegate>(L, 2);
            obj._pauseDelegate = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pauseDelegate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set__resumeDelegate(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            Engine.OnActionDelegate arg0 = (Engine.OnActionDelegate)ToLua.CheckDelegate<Engine.OnActionDelegate>(L, 2);
            obj._resumeDelegate = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index _resumeDelegate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isWeChat(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            Engine.isWeChat = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isShowingExitPanel(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            Engine.isShowingExitPanel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isShowGUILog(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            Engine.isShowGUILog = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mTimeScale(IntPtr L)
    {
        try
        {
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            Engine.mTimeScale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isFirstLogin(IntPtr L)
    {
        try
        {
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            Engine.isFirstLogin = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isNeedCheckNet(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Engine obj = (Engine)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.isNeedCheckNet = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedCheckNet on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_logCallBack(IntPtr L)
    {
        try
        {
            EventObject arg0 = null;

            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'Engine.logCallBack' can only appear on the left hand side of += or -= when used outside of the type 'Engine'");
            }

            if (arg0.op == EventOp.Add)
            {
                Engine.LogCallBack ev = (Engine.LogCallBack)arg0.func;
                Engine.logCallBack += ev;
            }
            else if (arg0.op == EventOp.Sub)
            {
                Engine.LogCallBack ev = (Engine.LogCallBack)arg0.func;
                Engine.logCallBack -= ev;
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Engine_LogCallBack(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate arg1 = DelegateTraits<Engine.LogCallBack>.Create(func);
                ToLua.Push(L, arg1);
            }
            else
            {
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate arg1 = DelegateTraits<Engine.LogCallBack>.Create(func, self);
                ToLua.Push(L, arg1);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Engine_OnActionDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate arg1 = DelegateTraits<Engine.OnActionDelegate>.Create(func);
                ToLua.Push(L, arg1);
            }
            else
            {
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate arg1 = DelegateTraits<Engine.OnActionDelegate>.Create(func, self);
                ToLua.Push(L, arg1);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
