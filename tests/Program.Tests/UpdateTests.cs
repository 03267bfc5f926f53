using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Core;
using Core.Utilities;
using UnityEngine;
using UpdateServerStub;
using Xunit;

namespace Program.Tests
{
    /// <summary>Version check and hot update against a stand-in update server, bundles, HTTP, downloads.</summary>
    public class UpdateTests : PlayerTest
    {
        readonly string m_Www;
        readonly string m_Stream = AssetConst.localStreamURI;
        readonly List<string> m_Log = new List<string>();
        UpdateServer m_Server;

        public UpdateTests()
        {
            m_Www = CacheDir + "-www/";
            Directory.CreateDirectory(m_Www + "win");
        }

        public override void Dispose()
        {
            AssetsBehaviour.instance.DestroyLoadPanel();
            AssetMgr.instance.Clear();
            if (m_Server != null)
            {
                m_Server.Stop();
            }
            base.Dispose();
            Directory.Delete(m_Www, true);
            if (AssetConst.localStreamURI != m_Stream)
            {
                Directory.Delete(CacheDir + "-app", true);
                AssetConst.localStreamURI = m_Stream;
                AssetConst.www_localStreamURI = AssetConst.ABSOLUTE_LOCAL_FILE + m_Stream;
            }
        }

        /// <summary>The app's streaming assets copied to a folder of the test's own, read as a player started with --data there reads them.</summary>
        string OwnStreamingAssets()
        {
            string dir = CacheDir + "-app/win/";
            foreach (string f in Directory.GetFiles(m_Stream, "*", SearchOption.AllDirectories))
            {
                Write(dir + Path.GetRelativePath(m_Stream, f), File.ReadAllBytes(f));
            }
            AssetConst.localStreamURI = dir;
            AssetConst.www_localStreamURI = AssetConst.ABSOLUTE_LOCAL_FILE + dir;
            return dir;
        }

        string Serve(int port = 0)
        {
            m_Server = new UpdateServer(m_Www);
            m_Server.Start(port);
            return m_Server.Url;
        }

        /// <summary>Starts the player on this cache, the game's assets and dialogs cleared as a restart clears them.</summary>
        void Start(string url, string player = "LinuxPlayer")
        {
            AssetMgr.instance.Clear();
            AssetsBehaviour.instance.DestroyLoadPanel();
            AssetsBehaviour.ClearWindow();
            Boot(url, player);
            Application.logMessageReceived += (msg, stack, type) => m_Log.Add(msg);
        }

        void RunUntilLogged(string text)
        {
            Assert.True(PlayerLoop.RunUntil(() => m_Log.Any(l => l.Contains(text))), "never logged: " + text);
        }

        List<string> States()
        {
            const string tag = "AssetsBehaviour.State() UpdateState:";
            return m_Log.Where(l => l.Contains(tag)).Select(l => l.Substring(l.IndexOf(tag) + tag.Length)).Where(l => !l.Contains(' ')).ToList();
        }

        string[] Requested(int from = 0)
        {
            return m_Server.Requests.Skip(from).Where(r => r.path.StartsWith("/win/")).Select(r => r.path).ToArray();
        }

