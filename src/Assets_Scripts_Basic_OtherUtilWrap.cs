/*
 * Exposes the static helpers of OtherUtil to Lua through ToLua. Register declares a Lua class and
 * binds each name to a callback that checks the Lua stack, converts the arguments, calls the
 * matching C# member and pushes any result. Each callback returns how many values it left on the
 * stack: 1 for getters and value-returning calls, 0 for void calls and setters. A C# exception,
 * including a failed argument check, is caught and turned into a Lua error by toluaL_exception.
 * The static field age and the property Age are bound as two Lua variables that share one stored
 * value.
 */
using System;
using LuaInterface;
using Assets.Scripts.Basic;

public class Assets_Scripts_Basic_OtherUtilWrap
{
    /// <summary>
    /// Must run on an open LuaState before Lua code looks up OtherUtil; every call between
    /// BeginClass and EndClass attaches to that one class table.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers OtherUtil with object as its base type.
        L.BeginClass(typeof(OtherUtil), typeof(object), null);
        L.RegFunction("test_ret_string", test_ret_string);
        L.RegFunction("test_ret_void", test_ret_void);
        L.RegFunction("say_hello", say_hello);
        L.RegFunction("say_age", say_age);
        L.RegFunction("say_hello_all", say_hello_all);
        L.RegFunction("removePackBySplitNum", removePackBySplitNum);
        L.RegFunction("cancelAABBySplitNum", cancelAABBySplitNum);
        L.RegFunction("GetUpdateUpkCompressMode", GetUpdateUpkCompressMode);
        L.RegFunction("GetAppSpliteCompressMode", GetAppSpliteCompressMode);
        L.RegFunction("SetConnectTimeout", SetConnectTimeout);
        L.RegFunction("SetHeartbeatDelay", SetHeartbeatDelay);
        L.RegFunction("SetHeartbeatTimeout", SetHeartbeatTimeout);
        L.RegFunction("SetProgressPercent", SetProgressPercent);
        L.RegFunction("startAppSplitDecode", startAppSplitDecode);
        L.RegFunction("AppSplitError", AppSplitError);
        L.RegFunction("GetCurSplit", GetCurSplit);
        L.RegFunction("GetValueByKeyFromJsonData", GetValueByKeyFromJsonData);
        L.RegFunction("GetSDKValueByKey", GetSDKValueByKey);
        L.RegFunction("SetSDKValueByKey", SetSDKValueByKey);
        // New builds an instance, but every bound function is static and works without one.
        L.RegFunction("New", _CreateAssets_Scripts_Basic_OtherUtil);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // age and Age reach the same static int because Age's accessors read and write the age
        // field, so setting Age to 7 from Lua makes age read 7 too.
        L.RegVar("age", get_age, set_age);
        L.RegVar("Age", get_Age, set_Age);
        L.EndClass();
    }

    /// <summary>
    /// Accepts only a call with no arguments; any other argument count raises a Lua error instead
    /// of constructing an object.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAssets_Scripts_Basic_OtherUtil(IntPtr L)
    {
        try
        {
            // lua_gettop gives the argument count, because a C function called from Lua sees only
            // its own arguments on the stack.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                OtherUtil obj = new OtherUtil();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Basic.OtherUtil.New");
            }
        }
        catch (Exception e)
        {
            // Converts a thrown C# exception into a Lua error so it does not cross the native
            // boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int test_ret_string(IntPtr L)
    {
        try
        {
            // CheckArgsCount raises an error when the argument count differs from the one given,
            // so the call below never runs with missing or stray arguments.
            ToLua.CheckArgsCount(L, 0);
            string result = OtherUtil.test_ret_string();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int test_ret_void(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            OtherUtil.test_ret_void();
            // Returns 0 because the wrapped method yields no value, so Lua receives nothing.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int say_hello(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // CheckString raises a Lua error if argument 1 cannot be read as a string; with msg
            // "bob" the pushed result is "say hello bob".
            string msg = ToLua.CheckString(L, 1);
            string result = OtherUtil.say_hello(msg);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int say_age(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // luaL_checknumber yields a double and the cast truncates toward zero, so passing 4.9
            // from Lua gives an age of 4.
            int age = (int)LuaDLL.luaL_checknumber(L, 1);
            // say_age stores age + 1 in the shared static field and returns it: passing 4 leaves
            // both age and Age at 5 and pushes 5.
            int result = OtherUtil.say_age(age);
            LuaDLL.lua_pushinteger(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int say_hello_all(IntPtr L)
    {
        try
        {
            // Exactly two arguments, name first; with name "hero" and age 3 the pushed string is
            // "hero age is 3".
            ToLua.CheckArgsCount(L, 2);
            string name = ToLua.CheckString(L, 1);
            int age = (int)LuaDLL.luaL_checknumber(L, 2);
            string result = OtherUtil.say_hello_all(name, age);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int removePackBySplitNum(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The split number is truncated to int and forwarded through OtherUtil to
            // TryUpdate.UpdatePack; Lua gets no result back.
            int num = (int)LuaDLL.luaL_checknumber(L, 1);
            OtherUtil.removePackBySplitNum(num);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int cancelAABBySplitNum(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Same truncation as above; the number goes through OtherUtil to
            // TryUpdate.UpdatePack.cancelAABBySplitNum.
            int num = (int)LuaDLL.luaL_checknumber(L, 1);
            OtherUtil.cancelAABBySplitNum(num);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetUpdateUpkCompressMode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // Yields "normal" when the build defines REMOTE_VERIFY or runs in the editor, and
            // "aes" otherwise; the choice is fixed when OtherUtil is compiled.
            string result = OtherUtil.GetUpdateUpkCompressMode();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAppSpliteCompressMode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // The string comes from BridgeObject.Instance on every call, so each Lua call reads
            // the current value.
            string result = OtherUtil.GetAppSpliteCompressMode();
            LuaDLL.lua_pushstring(L, result);
            return 1;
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
            ToLua.CheckArgsCount(L, 1);
            // The value passes through unchanged apart from truncation to int, and neither this
            // wrapper nor OtherUtil checks its range.
            int timeout = (int)LuaDLL.luaL_checknumber(L, 1);
            OtherUtil.SetConnectTimeout(timeout);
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
            ToLua.CheckArgsCount(L, 1);
            int delay = (int)LuaDLL.luaL_checknumber(L, 1);
            OtherUtil.SetHeartbeatDelay(delay);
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
            ToLua.CheckArgsCount(L, 1);
            int timeout = (int)LuaDLL.luaL_checknumber(L, 1);
            OtherUtil.SetHeartbeatTimeout(timeout);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetProgressPercent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            int percent = (int)LuaDLL.luaL_checknumber(L, 1);
            // percent and bright are read from positions 1 and 2 in that order, so Lua must pass
            // percent first.
            int bright = (int)LuaDLL.luaL_checknumber(L, 2);
            OtherUtil.SetProgressPercent(percent, bright);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int startAppSplitDecode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            OtherUtil.startAppSplitDecode();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AppSplitError(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Takes exactly one string, which OtherUtil forwards to
            // BridgeObject.Instance.appSplitError.
            string errcode = ToLua.CheckString(L, 1);
            OtherUtil.AppSplitError(errcode);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetCurSplit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // OtherUtil returns 0 unless the AppSplite symbol is defined; in that case it reports
            // SplitDataEntry.curAppSplit.
            int result = OtherUtil.GetCurSplit();
            LuaDLL.lua_pushinteger(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetValueByKeyFromJsonData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            // Argument 1 must be a JsonData object, with key and defaultValue following as
            // strings; the string the call returns is pushed back.
            JsonData data = (JsonData)ToLua.CheckObject<JsonData>(L, 1);
            string key = ToLua.CheckString(L, 2);
            string defaultValue = ToLua.CheckString(L, 3);
            string result = OtherUtil.GetValueByKeyFromJsonData(data, key, defaultValue);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSDKValueByKey(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string key = ToLua.CheckString(L, 1);
            string defaultValue = ToLua.CheckString(L, 2);
            string result = OtherUtil.GetSDKValueByKey(key, defaultValue);
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetSDKValueByKey(IntPtr L)
    {
        try
        {
            // Key comes first and value second, both strings, and nothing is returned to Lua.
            ToLua.CheckArgsCount(L, 2);
            string key = ToLua.CheckString(L, 1);
            string value = ToLua.CheckString(L, 2);
            OtherUtil.SetSDKValueByKey(key, value);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_age(IntPtr L)
    {
        try
        {
            // Getters skip argument checks: they read the static value and push it as a Lua
            // integer.
            LuaDLL.lua_pushinteger(L, OtherUtil.age);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Age(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, OtherUtil.Age);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_age(IntPtr L)
    {
        try
        {
            // The new value is read from stack slot 2, after the indexed table in slot 1; a
            // non-number there raises a Lua error, and a fractional number is truncated.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            OtherUtil.age = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Age(IntPtr L)
    {
        try
        {
            // Goes through the Age property, which writes the same field that set_age writes, so
            // both setters have the same effect.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            OtherUtil.Age = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
