/*
 * Defines small carrier types for the Lua bridge and a LuaClient subclass that plugs in its own
 * script loader, adds cjson, and starts Lua by running Global.lua and PreMain.lua before calling
 * PreMain with the debug flag. Static helpers let C# call global Lua functions by name, and
 * Destroy lets Lua clean up before the update loop and base client are torn down.
 */
using System;




using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;
using System.Runtime.InteropServices;

public class LuaStringBuffer
{
    public byte[] buffer;

    /// <summary>
    /// Copies len bytes out of unmanaged memory, so the buffer stays valid after the source is
    /// released; the byte[] overload keeps the given array without copying.
    /// </summary>
    public LuaStringBuffer(IntPtr source, int len)
    {
        buffer = new byte[len];
        Marshal.Copy(source, buffer, 0, len);
    }

    public LuaStringBuffer(byte[] buf)
    {
        buffer = buf;
    }
}

public class LuaRef
{
    public IntPtr L;
    public int reference;

    public LuaRef(IntPtr L, int reference)
    {
        this.L = L;
        this.reference = reference;
    }
}
public class MsgPacket
{
    public ushort id;
    public int seq;
    public ushort errno;
    public LuaStringBuffer data;
}
public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string str, LuaCSFunction f)
    {
        name = str;
        func = f;
    }
}
public struct LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string str, LuaCSFunction g, LuaCSFunction s)
    {
        name = str;
        getter = g;
        setter = s;
    }



}

public class LuaClientBranobex : LuaClient
{
    protected override LuaFileUtils InitLoader()
    {
        return LuaLoadFileBranobex.Instance;
    }

    protected override void OpenLibs()
    {
        base.OpenLibs();
        OpenCJson();
    }

    protected override void CallMain()
    {
        LuaFunction func = luaState.GetFunction("PreMain");
        func.BeginPCall();
        func.Push(GameConfig.instance.debugFlg);
        func.PCall();
        func.EndPCall();
        func.Dispose();
    }

    /// <summary>
    /// Global.lua must run before PreMain.lua, and the OnLevelWasLoaded handle is cached before
    /// PreMain is called.
    /// </summary>
    protected override void StartMain()
    {
        luaState.DoFile("Common/Global.lua");
        luaState.DoFile("PreMain.lua");
        levelLoaded = luaState.GetFunction("OnLevelWasLoaded");
        CallMain();
    }

    /// <summary>
    /// Does nothing when no client exists or the global is missing; each call looks the function up
    /// again and disposes the handle afterwards.
    /// </summary>
    public static void CallLuaFunction(string funcName, object p1 = null, object p2 = null, object p3 = null,
        object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null)
    {
        if (Instance == null)
        {
            return;
        }

        LuaFunction func = LuaClient.GetMainState().GetFunction(funcName);
        if (func == null)
        {
            return;
        }
        func.Call(p1, p2, p3, p4, p5, p6, p7, p8, p9);
        func.Dispose();
        func = null;
    }

    /// <summary>
    /// Returns only the first Lua result as an object, or null when the client or function is
    /// absent.
    /// </summary>
    public static object InvokeFunction(string funcName, object p1 = null, object p2 = null, object p3 = null)
    {
        if (Instance == null)
        {
            return null;
        }
        LuaFunction func = LuaClient.GetMainState().GetFunction(funcName);
        if (func == null)
        {
            return null;
        }

        object result = func.Invoke<object, object, object, object>(p1, p2, p3);
        func.Dispose();
        func = null;
        return result;
    }

    public override void Destroy()
    {
        // DisposeGame runs first, while the Lua state is still open.
        CallLuaFunction("DisposeGame");
        if (loop != null)
        {
            loop.Destroy();
            GameObject.DestroyImmediate(loop);
            loop = null;
        }
        base.Destroy();
    }
}