        void Write(string path, byte[] bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>A bundle as the AssetBundle stand-in reads it: a zip of named entries (made unique, so it never clashes with one loaded).</summary>
        static byte[] Bundle(params string[] nameThenText)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                for (int i = 0; i < nameThenText.Length; i += 2)
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(nameThenText[i]).Open()))
                    {
                        w.Write(nameThenText[i + 1]);
                    }
                }
                zip.CreateEntry("id/" + Guid.NewGuid()).Open().Dispose();
            }
            return ms.ToArray();
        }

        /// <summary>Packs the files into the server's update.upk of a version, as the build does; its size.</summary>
        int Patch(int version, Dictionary<string, byte[]> files)
        {
            string dir = m_Www + "patch" + version + "/";
            foreach (KeyValuePair<string, byte[]> file in files)
            {
                Write(dir + file.Key, file.Value);
            }
            int size = PackFolder.Pack(dir, m_Www + "win/" + version + "/update.upk", null, LZ4Helper.Compress);
            Directory.Delete(dir, true);
            return size;
        }

        static VersionData CachedVersion()
        {
            return new VersionData().SetData(File.ReadAllText(AssetConst.localCacheURI + "versionData"));
        }

        [Fact]
        public void HotUpdateDownloadsTheChangedBundlesWithRisingProgressAndASecondRunNothing()
        {
            Dictionary<string, byte[]> changed = new Dictionary<string, byte[]>
            {
                { "config/config.unity3d", Bundle("ConfigVersion.lua", "ConfigVersion = 2") },
                { "main/ui_exitpanel.unity3d", Bundle("UI_ExitPanel.prefab", "{}") },
            };
            int size = Patch(2, changed);
            File.WriteAllText(m_Www + "win/versionData", "win;1;1.0;1=0,2=" + size + ";1.0.1;1;;=0;");
            string url = Serve();
            Start(url);
            // The app's loading panel, in place before the update starts, shows its progress.
            GameObject panel = UnityEngine.Object.Instantiate((GameObject)AssetMgr.instance.GetAsset("main/ui_loadpanel", AssetType.appSources));
            AssetsBehaviour._loadPanel = panel.GetComponent<LoadingPanel>();
            AssetsBehaviour.instance.loadingPanelStatus = LoadingPanelStatus.LoadingPanel_Async_done;
            UISlider slider = AssetsBehaviour._loadPanel._slider;
            slider.value = 0;
            List<float> progress = new List<float>();
            slider.onChange.Add(new EventDelegate(() => progress.Add(slider.value)));

            RunUntilLogged("AssetsBehaviour:Complete()");

            Assert.Equal(new[] { "preDownload", "loadPreCfg", "checkServerDeliver", "loadVersionData", "loadDBFile", "loadPreFiles", "done" }, States());
            Assert.Equal(new[] { "/win/versionData", "/win/2/update.upk" }, Requested());
            Assert.NotEmpty(progress);
            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.Equal(1f, progress.Last());
            string[] bundles = Directory.GetFiles(CacheDir, "*.unity3d", SearchOption.AllDirectories);
            Assert.Equal(2, bundles.Length);
            foreach (KeyValuePair<string, byte[]> file in changed)
            {
                Assert.Equal(file.Value, File.ReadAllBytes(CacheDir + "/" + file.Key));
            }
            Assert.Equal(2, CachedVersion().updateVersion);

            int before = m_Server.Requests.Count;
            m_Log.Clear();
            Start(url);
            RunUntilLogged("AssetsBehaviour:Complete()");
            Assert.Equal(new[] { "/win/versionData" }, Requested(before));

            // A recheck from the running game calls back when it is done, and starts no second game.
            AssetsBehaviour.instance.DestroyLoadPanel();
            bool rechecked = false;
            AssetsBehaviour.instance.RecheckUpdate(() => rechecked = true);
            Assert.True(PlayerLoop.RunUntil(() => rechecked));
            Assert.Single(Engine.instance.GetComponents<LuaClientBranobex>());
        }

        [Fact]
        public void AnUpdateCutOffBetweenVersionsGoesOnFromTheLastVersionUnpacked()
        {
            int size2 = Patch(2, new Dictionary<string, byte[]> { { "config/config.unity3d", Bundle("ConfigVersion.lua", "ConfigVersion = 2") } });
            byte[] three = Bundle("ConfigVersion.lua", "ConfigVersion = 3");
            File.WriteAllText(m_Www + "win/versionData", "win;1;1.0;1=0,2=" + size2 + ",3=100;1.0.2;1;;=0;");
            string url = Serve();
            Start(url);
            RunUntilLogged("AssetsBehaviour.Error() type:net");
            Assert.Equal(2, CachedVersion().updateVersion);

            Patch(3, new Dictionary<string, byte[]> { { "config/config.unity3d", three } });
            int before = m_Server.Requests.Count;
            Start(url);
            RunUntilLogged("AssetsBehaviour:Complete()");
            Assert.Equal(new[] { "/win/versionData", "/win/3/update.upk" }, Requested(before));
            Assert.Equal(three, File.ReadAllBytes(CacheDir + "/config/config.unity3d"));
            Assert.Equal(3, CachedVersion().updateVersion);
        }

        /// <summary>The update's confirm dialog showing text, once it is up.</summary>
        static Transform Dialog(string text)
        {
            GameObject go = null;
            Assert.True(PlayerLoop.RunUntil(() => (go = GameObject.Find("UI_LoadConfirmPanel2")) != null && go.transform.Find("trsContent/txt_label").GetComponent<UILabel>().text == text), "no dialog: " + text);
            return go.transform;
        }

        [Fact]
        public void AnUnreachableServerEndsInANetErrorTheRetryChecksAgainAndANewerAppOpensItsUrl()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Start("http://127.0.0.1:" + port + "/");
            RunUntilLogged("AssetsBehaviour.Error() type:net");
            Assert.Equal(VersionMgr.UpdateState.error, VersionMgr.instance.state);
            GameConfig.instance.CallLanguageLoadCallback(); // as the last font's arrival does
            Transform error = Dialog(GameConfig.instance.GetLanguageById(LanguageId.Reconnet));

            string appUrl = "http://127.0.0.1:" + port + "/app/setup.exe";
            File.WriteAllText(m_Www + "win/versionData", "win;2;2.0;1=0;2.0.0;2;" + appUrl + ";=0;");
            Serve(port);
            EventDelegate.Execute(error.Find("trsContent/btn_ok").GetComponent<UIButton>().onClick);
            Transform update = Dialog(GameConfig.instance.GetLanguageById(LanguageId.NeedUpdate));
            Assert.Equal(new[] { "/win/versionData" }, Requested());
            Assert.Equal(GameConfig.instance.GetLanguageById(LanguageId.Confirm), update.Find("trsContent/btn_ok/Label").GetComponent<UILabel>().text);
            Assert.Equal(GameConfig.instance.GetLanguageById(LanguageId.Cancel), update.Find("trsContent/btn_cancel/Label").GetComponent<UILabel>().text);
            EventDelegate.Execute(update.Find("trsContent/btn_ok").GetComponent<UIButton>().onClick);
            Assert.Equal(appUrl, Application.lastOpenedURL);
            // Lua, which would release the quit wait, has not started: the dialog releases it to quit.
            Assert.True(PlayerLoop.RunUntil(() => PlayerLoop.hasQuit));
        }

        [Fact]
        public void AssetsLoadFromTheCacheElseStreamingAssetsAreCountedPooledAndLuaIsGivenOnce()
        {
            File.Copy(Application.streamingAssetsPath + "/win/versionData", m_Www + "win/versionData");
            string app = OwnStreamingAssets();
            Start(Serve());
            RunUntilLogged("AssetsBehaviour:Complete()");
            Write(CacheDir + "/main/ui_exitpanel.unity3d", Bundle("UI_ExitPanel.prefab", "{\"name\":\"UI_ExitPanel\",\"layer\":7}"));
            string lua = "lua/t" + Guid.NewGuid().ToString("N");
            Write(CacheDir + "/" + lua + ".unity3d", Bundle("A.lua", "return 'a'", "B.lua", "return 'b'"));
            AssetMgr am = AssetMgr.instance;

            Assert.Equal(7, ((GameObject)am.GetAsset("main/ui_exitpanel", AssetType.appSources)).layer);
            UnityEngine.Object logPanel = null;
            am.GetAssetAsync("main/ui_logpanel", AssetType.appSources, (o, ok) => logPanel = o);
            Assert.True(PlayerLoop.RunUntil(() => logPanel != null));
            Assert.Equal("UI_LogPanel", logPanel.name);
            // A bundle that neither the server nor the app has calls back without an asset.
            bool? found = null;
            am.GetAssetAsync("main/ui_nosuchpanel", AssetType.appSources, (o, ok) => found = ok);
            Assert.True(PlayerLoop.RunUntil(() => found != null));
            Assert.False(found.Value);
            am.GetAsset("main/ui_exitpanel", AssetType.appSources);
            am.UnLoadAsset("main/ui_exitpanel");
            Assert.Equal(1, am.GetAssetsCiteByPath("main/ui_exitpanel"));
            am.UnLoadAsset("main/ui_exitpanel");
            Assert.False(am.CheckAssetCache("main/ui_exitpanel"));

            Transform parent = new GameObject("parent").transform;
            GameObject made = null;
            Resourcer.GetAsync("MAIN", "UI_ExitPanel", parent, go => made = go);
            Assert.Null(made);
            Assert.True(PlayerLoop.RunUntil(() => made != null));
            Assert.Same(parent, made.transform.parent);
            Assert.Equal(7, made.layer);
            Resourcer.Recycle(made);
            Assert.False(made.activeInHierarchy);
            GameObject again = null;
            Resourcer.GetAsync("MAIN", "UI_ExitPanel", parent, go => again = go);
            Assert.Same(made, again);
            Assert.Same(parent, again.transform.parent);
            // A bundle whose asset is not a GameObject calls back with null.
            Write(CacheDir + "/main/ui_text.unity3d", Bundle("UI_Text.txt", "text"));
            bool textCalled = false;
            Resourcer.GetAsync("MAIN", "UI_Text", parent, go => textCalled = go == null);
            Assert.True(PlayerLoop.RunUntil(() => textCalled));

            Assert.Equal("return 'a'", Encoding.UTF8.GetString(Resourcer.GetLua(lua, "A.lua")));
            Assert.Null(Resourcer.GetLua(lua, "A.lua"));
            Assert.Equal("return 'b'", Encoding.UTF8.GetString(Resourcer.GetLua(lua, "B.lua")));

            // An app built with random bundle names finds them through its map, read as GameConfig.Awake reads it.
            File.WriteAllText(app + AssetConst.RandomBundelMapFileName, "{\"main/ui_random\":\"r/a1b2.unity3d\"}");
            Write(app + "r/a1b2.unity3d", Bundle("UI_Random.prefab", "{\"name\":\"UI_Random\",\"layer\":9}"));
            GameConfig.instance.isRandomBundelFilePathAndName = true;
            RandomBundlePathAndNameX.GetRandomBudelMapFile(false);
            Assert.Equal(9, ((GameObject)am.GetAsset("main/ui_random", AssetType.appSources)).layer);
        }

        [Fact]
        public void AnAppNewerThanTheCacheHasItsBundlesWinOverAnOldPatchThenAndLater()
        {
            File.Copy(Application.streamingAssetsPath + "/win/versionData", m_Www + "win/versionData");
            File.WriteAllText(CacheDir + "/versionData", "win;0;0.9;1=0,2=10;0.9.2;2;;=0;");
            Write(CacheDir + "/main/ui_exitpanel.unity3d", Bundle("UI_ExitPanel.prefab", "{\"name\":\"UI_ExitPanel\",\"layer\":7}"));
            string url = Serve();
            for (int run = 0; run < 2; run++)
            {
                m_Log.Clear();
                Start(url);
                RunUntilLogged("AssetsBehaviour:Complete()");
                Assert.Equal(5, ((GameObject)AssetMgr.instance.GetAsset("main/ui_exitpanel", AssetType.appSources)).layer);
            }
        }

        [Fact]
        public void AFirstRunOnAndroidThatCannotCopyAStreamingFileShowsTheErrorDialog()
        {
            string app = OwnStreamingAssets();
            File.WriteAllText(app + AssetConst.APP_STREAM_FILES, "versionData:1,main/gone.unity3d:1");
            Start(Serve(), "Android");
            RunUntilLogged("AssetsBehaviour.Error() type:io");
            Dialog(GameConfig.instance.GetLanguageById(LanguageId.NotEnough));
        }

        class Host : MonoBehaviour
        {
        }

        [Fact]
        public void HttpLoaderGetsAndPostsBytesAndAFormAndHandsOverTheResponse()
        {
            File.WriteAllText(m_Www + "hello.txt", "hello");
            string url = Serve();
            MonoBehaviour host = new GameObject("host").AddComponent<Host>();
            HttpLoader loader = new HttpLoader(host);
            string got = null, formAnswer = null, bytesText = null;
            long bytesAnswer = 0;
            loader.Loader(url + "hello.txt?m=1", www => got = www.downloadHandler.text);
            loader.loader(host, url + "log/bytes", new byte[] { 1, 2, 3 }, www => { bytesAnswer = www.responseCode; bytesText = www.downloadHandler.text; });
            WWWForm form = new WWWForm();
            form.AddField("type", "activation");
            loader.loader(host, url + "log/form", form, www => formAnswer = www.downloadHandler.text);
            Assert.True(PlayerLoop.RunUntil(() => got != null && bytesAnswer != 0 && formAnswer != null));

            Assert.Equal("hello", got);
            Assert.Equal(200, bytesAnswer);
            Assert.Equal("{}", bytesText);
            Assert.Equal("{}", formAnswer);
            List<UpdateServer.Request> requests = m_Server.Requests;
            Assert.Equal(new byte[] { 1, 2, 3 }, requests.Single(r => r.path == "/log/bytes").body);
            UpdateServer.Request posted = requests.Single(r => r.path == "/log/form");
            Assert.Equal("POST", posted.method);
            Assert.Equal("type=activation", posted.text);
            Assert.Equal("application/x-www-form-urlencoded", posted.contentType);
        }

        [Fact]
        public void DownloadersSaveFilesAndDecodeAppCopiesStreamingFilesWithProgress()
        {
            byte[] bundle = Bundle("a.txt", "downloaded");
            Write(m_Www + "files/a.unity3d", bundle);
            string url = Serve();
            MonoBehaviour host = new GameObject("host").AddComponent<Host>();

            // downloadNode: a download cut off halfway goes on from its .temp file, then loads.
            string save = CacheDir + "/node/a.unity3d";
            Write(save + ".temp", bundle.Take(bundle.Length / 2).ToArray());
            asyncDownload.downloadNode node = new asyncDownload.downloadNode("a");
            bool nodeDone = false;
            AssetBundle loaded = null;
            node.initRequest<AssetBundle>(url + "files/a.unity3d", save, (ok, ab) => { nodeDone = ok; loaded = ab; });
            host.StartCoroutine(node.Start());
            Assert.True(PlayerLoop.RunUntil(() => nodeDone));
            Assert.Equal(bundle, File.ReadAllBytes(save));
            Assert.False(File.Exists(save + ".temp"));
            Assert.Equal("downloaded", loaded.LoadAsset<TextAsset>("a").text);
            loaded.Unload(true);
            // A file the server does not have, or a server that is not there, fails: nothing is
            // saved and the .temp file is left closed.
            foreach (string from in new[] { url + "files/none.unity3d", "http://127.0.0.1:1/none.unity3d" })
            {
                bool? missingOk = null;
                asyncDownload.downloadNode missing = new asyncDownload.downloadNode("none");
                missing.initRequest<AssetBundle>(from, CacheDir + "/node/none.unity3d", (ok, ab) => missingOk = ok);
                host.StartCoroutine(missing.Start());
                Assert.True(PlayerLoop.RunUntil(() => missingOk != null));
                Assert.False(missingOk.Value);
                Assert.False(File.Exists(CacheDir + "/node/none.unity3d"));
                new FileStream(CacheDir + "/node/none.unity3d.temp", FileMode.Open, FileAccess.Write, FileShare.None).Dispose();
            }

            WebLoader web = new WebLoader();
            bool webDone = false;
            web.LoadAssets(url + "files/a.unity3d", CacheDir + "/web/a.unity3d", ok => webDone = ok);
            Assert.True(PlayerLoop.RunUntil(() => { web.Step(); return webDone; }));
            Assert.Equal(bundle, File.ReadAllBytes(CacheDir + "/web/a.unity3d"));
            // Again on the whole file: the server answers 200, not the rest, and the file stays whole.
            webDone = false;
            web.LoadAssets(url + "files/a.unity3d", CacheDir + "/web/a.unity3d", ok => webDone = ok);
            Assert.True(PlayerLoop.RunUntil(() => { web.Step(); return webDone; }));
            Assert.Equal(bundle, File.ReadAllBytes(CacheDir + "/web/a.unity3d"));

            bool managerDone = false;
            DownloadManager.instance.Init();
            DownloadManager.instance.Download(url + "files/a.unity3d", ok => managerDone = ok);
            Assert.True(PlayerLoop.RunUntil(() => managerDone));
            DownloadManager.instance.Dispose();
            Assert.Equal(bundle, File.ReadAllBytes(CacheDir + "/a.unity3d"));

            List<string> files = new List<string> { "versionData", "font/hwkt.unity3d", "main/ui_loadpanel.unity3d" };
            List<int> copied = new List<int>();
            bool decoded = false;
            DecodeApp decode = DecodeApp.CreateDecodeApp();
            decode.Start(files, (i, n) => { Assert.Equal(3, n); copied.Add(i); }, () => decoded = true, (type, msg) => Assert.Fail(msg));
            Assert.True(PlayerLoop.RunUntil(() => { decode.Update(); return decoded; }));
            Assert.NotEmpty(copied);
            Assert.Equal(copied.OrderBy(i => i), copied);
            foreach (string f in files)
            {
                Assert.Equal(File.ReadAllBytes(AssetConst.localStreamURI + f), File.ReadAllBytes(CacheDir + "/" + f));
            }
        }

        [Fact]
        public void AppConfigIsReadFromTheServerAndPicksTheEntryForTheGame()
        {
            File.Copy(Application.streamingAssetsPath + "/win/versionData", m_Www + "win/versionData");
            Write(m_Www + "server/qyq", Encoding.UTF8.GetBytes("{\"l\":[{\"qyq_id\":2,\"qyq_type\":1,\"qyq_route\":\"bg/two\"},{\"qyq_id\":1,\"qyq_type\":3,\"qyq_route\":\"bg/one\"}]}"));
            string url = Serve();
            Start(url);
            bool? loaded = null;
            AppConfigInfo.Instance.LoadConfig(url + "server/qyq?m=5", ok => loaded = ok);
            Assert.True(PlayerLoop.RunUntil(() => loaded != null));
            Assert.True(loaded.Value);
            LoadBgInfo info = AppConfigInfo.Instance.GetGameBgInfo();
            Assert.Equal(SDKHelper.instance.GetGameId(), info.ID);
            Assert.Equal(3, info.Type);
            Assert.Equal("bg/one", info.Path);
        }
    }
}
