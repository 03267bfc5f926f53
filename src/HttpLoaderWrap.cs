/*
 * Exposes HttpLoader to Lua via ToLua. It provides a New constructor taking a MonoBehaviour, the
 * Loader, loader and downloadPicture request methods, and an HttpCallback factory. That factory
 * turns a Lua function into the HttpLoader.HttpCallback delegate the request methods take. Each
 * wrapper validates its stack arguments, forwards to the HttpLoader at slot 1 and converts
 * exceptions into Lua errors. loader is overloaded, so its wrapper chooses a C# overload from the
 * argument count and the types at slots 4 and 5.
 */
using System;
using LuaInterface;
using UnityEngine;

public class HttpLoaderWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(HttpLoader), typeof(object), null);
        L.RegFunction("Loader", new LuaCSFunction(Loader));
        L.RegFunction("loader", new LuaCSFunction(loader));
        L.RegFunction("downloadPicture", new LuaCSFunction(downloadPicture));
        L.RegFunction("New", new LuaCSFunction(_CreateHttpLoader));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // HttpCallback is registered on the class table so Lua can build a callback delegate
        // explicitly, optionally bound to a table.
        L.RegFunction("HttpCallback", new LuaCSFunction(HttpLoader_HttpCallback));
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateHttpLoader(IntPtr L)
    {
        try
        {
            // Only the single-MonoBehaviour form is supported; any other argument count falls
            // through to luaL_throw.
            if (LuaDLL.lua_gettop(L) == 1)
            {
                MonoBehaviour mono = (MonoBehaviour)ToLua.CheckObject<MonoBehaviour>(L, 1);
                HttpLoader obj = new HttpLoader(mono);
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HttpLoader.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Loader(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            HttpLoader obj = (HttpLoader)ToLua.CheckObject<HttpLoader>(L, 1);
            string url = ToLua.CheckString(L, 2);
            // CheckDelegate validates slot 3 as an HttpCallback before the request is forwarded.
            HttpLoader.HttpCallback callback = (HttpLoader.HttpCallback)ToLua.CheckDelegate<HttpLoader.HttpCallback>(L, 3);
            obj.Loader(url, callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int loader(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // With four values the arguments are self, mono, url and callback.
            if (count == 4)
            {
                HttpLoader obj = (HttpLoader)ToLua.CheckObject<HttpLoader>(L, 1);
                MonoBehaviour mono = (MonoBehaviour)ToLua.CheckObject<MonoBehaviour>(L, 2);
                string url = ToLua.CheckString(L, 3);
                HttpLoader.HttpCallback callback = (HttpLoader.HttpCallback)ToLua.CheckDelegate<HttpLoader.HttpCallback>(L, 4);
                obj.loader(mono, url, callback);
                return 0;
            }

            // CheckTypes starts at slot 4 and checks slots 4 and 5 together. A five-argument call
            // with a byte array followed by a callback therefore picks the data overload. The
            // byte[] test runs before the WWWForm test.
            if (count == 5 && TypeChecker.CheckTypes<byte[], HttpLoader.HttpCallback>(L, 4))
            {
                HttpLoader obj = (HttpLoader)ToLua.CheckObject<HttpLoader>(L, 1);
                MonoBehaviour mono = (MonoBehaviour)ToLua.CheckObject<MonoBehaviour>(L, 2);
                string url = ToLua.CheckString(L, 3);
                byte[] data = ToLua.CheckByteBuffer(L, 4);
                // A plain ToObject is enough here because CheckTypes has already verified slot 5.
                HttpLoader.HttpCallback callback = (HttpLoader.HttpCallback)ToLua.ToObject(L, 5);
                obj.loader(mono, url, data, callback);
                return 0;
            }

            if (count == 5 && TypeChecker.CheckTypes<WWWForm, HttpLoader.HttpCallback>(L, 4))
            {
                HttpLoader obj = (HttpLoader)ToLua.CheckObject<HttpLoader>(L, 1);
                MonoBehaviour mono = (MonoBehaviour)ToLua.CheckObject<MonoBehaviour>(L, 2);
                string url = ToLua.CheckString(L, 3);
                WWWForm form = (WWWForm)ToLua.ToObject(L, 4);
                HttpLoader.HttpCallback callback = (HttpLoader.HttpCallback)ToLua.ToObject(L, 5);
                obj.loader(mono, url, form, callback);
                return 0;
            }

            // Reached for any count other than 4 or 5, or for five arguments whose slots 4 and 5
            // match neither overload.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: HttpLoader.loader");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int downloadPicture(IntPtr L)
    {
        try
        {
            // Six values are required: self, mono, url, userid, pictureName and callback.
            ToLua.CheckArgsCount(L, 6);
            HttpLoader obj = (HttpLoader)ToLua.CheckObject<HttpLoader>(L, 1);
            MonoBehaviour mono = (MonoBehaviour)ToLua.CheckObject<MonoBehaviour>(L, 2);
            string url = ToLua.CheckString(L, 3);
            string userid = ToLua.CheckString(L, 4);
            string pictureName = ToLua.CheckString(L, 5);
            HttpLoader.HttpCallback callback = (HttpLoader.HttpCallback)ToLua.CheckDelegate<HttpLoader.HttpCallback>(L, 6);
            obj.downloadPicture(mono, url, userid, pictureName, callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int HttpLoader_HttpCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // A Lua function at slot 1 is required in both branches.
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            // A lone function produces a plain delegate. With more arguments, slot 2 must be a
            // table, which is bound to the delegate as self.
            if (count == 1)
            {
                Delegate callback = DelegateTraits<HttpLoader.HttpCallback>.Create(func);
                ToLua.Push(L, callback);
            }
            else
            {
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate callback = DelegateTraits<HttpLoader.HttpCallback>.Create(func, self);
                ToLua.Push(L, callback);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
