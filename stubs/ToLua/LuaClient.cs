// Stand-in for tolua's LuaClient (the MonoBehaviour that starts Lua), LuaLooper, LuaFileUtils,
// LuaInterface.Debugger and the attributes the wraps carry.
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LuaClient : MonoBehaviour
{
    public static LuaClient Instance { get; protected set; }

    protected LuaState luaState = null;
    protected LuaLooper loop = null;
    protected LuaFunction levelLoaded = null;

    public static LuaState GetMainState()
    {
        return Instance.luaState;
    }

    protected virtual LuaFileUtils InitLoader()
    {
        return LuaFileUtils.Instance;
    }

    /// <summary>The standard libraries are open with the state; Debian's Lua has none of tolua's extra C libraries.</summary>
    protected virtual void OpenLibs()
    {
    }

    protected void OpenCJson()
    {
        CJson.Open(luaState);
    }

    protected virtual void Bind()
    {
        LuaBinder.Bind(luaState);
        DelegateFactory.Init();
    }

    protected virtual void CallMain()
    {
        LuaFunction main = luaState.GetFunction("Main");
        main.Call();
        main.Dispose();
    }

    protected virtual void StartMain()
    {
        luaState.DoFile("Main.lua");
        levelLoaded = luaState.GetFunction("OnLevelWasLoaded");
        CallMain();
    }

    protected void StartLooper()
    {
        loop = gameObject.AddComponent<LuaLooper>();
        loop.luaState = luaState;
    }

    protected void Init()
    {
        InitLoader();
        luaState = new LuaState();
        OpenLibs();
        Bind();
        luaState.Start();
        StartLooper();
        StartMain();
    }

    protected void Awake()
    {
        Instance = this;
        Init();
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (levelLoaded != null)
        {
            levelLoaded.BeginPCall();
            levelLoaded.Push(scene.buildIndex);
            levelLoaded.PCall();
            levelLoaded.EndPCall();
        }
    }

    /// <summary>Tells Lua (its OnApplicationQuit, if any) and closes the state.</summary>
    public virtual void Destroy()
    {
        if (luaState == null)
        {
            return;
        }
        SceneManager.sceneLoaded -= OnSceneLoaded;
        LuaFunction quit = luaState.GetFunction("OnApplicationQuit");
        if (quit != null)
        {
            quit.Call();
            quit.Dispose();
        }
        LuaState state = luaState;
        luaState = null;
        if (levelLoaded != null)
        {
            levelLoaded.Dispose();
            levelLoaded = null;
        }
        if (loop != null)
        {
            loop.Destroy();
            loop = null;
        }
        state.Dispose();
        Instance = null;
    }

    protected void OnDestroy()
    {
        Destroy();
    }

    protected void OnApplicationQuit()
    {
        Destroy();
    }
}

/// <summary>Runs Lua's frame functions (global Update and LateUpdate, as tolua's Lua side defines them) each frame.</summary>
public class LuaLooper : MonoBehaviour
{
    public LuaState luaState = null;

    void Update()
    {
        CallBeat("Update", Time.deltaTime, Time.unscaledDeltaTime);
    }

    void LateUpdate()
    {
        CallBeat("LateUpdate", null, null);
    }

    void CallBeat(string name, object arg1, object arg2)
    {
        LuaFunction func = luaState == null ? null : luaState.GetFunction(name);
        if (func != null)
        {
            func.Call(arg1, arg2);
            func.Dispose();
        }
    }

    public void Destroy()
    {
        luaState = null;
    }
}

namespace LuaInterface
{
    /// <summary>Finds Lua files: name (".lua" added when missing) in each search folder, in order.</summary>
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance = null;
        protected List<string> searchPaths = new List<string>();

        public LuaFileUtils()
        {
            instance = this;
        }

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LuaFileUtils();
                }
                return instance;
            }
            protected set { instance = value; }
        }

        public void AddSearchPath(string path, bool front = false)
        {
            if (front)
            {
                searchPaths.Insert(0, path);
            }
            else
            {
                searchPaths.Add(path);
            }
        }

        public string FindFile(string fileName)
        {
            if (!fileName.EndsWith(".lua"))
            {
                fileName += ".lua";
            }
            if (Path.IsPathRooted(fileName) && File.Exists(fileName))
            {
                return fileName;
            }
            foreach (string dir in searchPaths)
            {
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path == null ? null : File.ReadAllBytes(path);
        }

        public virtual void Dispose()
        {
            instance = null;
        }
    }

    public static class Debugger
    {
        public static bool useLog = true;

        public static void Log(string str)
        {
            if (useLog)
            {
                Debug.Log(str);
            }
        }

        public static void LogError(string str)
        {
            Debug.LogError(str);
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public sealed class NoToLuaAttribute : Attribute
    {
    }
}
