/*
 * Binds Avtar to Lua through ToLua. Register declares the class as a MonoBehaviour subclass and
 * maps each Lua-visible name to a static callback. Each callback reads its arguments from the Lua
 * stack, checks their count and types, calls the matching Avtar member, pushes any result and
 * returns how many values it pushed. Exceptions are caught and handed to toluaL_exception, which
 * reports them to Lua. Optional parameters are resolved from the stack size that lua_gettop
 * reports, and the static shader tables can be read and replaced wholesale from Lua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class AvtarWrap {
    /// <summary>
    /// BeginClass and EndClass bracket the registrations. Each name given to RegFunction or RegVar
    /// becomes a member of the Avtar type in Lua, so a callback not listed here cannot be called
    /// from scripts.
    /// </summary>
    public static void Register(LuaState L) {
        L.BeginClass(typeof(Avtar), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("Clear", new LuaCSFunction(Clear));
        L.RegFunction("InitBoxCollider", new LuaCSFunction(InitBoxCollider));
        L.RegFunction("SetSkeleton", new LuaCSFunction(SetSkeleton));
        L.RegFunction("ChangeSkinnedMesh", new LuaCSFunction(ChangeSkinnedMesh));
        L.RegFunction("RemoveSkinMeshInfo", new LuaCSFunction(RemoveSkinMeshInfo));
        L.RegFunction("GetAnimationNormalizedTime", new LuaCSFunction(GetAnimationNormalizedTime));
        L.RegFunction("SetAnimation", new LuaCSFunction(SetAnimation));
        L.RegFunction("PlayAnimation", new LuaCSFunction(PlayAnimation));
        L.RegFunction("PlayAnimationMix", new LuaCSFunction(PlayAnimationMix));
        L.RegFunction("PlayAnimationAsyn", new LuaCSFunction(PlayAnimationAsyn));
        L.RegFunction("LoadAnimationAsyn", new LuaCSFunction(LoadAnimationAsyn));
        L.RegFunction("LoadAnimation", new LuaCSFunction(LoadAnimation));
        L.RegFunction("SetMeshUpdateWhenOffscreen", new LuaCSFunction(SetMeshUpdateWhenOffscreen));
        L.RegFunction("Generate", new LuaCSFunction(Generate));
        L.RegFunction("BakeCombinedMeshWithSkmrInfos", new LuaCSFunction(BakeCombinedMeshWithSkmrInfos));
        L.RegFunction("SetAnimatorController", new LuaCSFunction(SetAnimatorController));
        L.RegFunction("ChangeShader", new LuaCSFunction(ChangeShader));
        L.RegFunction("ResetShader", new LuaCSFunction(ResetShader));
        L.RegFunction("AddExtraMat", new LuaCSFunction(AddExtraMat));
        L.RegFunction("RemoveMatByName", new LuaCSFunction(RemoveMatByName));
        // __eq compares with Unity's overloaded ==, and __tostring uses ToLua's shared formatter.
        L.RegFunction("__eq", new LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // stayAnimTypes has a getter but no setter, so Lua can read it but not reassign it.
        L.RegVar("stayAnimTypes", new LuaCSFunction(get_stayAnimTypes), null);
        // onEnable and onDisable are instance fields that hold Action delegates. The shader tables
        // that follow are static and assignable.
        L.RegVar("onEnable", new LuaCSFunction(get_onEnable), new LuaCSFunction(set_onEnable));
        L.RegVar("onDisable", new LuaCSFunction(get_onDisable), new LuaCSFunction(set_onDisable));
        L.RegVar("ShaderTypeSign", new LuaCSFunction(get_ShaderTypeSign), new LuaCSFunction(set_ShaderTypeSign));
        L.RegVar("ShaderPathDic", new LuaCSFunction(get_ShaderPathDic), new LuaCSFunction(set_ShaderPathDic));
        L.RegVar("ShaderConnection", new LuaCSFunction(get_ShaderConnection), new LuaCSFunction(set_ShaderConnection));
        L.RegVar("ForceSaveOriShader", new LuaCSFunction(get_ForceSaveOriShader), new LuaCSFunction(set_ForceSaveOriShader));
        L.RegVar("ShaderDic", new LuaCSFunction(get_ShaderDic), new LuaCSFunction(set_ShaderDic));
        L.RegVar("saveMatOriShader", new LuaCSFunction(get_saveMatOriShader), new LuaCSFunction(set_saveMatOriShader));
        L.EndClass();
    }

    /// <summary>
    /// Static overloads are dispatched on stack size: no values calls Avtar.Clear(), one string
    /// calls Avtar.Clear(string), and any other count raises a Lua error. No Avtar instance is
    /// expected on the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Clear(IntPtr L) {
        try {
            // lua_gettop gives the number of values on the stack, which is the number of arguments
            // Lua passed.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                Avtar.Clear();
                return 0;
            }
            else if (count == 1) {
                string arg0 = ToLua.CheckString(L, 1);
                Avtar.Clear(arg0);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.Clear");
            }
        }
        catch (Exception e) {
            // Exceptions from argument checks or from Avtar itself are reported to Lua here
            // instead of propagating out of the callback.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Static binding that takes exactly two values, a GameObject and a Renderer. The resulting
    /// BoxCollider is pushed as a UnityEngine.Object, and the callback returns 1 for that single
    /// value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InitBoxCollider(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
            UnityEngine.Renderer arg1 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 2);
            UnityEngine.BoxCollider result = Avtar.InitBoxCollider(arg0, arg1);
            ToLua.Push(L, (UnityEngine.Object)result);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance methods read the Avtar from slot 1, so Lua must call them with colon syntax or pass
    /// the avatar first. Here slot 2 is the skeleton, and an exception such as a name already
    /// registered comes back to Lua as an error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetSkeleton(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            obj.SetSkeleton(arg0);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// All four slots are required: the Avtar, the slot key, the mesh GameObject and the isStatic
    /// flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ChangeSkinnedMesh(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 4);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
            bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
            obj.ChangeSkinnedMesh(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes the Avtar, the key and the destroy flag, and returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveSkinMeshInfo(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 3);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
            obj.RemoveSkinMeshInfo(arg0, arg1);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The float normalized time is pushed as a Lua number.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAnimationNormalizedTime(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            float result = obj.GetAnimationNormalizedTime();
            LuaDLL.lua_pushnumber(L, result);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// All four slots are required even though oldName is optional in C#, so Lua must pass oldName
    /// explicitly, for example as an empty string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetAnimation(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 4);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            UnityEngine.Animator arg0 = (UnityEngine.Animator)ToLua.CheckObject<UnityEngine.Animator>(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            string arg2 = ToLua.CheckString(L, 4);
            obj.SetAnimation(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the bool from Avtar.PlayAnimation, which is true when the named animation exists.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PlayAnimation(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            bool result = obj.PlayAnimation(arg0);
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The crossfade value is read as a Lua number and narrowed to float. Exactly three slots are
    /// required.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PlayAnimationMix(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 3);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            bool result = obj.PlayAnimationMix(arg0, arg1);
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Stack sizes 2 to 5 map onto the optional parameters in order, so Lua can drop trailing
    /// arguments but cannot skip one in the middle. With 4 values, animName, useCrossFade and
    /// oldName are passed and the callback stays null. A count of 1 or 6 raises an error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PlayAnimationAsyn(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                // With only the name given, useCrossFade is 0 and oldName is empty, so playback is
                // never skipped for a repeated name.
                obj.PlayAnimationAsyn(arg0);
                return 0;
            }
            else if (count == 3) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                obj.PlayAnimationAsyn(arg0, arg1);
                return 0;
            }
            else if (count == 4) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                string arg2 = ToLua.CheckString(L, 4);
                obj.PlayAnimationAsyn(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                string arg2 = ToLua.CheckString(L, 4);
                // CheckDelegate turns the Lua function in slot 5 into an
                // Action<UnityEngine.Object>, which PlayAnimationAsyn invokes before this callback
                // returns.
                Action<UnityEngine.Object> arg3 = (Action<UnityEngine.Object>)ToLua.CheckDelegate<Action<UnityEngine.Object>>(L, 5);
                obj.PlayAnimationAsyn(arg0, arg1, arg2, arg3);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.PlayAnimationAsyn");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Uses the same count-based dispatch as PlayAnimationAsyn. With only two values, oldName is
    /// empty, so any non-empty name counts as new and is looked up.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoadAnimationAsyn(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                obj.LoadAnimationAsyn(arg0);
                return 0;
            }
            else if (count == 3) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                obj.LoadAnimationAsyn(arg0, arg1);
                return 0;
            }
            else if (count == 4) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                string arg2 = ToLua.CheckString(L, 4);
                obj.LoadAnimationAsyn(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5) {
                Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
                string arg0 = ToLua.CheckString(L, 2);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                string arg2 = ToLua.CheckString(L, 4);
                // The Lua function in slot 5 becomes the callback that LoadAnimationAsyn invokes
                // before returning, whether or not the animation was found.
                Action<UnityEngine.Object> arg3 = (Action<UnityEngine.Object>)ToLua.CheckDelegate<Action<UnityEngine.Object>>(L, 5);
                obj.LoadAnimationAsyn(arg0, arg1, arg2, arg3);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.LoadAnimationAsyn");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes false when the name is missing, after Avtar.LoadAnimation has logged the error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoadAnimation(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            bool result = obj.LoadAnimation(arg0);
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Forwards the boolean in slot 2 to every animator the avatar holds.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetMeshUpdateWhenOffscreen(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetMeshUpdateWhenOffscreen(arg0);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Only the Avtar is read from the stack, and no values are returned to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Generate(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            obj.Generate();
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Slot 2 is the combined SkinnedMeshRenderer and slot 3 the target Mesh. Errors from the
    /// skinnedMeshDic lookup, such as a missing texture-name key, reach Lua as exceptions.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int BakeCombinedMeshWithSkmrInfos(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 3);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            UnityEngine.SkinnedMeshRenderer arg0 = (UnityEngine.SkinnedMeshRenderer)ToLua.CheckObject<UnityEngine.SkinnedMeshRenderer>(L, 2);
            UnityEngine.Mesh arg1 = (UnityEngine.Mesh)ToLua.CheckObject(L, 3, typeof(UnityEngine.Mesh));
            obj.BakeCombinedMeshWithSkmrInfos(arg0, arg1);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Static binding: slot 1 is an Animator, not an Avtar, and slot 2 is the controller URL passed
    /// to AssetManager.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetAnimatorController(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Animator arg0 = (UnityEngine.Animator)ToLua.CheckObject<UnityEngine.Animator>(L, 1);
            string arg1 = ToLua.CheckString(L, 2);
            Avtar.SetAnimatorController(arg0, arg1);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Static binding dispatched on count. One value uses the light type, two add a ShaderType
    /// name, and three add the dealFriend flag. The type name stays a string until Avtar parses it,
    /// so a bad name is logged there and does not raise a Lua error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ChangeShader(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                Avtar.ChangeShader(arg0);
                return 0;
            }
            else if (count == 2) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                string arg1 = ToLua.CheckString(L, 2);
                Avtar.ChangeShader(arg0, arg1);
                return 0;
            }
            else if (count == 3) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                string arg1 = ToLua.CheckString(L, 2);
                bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
                Avtar.ChangeShader(arg0, arg1, arg2);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.ChangeShader");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// One value leaves dealFriend false; two values pass it explicitly. Both paths apply the light
    /// type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ResetShader(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                Avtar.ResetShader(arg0);
                return 0;
            }
            else if (count == 2) {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
                Avtar.ResetShader(arg0, arg1);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Avtar.ResetShader");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Slot 2 is the URL forwarded to ChangeTexture under the extraMat key.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddExtraMat(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.AddExtraMat(arg0);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Slot 2 is the URL forwarded to RemoveTextureByName under the extraMat key.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveMatByName(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            Avtar obj = (Avtar)ToLua.CheckObject<Avtar>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.RemoveMatByName(arg0);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Both values are cast to UnityEngine.Object and compared with Unity's overloaded ==, under
    /// which a destroyed object equals null. A value that is not a UnityEngine.Object makes the
    /// cast throw, which is reported as a Lua error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool result = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Static getter: nothing is read from the stack, and the list is pushed as one value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_stayAnimTypes(IntPtr L) {
        try {
            ToLua.PushSealed<List<string>>(L, Avtar.stayAnimTypes);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance getter: slot 1 should hold the Avtar. If it holds nil, the cast yields null,
    /// reading onEnable throws NullReferenceException, and the error names onEnable on a nil value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onEnable(IntPtr L) {
        object o = null;

        try {
            o = ToLua.ToObject(L, 1);
            Avtar obj = (Avtar)o;
            Action ret = obj.onEnable;
            ToLua.Push(L, (Delegate)ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnable on a nil value");
        }
    }

    /// <summary>
    /// Same pattern as get_onEnable, applied to the onDisable field.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onDisable(IntPtr L) {
        object o = null;

        try {
            o = ToLua.ToObject(L, 1);
            Avtar obj = (Avtar)o;
            Action ret = obj.onDisable;
            ToLua.Push(L, (Delegate)ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDisable on a nil value");
        }
    }

    /// <summary>
    /// Pushes the shader-name-to-ShaderType table that ChangeShaderPerMat checks first.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShaderTypeSign(IntPtr L) {
        try {
            ToLua.PushSealed<Dictionary<string, Avtar.ShaderType>>(L, Avtar.ShaderTypeSign);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the shader-name-to-ShaderEnum table that ChangeShaderPerMat consults second.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShaderPathDic(IntPtr L) {
        try {
            ToLua.PushSealed<Dictionary<string, Avtar.ShaderEnum>>(L, Avtar.ShaderPathDic);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the nested table that maps a ShaderEnum and a ShaderType to a target ShaderEnum.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShaderConnection(IntPtr L) {
        try {
            ToLua.PushSealed<Dictionary<Avtar.ShaderEnum, Dictionary<Avtar.ShaderType, Avtar.ShaderEnum>>>(L, Avtar.ShaderConnection);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the table whose keys decide which light swaps keep the ShaderDic shader.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ForceSaveOriShader(IntPtr L) {
        try {
            ToLua.PushSealed<Dictionary<Avtar.ShaderEnum, Avtar.ShaderEnum>>(L, Avtar.ForceSaveOriShader);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the table that resolves a target ShaderEnum to the actual Shader.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShaderDic(IntPtr L) {
        try {
            ToLua.PushSealed<Dictionary<Avtar.ShaderEnum, UnityEngine.Shader>>(L, Avtar.ShaderDic);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the table of shader names that ChangeShaderPerMat restores for light swaps.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_saveMatOriShader(IntPtr L) {
        try {
            ToLua.PushSealed<Dictionary<string, string>>(L, Avtar.saveMatOriShader);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The new delegate comes from slot 2, and assigning replaces any earlier callback instead of
    /// adding to it. A nil avatar in slot 1 is reported as indexing onEnable on a nil value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onEnable(IntPtr L) {
        object o = null;

        try {
            o = ToLua.ToObject(L, 1);
            Avtar obj = (Avtar)o;
            Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
            obj.onEnable = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnable on a nil value");
        }
    }

    /// <summary>
    /// Replaces the onDisable callback with the Lua function from slot 2, using the same nil
    /// handling as set_onEnable.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onDisable(IntPtr L) {
        object o = null;

        try {
            o = ToLua.ToObject(L, 1);
            Avtar obj = (Avtar)o;
            Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
            obj.onDisable = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDisable on a nil value");
        }
    }

    /// <summary>
    /// Static setters ignore slot 1 and take the new dictionary from slot 2. Assigning replaces the
    /// table for every avatar, and later ChangeShaderPerMat calls read the new one.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ShaderTypeSign(IntPtr L) {
        try {
            Dictionary<string, Avtar.ShaderType> arg0 = (Dictionary<string, Avtar.ShaderType>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, Avtar.ShaderType>));
            Avtar.ShaderTypeSign = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// A shader name missing from the new table makes ChangeShaderPerMat leave that material alone.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ShaderPathDic(IntPtr L) {
        try {
            Dictionary<string, Avtar.ShaderEnum> arg0 = (Dictionary<string, Avtar.ShaderEnum>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, Avtar.ShaderEnum>));
            Avtar.ShaderPathDic = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The new table needs an entry for every ShaderEnum that ShaderPathDic yields, because
    /// ChangeShaderPerMat indexes it without checking.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ShaderConnection(IntPtr L) {
        try {
            Dictionary<Avtar.ShaderEnum, Dictionary<Avtar.ShaderType, Avtar.ShaderEnum>> arg0 = (Dictionary<Avtar.ShaderEnum, Dictionary<Avtar.ShaderType, Avtar.ShaderEnum>>)ToLua.CheckObject(L, 2, typeof(Dictionary<Avtar.ShaderEnum, Dictionary<Avtar.ShaderType, Avtar.ShaderEnum>>));
            Avtar.ShaderConnection = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The keys of the new table decide which light targets keep the ShaderDic shader, and its
    /// values redirect the target ShaderEnum.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ForceSaveOriShader(IntPtr L) {
        try {
            Dictionary<Avtar.ShaderEnum, Avtar.ShaderEnum> arg0 = (Dictionary<Avtar.ShaderEnum, Avtar.ShaderEnum>)ToLua.CheckObject(L, 2, typeof(Dictionary<Avtar.ShaderEnum, Avtar.ShaderEnum>));
            Avtar.ForceSaveOriShader = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Targets absent from the new table make ChangeShaderPerMat return without changing the
    /// material.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ShaderDic(IntPtr L) {
        try {
            Dictionary<Avtar.ShaderEnum, UnityEngine.Shader> arg0 = (Dictionary<Avtar.ShaderEnum, UnityEngine.Shader>)ToLua.CheckObject(L, 2, typeof(Dictionary<Avtar.ShaderEnum, UnityEngine.Shader>));
            Avtar.ShaderDic = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The new table must hold every shader name ChangeShaderPerMat reaches, because it indexes the
    /// table without checking.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_saveMatOriShader(IntPtr L) {
        try {
            Dictionary<string, string> arg0 = (Dictionary<string, string>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, string>));
            Avtar.saveMatOriShader = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
