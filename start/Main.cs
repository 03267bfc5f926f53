// The host's part: what Unity's player does around the game's scripts. It points the player at
// its folders, runs the [RuntimeInitializeOnLoadMethod] hooks, places the boot scene's objects with
// their serialized values (the code's defaults, data/boot.json and the command line), and runs the
// frames until Application.Quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class PlayerHost
{
    public class Options
    {
        public string dataDir;
        public string cacheDir;
        public string platform;
        //update server and web host; the platform entry's own addresses are never contacted
        public string server = "http://127.0.0.1:8700/";
        //the RuntimePlatform the player reports
        public string player = "LinuxPlayer";
        public bool debug;
    }

    public static int Main(string[] args)
    {
        if (args.Length >= 2 && args[0] == "--game-server")
        {
            // Runs only the stand-in game server until the process is killed.
            GameServerStub.GameServer server = new GameServerStub.GameServer();
            int port = int.Parse(args[1]);
            server.Start(port, port == 0 ? 0 : port + 1);
            Console.WriteLine("game server: tcp 127.0.0.1:{0}, web socket ws://127.0.0.1:{1}", server.Port, server.WebPort);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
        if (args.Length >= 2 && args[0] == "--update-server")
        {
            // Runs only the stand-in update server over a folder until the process is killed.
            UpdateServerStub.UpdateServer server = new UpdateServerStub.UpdateServer(args[1]);
            server.Start(args.Length >= 3 ? int.Parse(args[2]) : 8700);
            Console.WriteLine("update server: http://127.0.0.1:{0}/ over {1}", server.Port, Path.GetFullPath(args[1]));
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
        Options options = new Options();
        for (int i = 0; i + 1 < args.Length; i++)
        {
            switch (args[i])
            {
                case "--platform": options.platform = args[i + 1]; break;
                case "--server": options.server = args[i + 1]; break;
                case "--data": options.dataDir = args[i + 1]; break;
                case "--cache": options.cacheDir = args[i + 1]; break;
                case "--player": options.player = args[i + 1]; break;
                case "--debug": options.debug = args[i + 1] == "true"; break;
            }
        }
        Boot(options);
        PlayerLoop.Run();
        return 0;
    }

    /// <summary>
    /// Starts a fresh player and places the boot scene's objects in the order the code needs:
    /// GameConfig, Engine (which adds the SDK kit), LogHelp, then the cameras, the NGUI root and
    /// Core.Scene; LogHelp and Core.Scene sit on Engine's object, which outlives scene loads. The
    /// game then runs in the frames.
    /// </summary>
    public static void Boot(Options options)
    {
        PlayerLoop.Reset();
        string data = options.dataDir ?? Application.dataPath;
        string cache = options.cacheDir ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(data)), "cache");
        Application.SetPaths(data, cache);
        Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), options.player);
        AssetConst.localCacheURI = Application.persistentDataPath + "/";
        AssetConst.www_localCacheURI = AssetConst.ABSOLUTE_LOCAL_FILE + AssetConst.localCacheURI;
        PlayerLoop.RunInitializeHooks(typeof(PlayerHost).Assembly);

        Dictionary<string, JsonElement> settings = new Dictionary<string, JsonElement>();
        string settingsFile = Path.Combine(data, "boot.json");
        if (File.Exists(settingsFile))
        {
            settings = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(settingsFile));
        }

        GameObject configGo = Inactive("GameConfig");
        GameConfig config = configGo.AddComponent<GameConfig>();
        config.platformTag = (PlatformDataEnum)Enum.Parse(typeof(PlatformDataEnum), options.platform ?? settings["platformTag"].GetString());
        config.debugFlg = options.debug;
        config.useXXtea = settings["useXXtea"].GetBoolean();
        config.useChangeSize = settings["useChangeSize"].GetBoolean();
        config.useChangeName = settings["useChangeName"].GetBoolean();
        foreach (JsonElement line in settings["languages"].EnumerateArray())
        {
            config.LanguageStrList.Add(line.GetString());
        }
        configGo.SetActive(true);

        // The update server and web host: after GameConfig.Awake, which clears stale address files.
        string server = options.server.TrimEnd('/');
        File.WriteAllText(AssetConst.localCacheURI + AssetConst.file_name_versionFileURL, server);
        File.WriteAllText(AssetConst.localCacheURI + AssetConst.file_name_sourcesUpdateURL, server);
        GameConfig.serverGivedHost = server + "/";

        GameObject engine = Active("Engine", typeof(Engine));
        engine.AddComponent<LogHelp>();

        GameObject mainCamera = Inactive("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        mainCamera.SetActive(true);

        GameObject uiRoot = Inactive("UIRootPrefab");
        uiRoot.layer = LayerMask.NameToLayer("UI");
        uiRoot.AddComponent<UIRoot>();
        uiRoot.AddComponent<UIPanel>();
        GameObject uiCamera = new GameObject("Camera");
        uiCamera.tag = Core.Scene.Tags.UICamera2D;
        uiCamera.layer = uiRoot.layer;
        uiCamera.transform.SetParent(uiRoot.transform, false);
        Camera camera = uiCamera.AddComponent<Camera>();
        camera.orthographic = true;
        camera.cullingMask = 1 << uiRoot.layer;
        uiCamera.AddComponent<UICamera>();
        uiRoot.SetActive(true);

        engine.AddComponent<Core.Scene>();
    }

    static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    static GameObject Active(string name, Type component)
    {
        GameObject go = Inactive(name);
        go.AddComponent(component);
        go.SetActive(true);
        return go;
    }
}
