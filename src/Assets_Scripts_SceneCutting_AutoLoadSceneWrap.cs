/*
 * Binds the AutoLoadScene component to Lua through ToLua, exposing its chunk-load callback method,
 * Unity-aware equality, and its file and tagObj fields. Each field accessor takes the component
 * from stack slot 1 and passes it to toluaL_exception on failure, so a nil receiver is reported
 * with the accessor's own message.
 */
using System;
using LuaInterface;
using Assets.Scripts.SceneCutting;

public class Assets_Scripts_SceneCutting_AutoLoadSceneWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AutoLoadScene), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("SetCurChunkLoadDelegate", SetCurChunkLoadDelegate);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("file", get_file, set_file);
        L.RegVar("tagObj", get_tagObj, set_tagObj);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetCurChunkLoadDelegate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AutoLoadScene obj = (AutoLoadScene)ToLua.CheckObject<AutoLoadScene>(L, 1);
            // The Lua function in slot 2 becomes a System.Action, which AutoLoadScene invokes at
            // once rather than storing, so the Lua function runs before this call returns.
            System.Action callback = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
            obj.SetCurChunkLoadDelegate(callback);
            return 0;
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
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Uses UnityEngine.Object's == operator, so a destroyed component compares equal to
            // nil instead of being compared by reference alone.
            bool result = left == right;
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_file(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AutoLoadScene obj = (AutoLoadScene)o;
            UnityEngine.TextAsset ret = obj.file;
            // The TextAsset is pushed as a UnityEngine.Object, whereas tagObj below is pushed
            // through PushSealed.
            ToLua.Push(L, (UnityEngine.Object)ret);
            return 1;
        }
        catch (Exception e)
        {
            // Passing o lets the error handler tell a nil receiver, reported with this message,
            // apart from other failures.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index file on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tagObj(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AutoLoadScene obj = (AutoLoadScene)o;
            UnityEngine.GameObject ret = obj.tagObj;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tagObj on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_file(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AutoLoadScene obj = (AutoLoadScene)o;
            // The value must be a TextAsset; any other type raises a Lua error before the field is
            // changed.
            UnityEngine.TextAsset value = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 2);
            obj.file = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index file on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tagObj(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AutoLoadScene obj = (AutoLoadScene)o;
            // Only a GameObject is accepted in slot 2; anything else raises a Lua error and leaves
            // tagObj unchanged.
            UnityEngine.GameObject value = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            obj.tagObj = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index tagObj on a nil value");
        }
    }
}
