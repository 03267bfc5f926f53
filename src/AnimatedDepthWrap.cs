/*
 * Registers AnimatedDepth with ToLua, giving Lua the __eq and __tostring metamethods and a
 * readable and writable depthOffset. Each callback takes the component from stack slot 1, and any
 * exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class AnimatedDepthWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AnimatedDepth), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("depthOffset", new LuaCSFunction(get_depthOffset), new LuaCSFunction(set_depthOffset));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // nil arrives as null, and Unity's == also treats a destroyed component as equal to
            // it.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            LuaDLL.lua_pushboolean(L, left == right);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_depthOffset(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            int offset = ((AnimatedDepth)target).depthOffset;
            LuaDLL.lua_pushinteger(L, offset);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index depthOffset on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_depthOffset(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            AnimatedDepth depth = (AnimatedDepth)target;
            // The Lua number is cast to int, truncating: 99.7 becomes 99.
            int offset = (int)LuaDLL.luaL_checknumber(L, 2);
            depth.depthOffset = offset;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index depthOffset on a nil value");
        }
    }
}
