/*
 * Exposes the static loading, pooling, recycling, cache-clearing and settings API of Resourcer to
 * Lua scripts through the ToLua binding. Register binds each Lua-visible name to a private static
 * callback. When Lua calls one, the callback reads its arguments from the Lua stack, usually picks
 * a Resourcer overload by argument count and sometimes by argument type, calls it, pushes any
 * result and returns how many values it pushed. Every callback wraps its body in try/catch, so a
 * C# exception reaches Lua as an error instead of escaping into the native Lua caller. The
 * property accessors read and write Resourcer's static fields directly, so Lua and C# work on the
 * same settings, counters and tables.
 */
using System;
using System.Collections.Generic;
using Core.Utilities;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 资源管理器 Resourcer 的 Lua 导出封装
/// </summary>
public class Core_Utilities_ResourcerWrap
{
    /// <summary>
    /// Builds the Lua class table for Resourcer in one bracketed pass. BeginClass opens it with
    /// object as the base type, every RegFunction and RegVar in between attaches to that open
    /// class, and EndClass closes it. Any new binding must therefore sit between BeginClass and
    /// EndClass. Lua sees each function under the quoted string, which need not match the C#
    /// callback name; New, for example, is served by _CreateCore_Utilities_Resourcer.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Resourcer), typeof(object), null);
        L.RegFunction("GetAsset", GetAsset);
        L.RegFunction("GetLua", GetLua);
        L.RegFunction("GetTexture", GetTexture);
        L.RegFunction("GetText", GetText);
        L.RegFunction("GetTextAsyncByPath", GetTextAsyncByPath);
        L.RegFunction("StepGetTextAsync", StepGetTextAsync);
        L.RegFunction("GetShader", GetShader);
        // The Lua name is registered with this exact spelling, so Lua scripts must call
        // Resourcer.RefershShader; renaming the string here would break every existing Lua caller.
        L.RegFunction("RefershShader", RefershShader);
        L.RegFunction("WarmupShader", WarmupShader);
        L.RegFunction("GetMaterial", GetMaterial);
        L.RegFunction("GetBytes", GetBytes);
        L.RegFunction("GetBytesAsync", GetBytesAsync);
        L.RegFunction("GetAnim", GetAnim);
        L.RegFunction("GetAnimAsync", GetAnimAsync);
        L.RegFunction("GetController", GetController);
        L.RegFunction("GetAudioClip", GetAudioClip);
        L.RegFunction("GetPrefab", GetPrefab);
        L.RegFunction("GetPrefabAsync", GetPrefabAsync);
        L.RegFunction("GetPrefabGoAsync", GetPrefabGoAsync);
        L.RegFunction("DownloadAssetBundleAsync", DownloadAssetBundleAsync);
        L.RegFunction("GetLocalPath", GetLocalPath);
        L.RegFunction("ClearLoadPriorityQueue", ClearLoadPriorityQueue);
        L.RegFunction("Get", Get);
        L.RegFunction("GetPure", GetPure);
        L.RegFunction("_Reuse", _Reuse);
        L.RegFunction("GetAsync", GetAsync);
        L.RegFunction("GetUID", GetUID);
        L.RegFunction("_ReuseAsync", _ReuseAsync);
        L.RegFunction("Instantiate", Instantiate);
        L.RegFunction("Recycle", Recycle);
        L.RegFunction("RecycleDelay", RecycleDelay);
        // timerHandler and the underscore-prefixed names such as _Reuse and _ReuseAsync are
        // exported under the same names they have in C#, so Lua code can reach them exactly like
        // the other functions.
        L.RegFunction("timerHandler", timerHandler);
        L.RegFunction("AddAssetRef", AddAssetRef);
        L.RegFunction("RemoveAssetRef", RemoveAssetRef);
        L.RegFunction("Clone", Clone);
        L.RegFunction("AddToPool", AddToPool);
        L.RegFunction("GetForPool", GetForPool);
        L.RegFunction("Step", Step);
        L.RegFunction("CalcAllocateCanLoadCount", CalcAllocateCanLoadCount);
        L.RegFunction("ClearCache", ClearCache);
        L.RegFunction("ClearCacheAll", ClearCacheAll);
        L.RegFunction("ClearQueueLoad", ClearQueueLoad);
        L.RegFunction("ClearQueueInstance", ClearQueueInstance);
        L.RegFunction("ClearAsset", ClearAsset);
        L.RegFunction("ClearLuaBytes", ClearLuaBytes);
        L.RegFunction("RemoveAsync", RemoveAsync);
        L.RegFunction("Clear", Clear);
        L.RegFunction("GetClearCacheTimeByAssetType", GetClearCacheTimeByAssetType);
        L.RegFunction("ClearRendererMaterialInstance", ClearRendererMaterialInstance);
        // New maps to the constructor wrapper, so Lua creates an instance with Resourcer.New().
        // All other calls in this table go to static members and need no instance.
        L.RegFunction("New", _CreateCore_Utilities_Resourcer);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter with a setter that read or write one Resourcer static field.
        // A Lua assignment such as Resourcer.loadingMax = 3 therefore changes the value that C#
        // code sees on its next read.
        L.RegVar("maxNum", get_maxNum, set_maxNum);
        L.RegVar("_gameObjectPool", get__gameObjectPool, set__gameObjectPool);
        L.RegVar("_assets", get__assets, set__assets);
        L.RegVar("clearCacheTimeByAssetType", get_clearCacheTimeByAssetType, set_clearCacheTimeByAssetType);
        L.RegVar("clearCacheTime", get_clearCacheTime, set_clearCacheTime);
        L.RegVar("checkCacheFrame", get_checkCacheFrame, set_checkCacheFrame);
        L.RegVar("_checkCacheFrameCount", get__checkCacheFrameCount, set__checkCacheFrameCount);
        // pathFormat and pathFormatAim are registered with a null setter, so Lua gets read access
        // only and this class provides no way to assign them.
        L.RegVar("pathFormat", get_pathFormat, null);
        L.RegVar("pathFormatAim", get_pathFormatAim, null);
        L.RegVar("useQueueLoad", get_useQueueLoad, set_useQueueLoad);
        L.RegVar("loadingMax", get_loadingMax, set_loadingMax);
        L.RegVar("loadFrameDelay", get_loadFrameDelay, set_loadFrameDelay);
        L.RegVar("loadCount", get_loadCount, set_loadCount);
        L.RegVar("_uid", get__uid, set__uid);
        L.RegVar("instancesFrameDelay", get_instancesFrameDelay, set_instancesFrameDelay);
        L.RegVar("instancesCount", get_instancesCount, set_instancesCount);
        L.RegVar("delayRate", get_delayRate, set_delayRate);
        L.RegVar("frameDelay", get_frameDelay, set_frameDelay);
        L.RegVar("_effectLoadCompleteDel", get__effectLoadCompleteDel, set__effectLoadCompleteDel);
        L.RegVar("aimDirMap", get_aimDirMap, set_aimDirMap);
        L.EndClass();
    }

    /// <summary>
    /// The MonoPInvokeCallback attribute marks the static method so that ahead-of-time compiled
    /// Unity builds can hand it to the native Lua runtime as a LuaCSFunction. Every callback below
    /// carries it, and a new callback needs it too.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateCore_Utilities_Resourcer(IntPtr L)
    {
        try
        {
            // lua_gettop returns how many values Lua passed. Only the zero-argument form is
            // accepted: Resourcer.New() gives 0 and builds an instance, while Resourcer.New(x)
            // gives 1 and falls through to luaL_throw.
            if (LuaDLL.lua_gettop(L) == 0)
            {
                Resourcer resourcer = new Resourcer();
                ToLua.PushObject(L, resourcer);
                // The return value is the number of results left on the Lua stack. Here it is the
                // one new instance pushed just above.
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Utilities.Resourcer.New");
        }
        catch (Exception e)
        {
            // toluaL_exception turns any exception thrown during construction into a Lua error.
            // Its result is returned as the callback's result count, following the same pattern as
            // every other catch block in this class.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    #region 资源加载
    /// <summary>
    /// Accepts one to four arguments and fills in defaults for the missing trailing ones: callback
    /// null, priority -1, isPace false. For example, GetAsset(path, cb, 5) becomes
    /// Resourcer.GetAsset(path, cb, 5, false). Calls with zero or more than four arguments reach
    /// the throw at the end. Every accepted form pushes the returned object as one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetAsset(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                // With no callback, the pushed return value is the only way this one-argument form
                // hands the asset back to Lua.
                UnityEngine.Object asset = Resourcer.GetAsset(ToLua.CheckString(L, 1), null, -1, false);
                ToLua.Push(L, asset);
                return 1;
            }
            if (count == 2)
            {
                string path = ToLua.CheckString(L, 1);
                // CheckDelegate converts the Lua function in slot 2 into an Action<Object, bool>,
                // so the Lua function runs whenever Resourcer invokes the delegate.
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 2);
                UnityEngine.Object asset = Resourcer.GetAsset(path, callback, -1, false);
                ToLua.Push(L, asset);
                return 1;
            }
            if (count == 3)
            {
                string path = ToLua.CheckString(L, 1);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 2);
                // luaL_checknumber requires a number in slot 3, and the C# cast to int truncates
                // toward zero. A Lua priority of 2.9 becomes 2, and -0.5 becomes 0.
                int priority = (int)LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Object asset = Resourcer.GetAsset(path, callback, priority, false);
                ToLua.Push(L, asset);
                return 1;
            }
            if (count == 4)
            {
                string path = ToLua.CheckString(L, 1);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 2);
                int priority = (int)LuaDLL.luaL_checknumber(L, 3);
                // The four-argument form is the only one that lets Lua choose isPace. It requires
                // a boolean in slot 4.
                bool isPace = LuaDLL.luaL_checkboolean(L, 4);
                UnityEngine.Object asset = Resourcer.GetAsset(path, callback, priority, isPace);
                ToLua.Push(L, asset);
                return 1;
            }
            // The message names the C# method, so a Lua error from a wrong argument count points
            // straight at this wrapper.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetAsset");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// CheckArgsCount raises a Lua error unless exactly two arguments are passed. Both must be
    /// strings: a Lua root and a file name.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetLua(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string luaRoot = ToLua.CheckString(L, 1);
            string luaFilename = ToLua.CheckString(L, 2);
            byte[] bytes = Resourcer.GetLua(luaRoot, luaFilename);
            // The cast to Array selects ToLua's array overload of Push for the returned byte
            // buffer. It is pushed as a single result.
            ToLua.Push(L, (Array)bytes);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Accepts two to four arguments. callback defaults to null and isFindInCache to true, so only
    /// the four-argument form can pass false. GetTexture(src, name, cb) becomes
    /// Resourcer.GetTexture(src, name, cb, true).
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetTexture(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                string srcPath = ToLua.CheckString(L, 1);
                string filename = ToLua.CheckString(L, 2);
                Texture texture = Resourcer.GetTexture(srcPath, filename, null, true);
                // The Texture is cast to UnityEngine.Object so the general Object overload of Push
                // is chosen.
                ToLua.Push(L, (UnityEngine.Object)texture);
                return 1;
            }
            if (count == 3)
            {
                string srcPath = ToLua.CheckString(L, 1);
                string filename = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                Texture texture = Resourcer.GetTexture(srcPath, filename, callback, true);
                ToLua.Push(L, (UnityEngine.Object)texture);
                return 1;
            }
            if (count == 4)
            {
                string srcPath = ToLua.CheckString(L, 1);
                string filename = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                bool isFindInCache = LuaDLL.luaL_checkboolean(L, 4);
                Texture texture = Resourcer.GetTexture(srcPath, filename, callback, isFindInCache);
                ToLua.Push(L, (UnityEngine.Object)texture);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetTexture");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes exactly a root and a resource name and pushes the loaded text as a Lua string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetText(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string root = ToLua.CheckString(L, 1);
            string resourceName = ToLua.CheckString(L, 2);
            string text = Resourcer.GetText(root, resourceName);
            LuaDLL.lua_pushstring(L, text);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Returns no values to Lua: the text, with its bool flag, only reaches Lua through the
    /// callback delegate built from slot 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetTextAsyncByPath(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string path = ToLua.CheckString(L, 1);
            Action<string, bool> callback = (Action<string, bool>)ToLua.CheckDelegate<Action<string, bool>>(L, 2);
            Resourcer.GetTextAsyncByPath(path, callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes and returns nothing. Any extra argument makes CheckArgsCount raise an error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int StepGetTextAsync(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.StepGetTextAsync();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one string and pushes the returned Shader with PushSealed, the same push used here for
    /// the other Unity sealed types such as GameObject, AnimationClip and AudioClip.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetShader(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Shader shader = Resourcer.GetShader(ToLua.CheckString(L, 1));
            ToLua.PushSealed(L, shader);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Zero-argument passthrough. The callback exists only so Lua can trigger the C# method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RefershShader(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.RefershShader();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Zero-argument passthrough to Resourcer.WarmupShader, with no value returned to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int WarmupShader(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.WarmupShader();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one string. The Material result is pushed through the general UnityEngine.Object
    /// overload, like Texture above.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetMaterial(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Material material = Resourcer.GetMaterial(ToLua.CheckString(L, 1));
            ToLua.Push(L, (UnityEngine.Object)material);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes exactly a root and a resource name and pushes the returned byte[] through the Array
    /// overload, matching GetLua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetBytes(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string root = ToLua.CheckString(L, 1);
            string resourceName = ToLua.CheckString(L, 2);
            byte[] bytes = Resourcer.GetBytes(root, resourceName);
            ToLua.Push(L, (Array)bytes);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// All three arguments are required: two strings and a Lua function. The function becomes an
    /// Action&lt;byte[]&gt; that receives the bytes. Nothing is returned at call time.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetBytesAsync(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            string root = ToLua.CheckString(L, 1);
            string resourceName = ToLua.CheckString(L, 2);
            Action<byte[]> onCompleted = (Action<byte[]>)ToLua.CheckDelegate<Action<byte[]>>(L, 3);
            Resourcer.GetBytesAsync(root, resourceName, onCompleted);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Needs all three strings, aliasRoot included, and pushes the AnimationClip as one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetAnim(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            string root = ToLua.CheckString(L, 1);
            string resourceName = ToLua.CheckString(L, 2);
            string aliasRoot = ToLua.CheckString(L, 3);
            AnimationClip clip = Resourcer.GetAnim(root, resourceName, aliasRoot);
            ToLua.PushSealed(L, clip);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes three or four arguments and never returns a value. The three-argument form passes a
    /// null callback, so Lua only starts the load. The four-argument form adds a callback taking
    /// the Object and a bool.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetAnimAsync(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                string root = ToLua.CheckString(L, 1);
                string resourceName = ToLua.CheckString(L, 2);
                string aliasRoot = ToLua.CheckString(L, 3);
                Resourcer.GetAnimAsync(root, resourceName, aliasRoot, null);
                return 0;
            }
            if (count == 4)
            {
                string root = ToLua.CheckString(L, 1);
                string resourceName = ToLua.CheckString(L, 2);
                string aliasRoot = ToLua.CheckString(L, 3);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 4);
                Resourcer.GetAnimAsync(root, resourceName, aliasRoot, callback);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetAnimAsync");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The two forms differ in results. With one argument, the controller is returned as one value.
    /// With a callback, the call returns nothing and the controller only reaches Lua through the
    /// Action&lt;RuntimeAnimatorController&gt;.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetController(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                RuntimeAnimatorController controller = Resourcer.GetController(ToLua.CheckString(L, 1));
                ToLua.Push(L, (UnityEngine.Object)controller);
                return 1;
            }
            if (count == 2)
            {
                string src = ToLua.CheckString(L, 1);
                Action<RuntimeAnimatorController> del = (Action<RuntimeAnimatorController>)ToLua.CheckDelegate<Action<RuntimeAnimatorController>>(L, 2);
                Resourcer.GetController(src, del);
                // Zero results here, unlike GetAudioClip below, whose callback form still pushes a
                // return value.
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetController");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one or two arguments. The one-argument form passes a null callback. Both forms push
    /// the returned AudioClip as a result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetAudioClip(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                AudioClip clip = Resourcer.GetAudioClip(ToLua.CheckString(L, 1), null);
                ToLua.PushSealed(L, clip);
                return 1;
            }
            if (count == 2)
            {
                string src = ToLua.CheckString(L, 1);
                Action<AudioClip> callback = (Action<AudioClip>)ToLua.CheckDelegate<Action<AudioClip>>(L, 2);
                AudioClip clip = Resourcer.GetAudioClip(src, callback);
                ToLua.PushSealed(L, clip);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetAudioClip");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Argument order is path then root, the same order used by Get, GetPure, _Reuse, GetAsync and
    /// GetPrefabAsync.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetPrefab(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string path = ToLua.CheckString(L, 1);
            string root = ToLua.CheckString(L, 2);
            GameObject prefab = Resourcer.GetPrefab(path, root);
            ToLua.PushSealed(L, prefab);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Accepts three to six arguments and always pushes the int uid returned by Resourcer. Unless
    /// given, waitFrame is not passed, isImmediate is false and the priority is
    /// LoadPriority.AsyncLow. Four arguments are ambiguous and are told apart by the type of slot
    /// 4. A number there is taken as waitFrame, for example GetPrefabAsync(p, r, cb, 2) calls the
    /// waitFrame overload with 2, false, AsyncLow. A LoadPriority value there is taken as the
    /// priority.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetPrefabAsync(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                // The three-argument form calls the overload that takes no waitFrame, passing only
                // the default priority.
                int uid = Resourcer.GetPrefabAsync(path, root, callback, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            // The int test must come before the LoadPriority test. Reordering the two would change
            // which overload a number in slot 4 reaches. If slot 4 fits neither type, no later
            // count matches and the call ends at the throw.
            if (count == 4 && TypeChecker.CheckTypes<int>(L, 4))
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                // lua_tonumber is enough here because CheckTypes has already confirmed that slot 4
                // holds an integer-compatible value.
                int waitFrame = (int)LuaDLL.lua_tonumber(L, 4);
                int uid = Resourcer.GetPrefabAsync(path, root, callback, waitFrame, false, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 4 && TypeChecker.CheckTypes<Resourcer.LoadPriority>(L, 4))
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                // ToObject is used without a further check because CheckTypes has already
                // confirmed the LoadPriority type.
                Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.ToObject(L, 4);
                int uid = Resourcer.GetPrefabAsync(path, root, callback, loadPriority);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 5)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                int waitFrame = (int)LuaDLL.luaL_checknumber(L, 4);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 5);
                // The five-argument form lets Lua set isImmediate but keeps the AsyncLow priority.
                int uid = Resourcer.GetPrefabAsync(path, root, callback, waitFrame, isImmediate, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 6)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 3);
                int waitFrame = (int)LuaDLL.luaL_checknumber(L, 4);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 5);
                // In the six-argument form, CheckObject validates slot 6 as LoadPriority itself,
                // because no type test has run beforehand.
                Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.CheckObject(L, 6, typeof(Resourcer.LoadPriority));
                int uid = Resourcer.GetPrefabAsync(path, root, callback, waitFrame, isImmediate, loadPriority);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetPrefabAsync");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Accepts three or four arguments and pushes the uid. The callback receives a GameObject
    /// rather than a plain Object, and the priority defaults to AsyncLow.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetPrefabGoAsync(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                string pkgName = ToLua.CheckString(L, 1);
                string bundle = ToLua.CheckString(L, 2);
                Action<GameObject, bool> callback = (Action<GameObject, bool>)ToLua.CheckDelegate<Action<GameObject, bool>>(L, 3);
                int uid = Resourcer.GetPrefabGoAsync(pkgName, bundle, callback, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 4)
            {
                string pkgName = ToLua.CheckString(L, 1);
                string bundle = ToLua.CheckString(L, 2);
                Action<GameObject, bool> callback = (Action<GameObject, bool>)ToLua.CheckDelegate<Action<GameObject, bool>>(L, 3);
                Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.CheckObject(L, 4, typeof(Resourcer.LoadPriority));
                int uid = Resourcer.GetPrefabGoAsync(pkgName, bundle, callback, loadPriority);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetPrefabGoAsync");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires all five arguments and has no defaults. It takes a numeric priority in slot 3 and a
    /// LoadPriority in slot 4 side by side, then pushes the returned uid.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int DownloadAssetBundleAsync(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            string src = ToLua.CheckString(L, 1);
            Action<UnityEngine.Object, bool> callback = (Action<UnityEngine.Object, bool>)ToLua.CheckDelegate<Action<UnityEngine.Object, bool>>(L, 2);
            // The number is truncated to int, as in GetAsset, so 1.7 becomes 1.
            int priority = (int)LuaDLL.luaL_checknumber(L, 3);
            Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.CheckObject(L, 4, typeof(Resourcer.LoadPriority));
            bool isPace = LuaDLL.luaL_checkboolean(L, 5);
            int uid = Resourcer.DownloadAssetBundleAsync(src, callback, priority, loadPriority, isPace);
            LuaDLL.lua_pushinteger(L, uid);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one string and pushes the returned path as a Lua string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetLocalPath(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string localPath = Resourcer.GetLocalPath(ToLua.CheckString(L, 1));
            LuaDLL.lua_pushstring(L, localPath);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes a single LoadPriority, checked by CheckObject, and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearLoadPriorityQueue(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Resourcer.ClearLoadPriorityQueue((Resourcer.LoadPriority)ToLua.CheckObject(L, 1, typeof(Resourcer.LoadPriority)));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    #region 实例化对象池
    /// <summary>
    /// Picks the overload by count, from two to six. Slot 3 is a parent Transform in the 3, 5 and 6
    /// forms but a position in the 4 form. So Get(p, r, pos, rot) places the object without a
    /// parent, while Get(p, r, parent) parents it without a position. Each form pushes the returned
    /// GameObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Get(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                GameObject go = Resourcer.Get(path, root);
                ToLua.PushSealed(L, go);
                return 1;
            }
            if (count == 3)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                // CheckObject<Transform> raises a Lua error if slot 3 is not a Transform, so a
                // GameObject must be passed as its transform.
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                GameObject go = Resourcer.Get(path, root, parent);
                ToLua.PushSealed(L, go);
                return 1;
            }
            if (count == 4)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                // ToVector3 and ToQuaternion read slots 3 and 4 as Unity value types for the
                // position and rotation.
                Vector3 position = ToLua.ToVector3(L, 3);
                Quaternion rotation = ToLua.ToQuaternion(L, 4);
                GameObject go = Resourcer.Get(path, root, position, rotation);
                ToLua.PushSealed(L, go);
                return 1;
            }
            if (count == 5)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Vector3 position = ToLua.ToVector3(L, 4);
                Quaternion rotation = ToLua.ToQuaternion(L, 5);
                GameObject go = Resourcer.Get(path, root, parent, position, rotation);
                ToLua.PushSealed(L, go);
                return 1;
            }
            if (count == 6)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Vector3 position = ToLua.ToVector3(L, 4);
                Quaternion rotation = ToLua.ToQuaternion(L, 5);
                // Only the six-argument form carries a scale. The other forms leave scale to the
                // Resourcer overload they call.
                Vector3 scale = ToLua.ToVector3(L, 6);
                GameObject go = Resourcer.Get(path, root, parent, position, rotation, scale);
                ToLua.PushSealed(L, go);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.Get");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires exactly a path and a root and pushes the returned GameObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetPure(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string path = ToLua.CheckString(L, 1);
            string root = ToLua.CheckString(L, 2);
            GameObject go = Resourcer.GetPure(path, root);
            ToLua.PushSealed(L, go);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same argument shape as GetPure: two strings in, one GameObject pushed back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _Reuse(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string path = ToLua.CheckString(L, 1);
            string root = ToLua.CheckString(L, 2);
            GameObject go = Resourcer._Reuse(path, root);
            ToLua.PushSealed(L, go);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Accepts three to nine arguments except five-free gaps: counts 3, 4, 5, 6, 7, 8 and 9. Each
    /// form pushes the int uid. The callback slot moves with the form: slot 3 with no parent, slot
    /// 4 after a parent, slot 7 after parent, position, rotation and scale. isImmediate defaults to
    /// false and the priority to AsyncLow. For example, GetAsync(p, r, parent, cb, true) calls
    /// Resourcer.GetAsync(p, r, parent, cb, true, AsyncLow).
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetAsync(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 3);
                // The three-argument form calls the short overload, which takes no parent, flag or
                // priority.
                int uid = Resourcer.GetAsync(path, root, callback);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 4)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 4);
                int uid = Resourcer.GetAsync(path, root, parent, callback, false, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 5)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 4);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 5);
                int uid = Resourcer.GetAsync(path, root, parent, callback, isImmediate, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 6)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 4);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 5);
                Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.CheckObject(L, 6, typeof(Resourcer.LoadPriority));
                int uid = Resourcer.GetAsync(path, root, parent, callback, isImmediate, loadPriority);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 7)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Vector3 position = ToLua.ToVector3(L, 4);
                Quaternion rotation = ToLua.ToQuaternion(L, 5);
                Vector3 scale = ToLua.ToVector3(L, 6);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 7);
                // The seven-argument form fills in isImmediate false and AsyncLow. Forms 8 and 9
                // replace these defaults one at a time.
                int uid = Resourcer.GetAsync(path, root, parent, position, rotation, scale, callback, false, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 8)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Vector3 position = ToLua.ToVector3(L, 4);
                Quaternion rotation = ToLua.ToQuaternion(L, 5);
                Vector3 scale = ToLua.ToVector3(L, 6);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 7);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 8);
                int uid = Resourcer.GetAsync(path, root, parent, position, rotation, scale, callback, isImmediate, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 9)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 3);
                Vector3 position = ToLua.ToVector3(L, 4);
                Quaternion rotation = ToLua.ToQuaternion(L, 5);
                Vector3 scale = ToLua.ToVector3(L, 6);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 7);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 8);
                Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.CheckObject(L, 9, typeof(Resourcer.LoadPriority));
                int uid = Resourcer.GetAsync(path, root, parent, position, rotation, scale, callback, isImmediate, loadPriority);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.GetAsync");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes no arguments and pushes the int that Resourcer.GetUID returns.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetUID(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            int uid = Resourcer.GetUID();
            LuaDLL.lua_pushinteger(L, uid);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Accepts only seven, eight or nine arguments. Unlike GetAsync, the callback comes third,
    /// before parent, position, rotation and scale, so Lua callers cannot reuse GetAsync's argument
    /// order. isImmediate defaults to false and the priority to AsyncLow. The uid is pushed as one
    /// result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _ReuseAsync(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 7)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 3);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 4);
                Vector3 position = ToLua.ToVector3(L, 5);
                Quaternion rotation = ToLua.ToQuaternion(L, 6);
                Vector3 scale = ToLua.ToVector3(L, 7);
                // With seven arguments, the trailing flag and priority take their defaults.
                int uid = Resourcer._ReuseAsync(path, root, callback, parent, position, rotation, scale, false, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 8)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 3);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 4);
                Vector3 position = ToLua.ToVector3(L, 5);
                Quaternion rotation = ToLua.ToQuaternion(L, 6);
                Vector3 scale = ToLua.ToVector3(L, 7);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 8);
                int uid = Resourcer._ReuseAsync(path, root, callback, parent, position, rotation, scale, isImmediate, Resourcer.LoadPriority.AsyncLow);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            if (count == 9)
            {
                string path = ToLua.CheckString(L, 1);
                string root = ToLua.CheckString(L, 2);
                Action<GameObject> callback = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 3);
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 4);
                Vector3 position = ToLua.ToVector3(L, 5);
                Quaternion rotation = ToLua.ToQuaternion(L, 6);
                Vector3 scale = ToLua.ToVector3(L, 7);
                bool isImmediate = LuaDLL.luaL_checkboolean(L, 8);
                Resourcer.LoadPriority loadPriority = (Resourcer.LoadPriority)ToLua.CheckObject(L, 9, typeof(Resourcer.LoadPriority));
                int uid = Resourcer._ReuseAsync(path, root, callback, parent, position, rotation, scale, isImmediate, loadPriority);
                LuaDLL.lua_pushinteger(L, uid);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer._ReuseAsync");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    #region 回收
    /// <summary>
    /// Takes no arguments and returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Instantiate(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.Instantiate();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tries its cases in a fixed order, and that order decides the overload. With one argument, a
    /// Unity Object is tried before a string. With two arguments, (Object, bool), (string, bool)
    /// and (string, int) are tried in turn, so Recycle(path, true) and Recycle(path, 3) reach
    /// different overloads. A two-argument call with an Object followed by a number fits none of
    /// these and reaches the throw.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Recycle(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1 && TypeChecker.CheckTypes<UnityEngine.Object>(L, 1))
            {
                Resourcer.Recycle((UnityEngine.Object)ToLua.ToObject(L, 1));
                return 0;
            }
            if (count == 1 && TypeChecker.CheckTypes<string>(L, 1))
            {
                // The string form hands the path to Resourcer rather than an object.
                Resourcer.Recycle(ToLua.ToString(L, 1));
                return 0;
            }
            if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Object, bool>(L, 1))
            {
                UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
                // lua_toboolean is used directly because CheckTypes has already confirmed that
                // slot 2 is a boolean.
                bool remove = LuaDLL.lua_toboolean(L, 2);
                Resourcer.Recycle(obj, remove);
                return 0;
            }
            if (count == 2 && TypeChecker.CheckTypes<string, bool>(L, 1))
            {
                string objPath = ToLua.ToString(L, 1);
                bool remove = LuaDLL.lua_toboolean(L, 2);
                Resourcer.Recycle(objPath, remove);
                return 0;
            }
            if (count == 2 && TypeChecker.CheckTypes<string, int>(L, 1))
            {
                string objPath = ToLua.ToString(L, 1);
                // The number is truncated to int before it reaches Resourcer, so 2.8 becomes 2.
                int remove = (int)LuaDLL.lua_tonumber(L, 2);
                Resourcer.Recycle(objPath, remove);
                return 0;
            }
            // The three-argument form runs no type test first. Its Check calls themselves raise a
            // Lua error if slot 1 is not an Object or slots 2 and 3 are not booleans.
            if (count == 3)
            {
                UnityEngine.Object obj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
                bool remove = LuaDLL.luaL_checkboolean(L, 2);
                bool destroy = LuaDLL.luaL_checkboolean(L, 3);
                Resourcer.Recycle(obj, remove, destroy);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.Recycle");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes an object and a delay, plus an optional destroy flag. The Lua number is narrowed to
    /// float for the delay. Only the three-argument form passes destroy.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RecycleDelay(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                UnityEngine.Object obj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
                float delay = (float)LuaDLL.luaL_checknumber(L, 2);
                Resourcer.RecycleDelay(obj, delay);
                return 0;
            }
            if (count == 3)
            {
                UnityEngine.Object obj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
                float delay = (float)LuaDLL.luaL_checknumber(L, 2);
                bool destroy = LuaDLL.luaL_checkboolean(L, 3);
                Resourcer.RecycleDelay(obj, delay, destroy);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.RecycleDelay");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires one number, which is narrowed from the Lua double to float before it is passed on.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int timerHandler(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Resourcer.timerHandler((float)LuaDLL.luaL_checknumber(L, 1));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    #region 资源引用
    /// <summary>
    /// Argument order is key then asset: a string in slot 1 and a Unity Object in slot 2. Nothing
    /// is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddAssetRef(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string key = ToLua.CheckString(L, 1);
            UnityEngine.Object asset = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
            Resourcer.AddAssetRef(key, asset);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes only the asset object, not the string key used when adding the reference.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RemoveAssetRef(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Resourcer.RemoveAssetRef((UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    #region 克隆
    /// <summary>
    /// Picks the overload by count, from one to five, mirroring Get's layout. Slot 2 is a parent
    /// Transform in the 2, 4 and 5 forms but a position in the 3 form. Clone(go, pos, rot)
    /// therefore places the clone without a parent. Each form pushes the cloned GameObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Clone(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                // The source must be a GameObject. CheckObject with typeof(GameObject) raises a
                // Lua error for any other type.
                GameObject clone = Resourcer.Clone((GameObject)ToLua.CheckObject(L, 1, typeof(GameObject)));
                ToLua.PushSealed(L, clone);
                return 1;
            }
            if (count == 2)
            {
                GameObject source = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 2);
                GameObject clone = Resourcer.Clone(source, parent);
                ToLua.PushSealed(L, clone);
                return 1;
            }
            if (count == 3)
            {
                GameObject source = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
                Vector3 position = ToLua.ToVector3(L, 2);
                Quaternion rotation = ToLua.ToQuaternion(L, 3);
                GameObject clone = Resourcer.Clone(source, position, rotation);
                ToLua.PushSealed(L, clone);
                return 1;
            }
            if (count == 4)
            {
                GameObject source = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 2);
                Vector3 position = ToLua.ToVector3(L, 3);
                Quaternion rotation = ToLua.ToQuaternion(L, 4);
                GameObject clone = Resourcer.Clone(source, parent, position, rotation);
                ToLua.PushSealed(L, clone);
                return 1;
            }
            if (count == 5)
            {
                GameObject source = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
                Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 2);
                Vector3 position = ToLua.ToVector3(L, 3);
                Quaternion rotation = ToLua.ToQuaternion(L, 4);
                Vector3 scale = ToLua.ToVector3(L, 5);
                GameObject clone = Resourcer.Clone(source, parent, position, rotation, scale);
                ToLua.PushSealed(L, clone);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Utilities.Resourcer.Clone");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    /// <summary>
    /// Argument order is object then path, the reverse of AddAssetRef's key-then-asset order.
    /// Swapping them fails the CheckObject and CheckString checks.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddToPool(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object go = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
            string path = ToLua.CheckString(L, 2);
            Resourcer.AddToPool(go, path);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one string and pushes whatever Object Resourcer returns for it, through the general
    /// Object overload.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetForPool(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Object pooled = Resourcer.GetForPool(ToLua.CheckString(L, 1));
            ToLua.Push(L, pooled);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Zero-argument passthrough with no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Step(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.Step();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one LoadPriority and pushes the int count that Resourcer computes for it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int CalcAllocateCanLoadCount(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int canLoadCount = Resourcer.CalcAllocateCanLoadCount((Resourcer.LoadPriority)ToLua.CheckObject(L, 1, typeof(Resourcer.LoadPriority)));
            LuaDLL.lua_pushinteger(L, canLoadCount);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    #region 清理缓存
    /// <summary>
    /// Takes one string and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearCache(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Resourcer.ClearCache(ToLua.CheckString(L, 1));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// This and the following clear calls take no arguments. Each one returns nothing, and
    /// CheckArgsCount rejects any extra argument.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearCacheAll(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.ClearCacheAll();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearQueueLoad(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.ClearQueueLoad();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearQueueInstance(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.ClearQueueInstance();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearAsset(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.ClearAsset();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearLuaBytes(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.ClearLuaBytes();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one number, truncated to int, which is the same type as the uid values the async
    /// wrappers above push back to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int RemoveAsync(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Resourcer.RemoveAsync((int)LuaDLL.luaL_checknumber(L, 1));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Zero-argument passthrough. It clears whatever Resourcer.Clear covers and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Clear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 0);
            Resourcer.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    /// <summary>
    /// Takes one AssetType, checked by CheckObject, and pushes the int that Resourcer returns for
    /// that type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClearCacheTimeByAssetType(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int clearTime = Resourcer.GetClearCacheTimeByAssetType((AssetType)ToLua.CheckObject(L, 1, typeof(AssetType)));
            LuaDLL.lua_pushinteger(L, clearTime);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires a GameObject argument and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearRendererMaterialInstance(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Resourcer.ClearRendererMaterialInstance((GameObject)ToLua.CheckObject(L, 1, typeof(GameObject)));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    #region 字段读取
    /// <summary>
    /// The getters below check no arguments. Each one pushes the current value of one Resourcer
    /// static field and reports one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_maxNum(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.maxNum);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get__gameObjectPool(IntPtr L)
    {
        try
        {
            // The field is pushed through the general UnityEngine.Object overload, while its
            // setter requires a Transform.
            ToLua.Push(L, (UnityEngine.Object)Resourcer._gameObjectPool);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get__assets(IntPtr L)
    {
        try
        {
            // The asset table is pushed with PushObject as a single value.
            ToLua.PushObject(L, Resourcer._assets);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_clearCacheTimeByAssetType(IntPtr L)
    {
        try
        {
            // The per-asset-type table is pushed as a single value. Lua can read the same data
            // through GetClearCacheTimeByAssetType.
            ToLua.PushSealed(L, Resourcer.clearCacheTimeByAssetType);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_clearCacheTime(IntPtr L)
    {
        try
        {
            // Integer fields use lua_pushinteger, so Lua receives whole numbers.
            LuaDLL.lua_pushinteger(L, Resourcer.clearCacheTime);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_checkCacheFrame(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.checkCacheFrame);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get__checkCacheFrameCount(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer._checkCacheFrameCount);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_pathFormat(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, Resourcer.pathFormat);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_pathFormatAim(IntPtr L)
    {
        try
        {
            // The setter for this value is null in Register, which makes this getter the only Lua
            // access to it.
            LuaDLL.lua_pushstring(L, Resourcer.pathFormatAim);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_useQueueLoad(IntPtr L)
    {
        try
        {
            // Pushed as a Lua boolean, so Lua tests it directly as true or false.
            LuaDLL.lua_pushboolean(L, Resourcer.useQueueLoad);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_loadingMax(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.loadingMax);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_loadFrameDelay(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.loadFrameDelay);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_loadCount(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.loadCount);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get__uid(IntPtr L)
    {
        try
        {
            // This value can also be overwritten from Lua through set__uid.
            LuaDLL.lua_pushinteger(L, Resourcer._uid);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_instancesFrameDelay(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.instancesFrameDelay);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_instancesCount(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.instancesCount);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_delayRate(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushinteger(L, Resourcer.delayRate);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_frameDelay(IntPtr L)
    {
        try
        {
            // frameDelay is the only field here pushed with lua_pushnumber, so a fractional value
            // such as 0.5 reaches Lua intact. The integer fields above have no fractional part to
            // pass on.
            LuaDLL.lua_pushnumber(L, Resourcer.frameDelay);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get__effectLoadCompleteDel(IntPtr L)
    {
        try
        {
            // The Action<GameObject> is cast to Delegate to select ToLua's delegate overload of
            // Push.
            ToLua.Push(L, (Delegate)Resourcer._effectLoadCompleteDel);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_aimDirMap(IntPtr L)
    {
        try
        {
            // The string-to-string map is pushed as a single value with PushSealed.
            ToLua.PushSealed(L, Resourcer.aimDirMap);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion

    #region 字段设置
    /// <summary>
    /// In each setter, the value assigned from Lua is read from stack slot 2 and no result is
    /// pushed. Numeric setters truncate toward zero, so Resourcer.maxNum = 7.8 stores 7.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_maxNum(IntPtr L)
    {
        try
        {
            Resourcer.maxNum = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set__gameObjectPool(IntPtr L)
    {
        try
        {
            // CheckObject<Transform> raises a Lua error unless the value is a Transform, so a
            // GameObject has to be passed as its transform.
            Resourcer._gameObjectPool = (Transform)ToLua.CheckObject<Transform>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set__assets(IntPtr L)
    {
        try
        {
            // The replacement must be an IDictionary from Unity Object to string. Any other value
            // raises a Lua error.
            Resourcer._assets = (IDictionary<UnityEngine.Object, string>)ToLua.CheckObject<IDictionary<UnityEngine.Object, string>>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_clearCacheTimeByAssetType(IntPtr L)
    {
        try
        {
            // Requires a Dictionary<AssetType, int> and replaces the whole table at once rather
            // than single entries.
            Resourcer.clearCacheTimeByAssetType = (Dictionary<AssetType, int>)ToLua.CheckObject(L, 2, typeof(Dictionary<AssetType, int>));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_clearCacheTime(IntPtr L)
    {
        try
        {
            Resourcer.clearCacheTime = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_checkCacheFrame(IntPtr L)
    {
        try
        {
            Resourcer.checkCacheFrame = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set__checkCacheFrameCount(IntPtr L)
    {
        try
        {
            // Writes the frame counter field directly, just as the matching getter reads it.
            Resourcer._checkCacheFrameCount = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_useQueueLoad(IntPtr L)
    {
        try
        {
            // luaL_checkboolean requires a boolean, so a number such as 1 is rejected.
            Resourcer.useQueueLoad = LuaDLL.luaL_checkboolean(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_loadingMax(IntPtr L)
    {
        try
        {
            Resourcer.loadingMax = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_loadFrameDelay(IntPtr L)
    {
        try
        {
            Resourcer.loadFrameDelay = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_loadCount(IntPtr L)
    {
        try
        {
            Resourcer.loadCount = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set__uid(IntPtr L)
    {
        try
        {
            // Overwrites the static _uid value with the truncated number, so the next read through
            // get__uid returns what Lua assigned.
            Resourcer._uid = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_instancesFrameDelay(IntPtr L)
    {
        try
        {
            Resourcer.instancesFrameDelay = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_instancesCount(IntPtr L)
    {
        try
        {
            Resourcer.instancesCount = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_delayRate(IntPtr L)
    {
        try
        {
            Resourcer.delayRate = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_frameDelay(IntPtr L)
    {
        try
        {
            // frameDelay is the only setter that keeps fractions: the Lua number is narrowed to
            // float instead of cast to int.
            Resourcer.frameDelay = (float)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set__effectLoadCompleteDel(IntPtr L)
    {
        try
        {
            // CheckDelegate converts the assigned Lua function into an Action<GameObject> and
            // replaces the stored delegate.
            Resourcer._effectLoadCompleteDel = (Action<GameObject>)ToLua.CheckDelegate<Action<GameObject>>(L, 2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_aimDirMap(IntPtr L)
    {
        try
        {
            // Requires a Dictionary<string, string> and replaces the whole map.
            Resourcer.aimDirMap = (Dictionary<string, string>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, string>));
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    #endregion
}
