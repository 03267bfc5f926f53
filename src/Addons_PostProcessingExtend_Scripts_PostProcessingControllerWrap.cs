/*
 * Exposes PostProcessingController to Lua through ToLua. Register declares the class as a
 * MonoBehaviour subtype and binds each Lua name to a static callback in this class. Each callback
 * checks the argument count, takes the controller from stack slot 1 and further arguments from
 * slot 2 on, and calls the matching C# member. It then pushes any result and returns how many
 * values it pushed. Exceptions become Lua errors through toluaL_exception. Field accessors read
 * and write effectSwitch, inPutJson and outPutJson directly.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Addons.PostProcessingExtend.Scripts;

public class Addons_PostProcessingExtend_Scripts_PostProcessingControllerWrap
{
    public static void Register(LuaState L)
    {
        // Every registration must sit between BeginClass and EndClass; the base type lets Lua
        // treat the controller as a MonoBehaviour.
        L.BeginClass(typeof(PostProcessingController), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("SetEffectEnable", new LuaCSFunction(SetEffectEnable));
        L.RegFunction("OutPutJsonData", new LuaCSFunction(OutPutJsonData));
        L.RegFunction("InputJsonData", new LuaCSFunction(InputJsonData));
        L.RegFunction("HandleLayer", new LuaCSFunction(HandleLayer));
        L.RegFunction("HandleVolume", new LuaCSFunction(HandleVolume));
        L.RegFunction("GetHasPostData", new LuaCSFunction(GetHasPostData));
        L.RegFunction("QuickStart", new LuaCSFunction(QuickStart));
        L.RegFunction("GetShowEffectToggles", new LuaCSFunction(GetShowEffectToggles));
        L.RegFunction("CreateUIModelVolume", new LuaCSFunction(CreateUIModelVolume));
        L.RegFunction("SetSwitch", new LuaCSFunction(SetSwitch));
        L.RegFunction("GetSwitch", new LuaCSFunction(GetSwitch));
        L.RegFunction("SetAntialiasing", new LuaCSFunction(SetAntialiasing));
        L.RegFunction("GetAntialiasing", new LuaCSFunction(GetAntialiasing));
        // __eq uses UnityEngine.Object ==, so a destroyed controller compares equal to nil.
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // Reading or assigning these names from Lua routes to the getter and setter callbacks
        // below.
        L.RegVar("effectSwitch", new LuaCSFunction(get_effectSwitch), new LuaCSFunction(set_effectSwitch));
        L.RegVar("inPutJson", new LuaCSFunction(get_inPutJson), new LuaCSFunction(set_inPutJson));
        L.RegVar("outPutJson", new LuaCSFunction(get_outPutJson), new LuaCSFunction(set_outPutJson));
        L.EndClass();
    }

    /// <summary>
    /// Slot 1 holds the controller from a colon call; CheckObject raises a Lua error if it is
    /// missing or of another type.
    /// </summary>
    static PostProcessingController CheckController(IntPtr L)
    {
        return (PostProcessingController)ToLua.CheckObject<PostProcessingController>(L, 1);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetEffectEnable(IntPtr L)
    {
        try
        {
            // Three values: the controller, the effect key string and the boolean.
            ToLua.CheckArgsCount(L, 3);
            PostProcessingController controller = CheckController(L);
            string key = ToLua.CheckString(L, 2);
            bool enable = LuaDLL.luaL_checkboolean(L, 3);
            controller.SetEffectEnable(key, enable);
            // Returning 0 tells Lua that no values were pushed.
            return 0;
        }
        catch (Exception e)
        {
            // Turns the C# exception into a Lua error rather than letting it cross the native
            // callback boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OutPutJsonData(IntPtr L)
    {
        try
        {
            // Only the controller may be passed; any extra argument fails the count check.
            ToLua.CheckArgsCount(L, 1);
            CheckController(L).OutPutJsonData();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InputJsonData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            CheckController(L).InputJsonData();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int HandleLayer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            PostProcessingController controller = CheckController(L);
            // The argument must be a SaveLayerData object from C#, not a plain Lua table.
            SaveLayerData layerData = (SaveLayerData)ToLua.CheckObject<SaveLayerData>(L, 2);
            controller.HandleLayer(layerData);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int HandleVolume(IntPtr L)
    {
        try
        {
            // Same argument shape as HandleLayer: controller, then a SaveLayerData object.
            ToLua.CheckArgsCount(L, 2);
            PostProcessingController controller = CheckController(L);
            SaveLayerData layerData = (SaveLayerData)ToLua.CheckObject<SaveLayerData>(L, 2);
            controller.HandleVolume(layerData);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetHasPostData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            bool hasData = CheckController(L).GetHasPostData();
            LuaDLL.lua_pushboolean(L, hasData);
            // One boolean was pushed, so the count returned is 1.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int QuickStart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            CheckController(L).QuickStart();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetShowEffectToggles(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            List<string> toggles = CheckController(L).GetShowEffectToggles();
            // The freshly built list goes to Lua as a C# object.
            ToLua.PushSealed(L, toggles);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CreateUIModelVolume(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            CheckController(L).CreateUIModelVolume();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetSwitch(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            PostProcessingController controller = CheckController(L);
            bool enable = LuaDLL.luaL_checkboolean(L, 2);
            controller.SetSwitch(enable);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetSwitch(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            bool enabled = CheckController(L).GetSwitch();
            LuaDLL.lua_pushboolean(L, enabled);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetAntialiasing(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            PostProcessingController controller = CheckController(L);
            // The Lua number is cast to int, which truncates toward zero: 2.9 becomes 2.
            int antialiasing = (int)LuaDLL.luaL_checknumber(L, 2);
            controller.SetAntialiasing(antialiasing);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAntialiasing(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int antialiasing = CheckController(L).GetAntialiasing();
            LuaDLL.lua_pushinteger(L, antialiasing);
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
            // ToObject gives null for nil, so Unity's == handles comparison with nil and with
            // destroyed objects.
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
    static int get_effectSwitch(IntPtr L)
    {
        // Declared before try so the catch can pass the possibly null target to toluaL_exception
        // along with the nil-index message.
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            Dictionary<string, bool> switches = ((PostProcessingController)target).effectSwitch;
            // The dictionary is pushed as a C# object, so edits made from Lua change the
            // controller's own map.
            ToLua.PushSealed(L, switches);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index effectSwitch on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_inPutJson(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            string json = ((PostProcessingController)target).inPutJson;
            LuaDLL.lua_pushstring(L, json);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index inPutJson on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_outPutJson(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            string json = ((PostProcessingController)target).outPutJson;
            LuaDLL.lua_pushstring(L, json);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index outPutJson on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_effectSwitch(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            PostProcessingController controller = (PostProcessingController)target;
            // Only a Dictionary<string, bool> passes the check, and the field then refers to that
            // same object.
            Dictionary<string, bool> switches = (Dictionary<string, bool>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, bool>));
            controller.effectSwitch = switches;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index effectSwitch on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_inPutJson(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            PostProcessingController controller = (PostProcessingController)target;
            // The string in slot 2 replaces the field; nothing else on the controller changes.
            string json = ToLua.CheckString(L, 2);
            controller.inPutJson = json;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index inPutJson on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_outPutJson(IntPtr L)
    {
        object target = null;

        try
        {
            target = ToLua.ToObject(L, 1);
            PostProcessingController controller = (PostProcessingController)target;
            string json = ToLua.CheckString(L, 2);
            controller.outPutJson = json;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, target, "attempt to index outPutJson on a nil value");
        }
    }
}
