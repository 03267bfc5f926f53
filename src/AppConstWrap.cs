/*
 * Registers AppConst with ToLua as a plain object type. The bool constants are entered as
 * hand-written numbers, 1 for true and 0 for false, so they match AppConst only while both are
 * edited together. The int constants are read from AppConst when registration runs. The string
 * constants and the computed paths get getters only. UserId, SocketPort and SocketAddress get
 * getter and setter pairs that read and write the static fields, so changes made from Lua are
 * visible to C#.
 */
using System;
using LuaInterface;

public class AppConstWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AppConst), typeof(object), null);
        L.RegFunction("New", new LuaCSFunction(_CreateAppConst));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Lua treats 0 as true, so these flags differ from each other only when compared with 1 or
        // 0.
        L.RegConstant("DebugMode", 1);
        L.RegConstant("ExampleMode", 0);
        L.RegConstant("UpdateMode", 0);
        L.RegConstant("AutoWrapMode", 1);
        L.RegConstant("UsePbc", 1);
        L.RegConstant("UseLpeg", 1);
        L.RegConstant("UsePbLua", 1);
        L.RegConstant("UseCJson", 1);
        L.RegConstant("UseSproto", 1);
        L.RegConstant("LuaEncode", 0);
        // Values are copied once at registration; being consts, they cannot change afterwards
        // anyway.
        L.RegConstant("TimerInterval", AppConst.TimerInterval);
        L.RegConstant("GameFrameRate", AppConst.GameFrameRate);
        L.RegVar("AppName", new LuaCSFunction(get_AppName), null);
        L.RegVar("AppPrefix", new LuaCSFunction(get_AppPrefix), null);
        L.RegVar("UserId", new LuaCSFunction(get_UserId), new LuaCSFunction(set_UserId));
        L.RegVar("SocketPort", new LuaCSFunction(get_SocketPort), new LuaCSFunction(set_SocketPort));
        L.RegVar("SocketAddress", new LuaCSFunction(get_SocketAddress), new LuaCSFunction(set_SocketAddress));
        L.RegVar("LuaBasePath", new LuaCSFunction(get_LuaBasePath), null);
        L.RegVar("LuaWrapPath", new LuaCSFunction(get_LuaWrapPath), null);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAppConst(IntPtr L)
    {
        try
        {
            // New accepts no arguments; any argument raises a Lua error.
            if (LuaDLL.lua_gettop(L) != 0)
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AppConst.New");
            }

            // The instance carries no state, since every member of AppConst is static.
            ToLua.PushObject(L, new AppConst());
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AppName(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, AppConst.AppName);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AppPrefix(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, AppConst.AppPrefix);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UserId(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, AppConst.UserId);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SocketPort(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, AppConst.SocketPort);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SocketAddress(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, AppConst.SocketAddress);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LuaBasePath(IntPtr L)
    {
        try
        {
            // The path is rebuilt from Application.dataPath on each read.
            LuaDLL.lua_pushstring(L, AppConst.LuaBasePath);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LuaWrapPath(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, AppConst.LuaWrapPath);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_UserId(IntPtr L)
    {
        try
        {
            // The value comes from stack slot 2 and overwrites the static field for all C#
            // readers.
            AppConst.UserId = ToLua.CheckString(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SocketPort(IntPtr L)
    {
        try
        {
            // The Lua number is cast to int, truncating: 8080.9 becomes 8080.
            AppConst.SocketPort = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SocketAddress(IntPtr L)
    {
        try
        {
            AppConst.SocketAddress = ToLua.CheckString(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
