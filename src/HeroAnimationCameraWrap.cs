/*
 * Exposes HeroAnimationCamera to Lua through the ToLua binding layer. Register declares the class
 * with MonoBehaviour as its base and maps three methods, an equality operator, a string conversion
 * and nine fields to static callbacks. Each callback reads its arguments from the Lua stack, with
 * the instance at slot 1 and any assigned value at slot 2. It then calls or reads the component,
 * pushes any result and returns how many values it pushed. Any exception thrown inside a callback
 * is handed to toluaL_exception, so it reaches Lua as an error instead of leaving the callback.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class HeroAnimationCameraWrap
{
    public static void Register(LuaState L)
    {
        // The name strings registered between BeginClass and EndClass are the names Lua scripts
        // use, so renaming one here breaks every script that still uses the old name.
        L.BeginClass(typeof(HeroAnimationCamera), typeof(MonoBehaviour), null);
        L.RegFunction("CreateCameraTexture", new LuaCSFunction(CreateCameraTexture));
        L.RegFunction("ClearCameraTexture", new LuaCSFunction(ClearCameraTexture));
        L.RegFunction("GetOriginImgSize", new LuaCSFunction(GetOriginImgSize));
        // Lua's == on these objects is routed to op_Equality through the __eq metamethod.
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Each field is registered with a getter and setter pair, so Lua reads and assignments go
        // through the matching get_ and set_ callbacks below.
        L.RegVar("posAdjust", new LuaCSFunction(get_posAdjust), new LuaCSFunction(set_posAdjust));
        L.RegVar("texture_width", new LuaCSFunction(get_texture_width), new LuaCSFunction(set_texture_width));
        L.RegVar("texture_height", new LuaCSFunction(get_texture_height), new LuaCSFunction(set_texture_height));
        // index is registered alongside the instance fields, but its accessors treat it as a
        // static field on HeroAnimationCamera.
        L.RegVar("index", new LuaCSFunction(get_index), new LuaCSFunction(set_index));
        L.RegVar("effectAjustObj", new LuaCSFunction(get_effectAjustObj), new LuaCSFunction(set_effectAjustObj));
        L.RegVar("needResize", new LuaCSFunction(get_needResize), new LuaCSFunction(set_needResize));
        L.RegVar("canCreateTexture", new LuaCSFunction(get_canCreateTexture), new LuaCSFunction(set_canCreateTexture));
        L.RegVar("setUsePostProcess", new LuaCSFunction(get_setUsePostProcess), new LuaCSFunction(set_setUsePostProcess));
        // heroCamera gets a null setter, so Lua can read the camera but there is no C# callback
        // for assigning it.
        L.RegVar("heroCamera", new LuaCSFunction(get_heroCamera), null);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a callback target for native Lua code, which every
    /// registered function here needs.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int CreateCameraTexture(IntPtr L)
    {
        try
        {
            // Exactly one argument is accepted, the instance, as passed by
            // obj:CreateCameraTexture() call syntax; any other count is rejected.
            ToLua.CheckArgsCount(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)ToLua.CheckObject<HeroAnimationCamera>(L, 1);
            obj.CreateCameraTexture();
            // Returning 0 tells Lua the call produced no results.
            return 0;
        }
        catch (Exception e)
        {
            // toluaL_exception turns the managed exception into a Lua error, so a failure inside
            // the component surfaces in the calling script.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearCameraTexture(IntPtr L)
    {
        try
        {
            // Follows the same one-argument pattern as CreateCameraTexture.
            ToLua.CheckArgsCount(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)ToLua.CheckObject<HeroAnimationCamera>(L, 1);
            obj.ClearCameraTexture();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetOriginImgSize(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)ToLua.CheckObject<HeroAnimationCamera>(L, 1);
            Vector3 size = obj.GetOriginImgSize();
            // The Vector3 is pushed as a single Lua value, which is why the function returns 1.
            ToLua.Push(L, size);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Both operands are fetched with ToObject rather than CheckObject, so a nil operand
            // reaches the comparison as null instead of failing a type check.
            UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's overloaded == for UnityEngine.Object is used here, so a component whose
            // native object has been destroyed compares equal to a null operand.
            bool equal = left == right;
            LuaDLL.lua_pushboolean(L, equal);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_posAdjust(IntPtr L)
    {
        // target is declared outside the try so the catch can pass whatever ToObject returned to
        // toluaL_exception, together with the nil-index message. It is still null if slot 1 held
        // nil or the read failed first. Every instance getter and setter below repeats this
        // pattern.
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            // The cast assumes slot 1 holds a HeroAnimationCamera; with a nil instance the field
            // read throws and the catch reports it.
            bool value = ((HeroAnimationCamera)target).posAdjust;
            LuaDLL.lua_pushboolean(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index posAdjust on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_texture_width(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            int value = ((HeroAnimationCamera)target).texture_width;
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index texture_width on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_texture_height(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            int value = ((HeroAnimationCamera)target).texture_height;
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index texture_height on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_index(IntPtr L)
    {
        // index is static, so neither of its accessors reads an instance. The getter ignores its
        // arguments, and the value is shared by every HeroAnimationCamera.
        try
        {
            LuaDLL.lua_pushinteger(L, HeroAnimationCamera.index);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_effectAjustObj(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            List<GameObject> value = ((HeroAnimationCamera)target).effectAjustObj;
            ToLua.PushSealed<List<GameObject>>(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index effectAjustObj on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_needResize(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            bool value = ((HeroAnimationCamera)target).needResize;
            LuaDLL.lua_pushboolean(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index needResize on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_canCreateTexture(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            bool value = ((HeroAnimationCamera)target).canCreateTexture;
            LuaDLL.lua_pushboolean(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index canCreateTexture on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_setUsePostProcess(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            bool value = ((HeroAnimationCamera)target).setUsePostProcess;
            LuaDLL.lua_pushboolean(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index setUsePostProcess on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_heroCamera(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            Camera value = ((HeroAnimationCamera)target).heroCamera;
            ToLua.PushSealed<Camera>(L, value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index heroCamera on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_posAdjust(IntPtr L)
    {
        object target = null;
        try
        {
            // Setters take the instance from slot 1 and the assigned value from slot 2.
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            // luaL_checkboolean rejects a value that is not a Lua boolean before the field is
            // written, so a failed check leaves posAdjust unchanged.
            bool value = LuaDLL.luaL_checkboolean(L, 2);
            obj.posAdjust = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index posAdjust on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_texture_width(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            // luaL_checknumber yields a double, and the int cast truncates toward zero. Assigning
            // 255.9 from Lua stores 255, and -1.5 stores -1.
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.texture_width = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index texture_width on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_texture_height(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            int value = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.texture_height = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index texture_height on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_index(IntPtr L)
    {
        try
        {
            // The static setter ignores slot 1 and reads the new value from slot 2, the same slot
            // the instance setters use. Like the width setter it truncates, so 3.7 becomes 3.
            HeroAnimationCamera.index = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_effectAjustObj(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            // CheckObject with the List<GameObject> type rejects a value of any other type before
            // the field is replaced.
            List<GameObject> value = (List<GameObject>)ToLua.CheckObject(L, 2, typeof(List<GameObject>));
            obj.effectAjustObj = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index effectAjustObj on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_needResize(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            bool value = LuaDLL.luaL_checkboolean(L, 2);
            obj.needResize = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index needResize on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_canCreateTexture(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            bool value = LuaDLL.luaL_checkboolean(L, 2);
            obj.canCreateTexture = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index canCreateTexture on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_setUsePostProcess(IntPtr L)
    {
        object target = null;
        try
        {
            target = ToLua.ToObject(L, 1);
            HeroAnimationCamera obj = (HeroAnimationCamera)target;
            bool value = LuaDLL.luaL_checkboolean(L, 2);
            obj.setUsePostProcess = value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index setUsePostProcess on a nil value");
        }
    }
}
