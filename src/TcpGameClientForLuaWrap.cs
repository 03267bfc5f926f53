using System;
using LuaInterface;

public class TcpGameClientForLuaWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(TcpGameClientForLua), typeof(object));
        L.RegFunction("Clear", Clear);
        L.RegFunction("Close", Close);
        L.RegFunction("CloseScene", CloseScene);
        L.RegFunction("Connect", Connect);
        L.RegFunction("SetConnectTimeout", SetConnectTimeout);
        L.RegFunction("SetHeartbeatDelay", SetHeartbeatDelay);
        L.RegFunction("SetHeartbeatTimeout", SetHeartbeatTimeout);
        L.RegFunction("forceReconnect", forceReconnect);
        L.RegFunction("SetReconnecting", SetReconnecting);
        L.RegFunction("GetReconnecting", GetReconnecting);
        L.RegFunction("SetConnecting", SetConnecting);
        L.RegFunction("GetConnecting", GetConnecting);
        L.RegFunction("SetIsConnectSuccess", SetIsConnectSuccess);
        L.RegFunction("GetIsConnectSuccess", GetIsConnectSuccess);
        L.RegFunction("SetReconnectedNum", SetReconnectedNum);
        L.RegFunction("GetReconnectedNum", GetReconnectedNum);
        L.RegFunction("forceReconnectScene", forceReconnectScene);
        L.RegFunction("SetReconnectingScene", SetReconnectingScene);
        L.RegFunction("GetReconnectingScene", GetReconnectingScene);
        L.RegFunction("SetConnectingScene", SetConnectingScene);
        L.RegFunction("GetConnectingScene", GetConnectingScene);
        L.RegFunction("SetIsConnectSuccessScene", SetIsConnectSuccessScene);
        L.RegFunction("GetIsConnectSuccessScene", GetIsConnectSuccessScene);
        L.RegFunction("SetReconnectedNumScene", SetReconnectedNumScene);
        L.RegFunction("GetReconnectedNumScene", GetReconnectedNumScene);
        L.RegFunction("ConnectScene", ConnectScene);
        L.RegFunction("SendStrMessage", SendStrMessage);
        L.RegFunction("SendMessage", SendMessage);
        L.RegFunction("SendSceneStrMessage", SendSceneStrMessage);
        L.RegFunction("SendSceneMessage", SendSceneMessage);
        L.RegFunction("New", _CreateTcpGameClientForLua);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("GAME", get_GAME, set_GAME);
        L.RegVar("SCENE", get_SCENE, set_SCENE);
        L.RegVar("ins", get_ins, set_ins);
        L.RegVar("dotCutNet", get_dotCutNet, set_dotCutNet);
        L.RegVar("netDelay", get_netDelay, null);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateTcpGameClientForLua(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                TcpGameClientForLua obj = new TcpGameClientForLua();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TcpGameClientForLua.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            obj.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Close(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            obj.Close();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CloseScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            obj.CloseScene();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Connect(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                obj.Connect(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                obj.Connect(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: TcpGameClientForLua.Connect");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetConnectTimeout(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetConnectTimeout(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetHeartbeatDelay(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetHeartbeatDelay(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetHeartbeatTimeout(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetHeartbeatTimeout(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int forceReconnect(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.forceReconnect(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetReconnecting(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetReconnecting(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetReconnecting(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool o = obj.GetReconnecting();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetConnecting(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetConnecting(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetConnecting(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool o = obj.GetConnecting();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetIsConnectSuccess(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetIsConnectSuccess(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetIsConnectSuccess(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool o = obj.GetIsConnectSuccess();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetReconnectedNum(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetReconnectedNum(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetReconnectedNum(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int o = obj.GetReconnectedNum();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int forceReconnectScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.forceReconnectScene(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetReconnectingScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetReconnectingScene(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetReconnectingScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool o = obj.GetReconnectingScene();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetConnectingScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetConnectingScene(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetConnectingScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool o = obj.GetConnectingScene();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetIsConnectSuccessScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetIsConnectSuccessScene(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetIsConnectSuccessScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            bool o = obj.GetIsConnectSuccessScene();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetReconnectedNumScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetReconnectedNumScene(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetReconnectedNumScene(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int o = obj.GetReconnectedNumScene();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ConnectScene(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                obj.ConnectScene(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                obj.ConnectScene(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: TcpGameClientForLua.ConnectScene");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendStrMessage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            obj.SendStrMessage(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendMessage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
            obj.SendMessage(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendSceneStrMessage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            obj.SendSceneStrMessage(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendSceneMessage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            TcpGameClientForLua obj = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
            obj.SendSceneMessage(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_GAME(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, TcpGameClientForLua.GAME);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SCENE(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, TcpGameClientForLua.SCENE);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ins(IntPtr L)
    {
        try
        {
            ToLua.PushObject(L, TcpGameClientForLua.ins);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_dotCutNet(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)o;
            bool ret = obj.dotCutNet;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index dotCutNet on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_netDelay(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)o;
            int ret = obj.netDelay;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index netDelay on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_GAME(IntPtr L)
    {
        try
        {
            string arg0 = ToLua.CheckString(L, 2);
            TcpGameClientForLua.GAME = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SCENE(IntPtr L)
    {
        try
        {
            string arg0 = ToLua.CheckString(L, 2);
            TcpGameClientForLua.SCENE = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ins(IntPtr L)
    {
        try
        {
            TcpGameClientForLua arg0 = (TcpGameClientForLua)ToLua.CheckObject<TcpGameClientForLua>(L, 2);
            TcpGameClientForLua.ins = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_dotCutNet(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            TcpGameClientForLua obj = (TcpGameClientForLua)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.dotCutNet = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index dotCutNet on a nil value");
        }
    }
}
