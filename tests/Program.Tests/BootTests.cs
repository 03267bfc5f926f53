using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Core;
using LuaInterface;
using UnityEngine;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using UpdateServerStub;
using Xunit;

namespace Program.Tests
{
    /// <summary>The start's jobs, with the stand-in update server over a folder holding the app's versionData.</summary>
    public class BootTests : PlayerTest
    {
        readonly string m_Www;
        UpdateServer m_Server;
        readonly List<string> m_Log = new List<string>();

        public BootTests()
        {
            m_Www = Path.Combine(CacheDir, "www");
            Directory.CreateDirectory(Path.Combine(m_Www, "win"));
            File.Copy(Path.Combine(Application.streamingAssetsPath, "win", "versionData"), Path.Combine(m_Www, "win", "versionData"));
        }

        string StartServer(int port = 0)
        {
            m_Server = new UpdateServer(m_Www);
            m_Server.Start(port);
            return m_Server.Url;
        }

        /// <summary>Boots the player as the start does and keeps the log lines from then on.</summary>
        void BootAt(string url)
        {
            // A fresh game: no quit wait (the start's hook adds it again), no assets, Lua or loading panel read
            // before and the game's own Lua loader (a loader's constructor makes it the one in use).
            MyRunTime.RemoveQuitWait();
            AssetMgr.instance.Clear();
            AssetsBehaviour.instance.DestroyLoadPanel();
            new LuaLoadFileBranobex();
            Boot(url);
            Application.logMessageReceived += (condition, stack, type) => m_Log.Add(condition);
        }

        int Count(string text)
        {
            return m_Log.FindAll(l => l.Contains(text)).Count;
        }

        bool RunUntilLogged(string text, int count = 1)
        {
            return PlayerLoop.RunUntil(() => Count(text) >= count, 20f);
        }

        public override void Dispose()
        {
            // The asset cache outlives the player; the views loaded here are gone with it.
            AssetMgr.instance.Clear();
            base.Dispose();
            if (m_Server != null)
            {
                m_Server.Stop();
            }
        }

        [Fact]
        public void TheProgramBootsThroughTheUpdateCheckToPreMain()
        {
            string url = StartServer();
            string dll = typeof(PlayerHost).Assembly.Location;
            ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            // A launcher's data comes first, the options after it.
            foreach (string arg in new[] { dll, "eyJ1aWQiOiIxIn0=", "--cache", Path.Combine(CacheDir, "run"), "--server", url })
            {
                info.ArgumentList.Add(arg);
            }
            List<string> lines = new List<string>();
            // The run goes on until it quits: it is ended once PreMain ran, or after a minute.
            using (Process run = Process.Start(info))
            using (new Timer(_ => run.Kill(), null, 60000, Timeout.Infinite))
            {
                string line;
                while ((line = run.StandardOutput.ReadLine()) != null)
                {
                    lines.Add(line);
                    if (line.Contains("Lua: PreMain"))
                    {
                        break;
                    }
                }
                run.Kill();
            }
            string[] steps =
            {
                "GameConfig.Awake()", "SDKParent.Awake()", "SDKHelper:GetPlatformId()", "UpdateState:preDownload",
                "SetCheckAppUpdate", "UpdateState:loadVersionData", "UpdateState:done", "AssetsBehaviour:Complete()",
                "Engine:InitGame()", "Lua: Global.lua loaded", "Lua: PreMain debugFlg=false platform=ixdevikTest"
            };
            int at = -1;
            foreach (string step in steps)
            {
                int next = lines.FindIndex(at + 1, l => l.Contains(step));
                Assert.True(next >= 0, step + " after the step before it in:\n" + string.Join("\n", lines));
                at = next;
            }
            Assert.Contains(m_Server.Requests, r => r.method == "GET" && r.path == "/win/versionData");
            // The device keeps its id from one process to the next.
            Assert.Contains(lines, l => l.Contains("\"udid\":\"" + SystemInfo.deviceUniqueIdentifier + "\""));
        }

        /// <summary>A kit that takes an account switch (IsSupportSwitchLogin 0) and records AutoLogin.</summary>
        class SwitchKit : IxdevikSDKHelper
        {
            public int autoLogins;

            public override int IsSupportSwitchLogin()
            {
                return 0;
            }

            public override void AutoLogin()
            {
                autoLogins++;
            }
        }

        [Fact]
        public void RestartClearsTheGameAndStartsLuaAgain()
        {
            BootAt(StartServer());
            Assert.True(RunUntilLogged("Lua: PreMain"));
            // The update ended before the loading panel came (made as the fonts' arrival makes it, or
            // by then made): the panel shows the update's version and state.
            AssetsBehaviour.instance.CreateLoadPanel(null);
            Assert.True(PlayerLoop.RunUntil(() => AssetsBehaviour._loadPanel != null));
            LoadingPanel panel = AssetsBehaviour._loadPanel;
            Assert.Equal(VersionMgr.instance.GetShowVersion(), panel.version.text);
            Assert.Equal(GameConfig.instance.GetLanguageById(LanguageId.UpdateFinish), panel.stateDes.text);
            LuaClient lua = LuaClient.Instance;
            AssetsBehaviour.Alert("title", "message", null, true);
            GameObject dialog = null;
            Assert.True(PlayerLoop.RunUntil(() => (dialog = GameObject.Find("UI_LoadConfirmPanel")) != null));

            Engine.instance.ReStartGame(true);
            PlayerLoop.RunFrame(1f / 60f);
            Assert.True(lua == null && dialog == null && LuaClient.Instance == null);
            Assert.True(RunUntilLogged("Lua: PreMain", 2));
            Assert.True(LuaClient.Instance != null && LuaClient.Instance != lua);
            Assert.Equal(0, Count("_isSwitchAccount   AutoLogin"));

            // A kit that supports the switch logs in again after the restart.
            SwitchKit kit = Engine.instance.gameObject.AddComponent<SwitchKit>();
            typeof(SDKHelper).GetField("_sdkParent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(SDKHelper.instance, kit);
            Engine.instance.ReStartGame(true);
            Assert.True(RunUntilLogged("Lua: PreMain", 3));
            Assert.Equal(1, kit.autoLogins);
        }

        [Fact]
        public void TheBootScenesObjectsOutliveASceneLoadAndTheRootIsFoundByName()
        {
            BootAt(StartServer());
            Assert.True(RunUntilLogged("Lua: PreMain"));
            LuaInterface.LuaState lua = LuaClient.GetMainState();
            lua.DoString("Branobex.Scene.SceneManager.LoadLevel('Loading')");
            PlayerLoop.RunFrame(1f / 60f);
            lua.DoString("keptLog = LogHelp.instance ~= nil");
            Assert.Equal(true, lua["keptLog"]);
            Assert.True(Core.Scene.instance != null);
            Assert.Same(Core.Scene.instance.uiCamera2D.GetComponent<UICamera>(), Core.Utilities.UIUtil.GetMainUICamera());

            // The engine ticks the objects added to it every frame, until they are removed.
            Ticker ticker = new Ticker();
            Engine.AddTickObject(ticker);
            PlayerLoop.RunFrames(2, 1f / 60f);
            Engine.RemoveTickObject(ticker);
            PlayerLoop.RunFrame(1f / 60f);
            Assert.Equal(2, ticker.ticks);
        }

        class Ticker : Core.Interface.ITickObject
        {
            public int ticks;

            public void Update()
            {
                ticks++;
            }
        }

        [Fact]
        public void AfterAnAppUpgradeThePlainBundlesLoadAndCachedOnesAreReadFromTheCache()
        {
            // The cache holds an older app's version record: this session reads the app's own bundles.
            File.WriteAllText(Path.Combine(CacheDir, "versionData"), "win;0;1.0;1=0;1.0.0;1;;=0;");
            BootAt(StartServer());
            Assert.True(RunUntilLogged("Lua: PreMain"));
            UnityEngine.Object panel = null;
            AssetMgr.instance.GetAssetAsync("main/ui_logpanel", AssetType.appSources, (o, ok) => panel = o);
            Assert.True(PlayerLoop.RunUntil(() => panel != null));
            Assert.Equal("UI_LogPanel", panel.name);

            Directory.CreateDirectory(Path.Combine(CacheDir, "main"));
            File.Copy(Path.Combine(Application.streamingAssetsPath, "win", "main", "ui_exitpanel.unity3d"), Path.Combine(CacheDir, "main", "ui_exitpanel.unity3d"));
            Assert.Equal("file://" + CacheDir + "/main/ui_exitpanel.unity3d", BundleCreater.GetBundleFilePath("main/ui_exitpanel"));
        }

        [Fact]
        public void RequestsGoToTheServerAndCallBackWithStatusAndBody()
        {
            File.WriteAllText(Path.Combine(m_Www, "notice.json"), "{\"info\":\"hello\"}");
            byte[] picture = new Texture2D(2, 2).EncodeToPNG();
            File.WriteAllBytes(Path.Combine(m_Www, "picture.png"), picture);
            string url = StartServer();
            BootAt(url);
            Assert.True(RunUntilLogged("Lua: PreMain"));
            Engine engine = Engine.instance;
            List<string> answers = new List<string>();
            Action<int, object, string> record = (statu, body, error) =>
            {
                answers.Add(statu + "|" + (body is byte[] ? System.Text.Encoding.UTF8.GetString((byte[])body) : body));
            };
            WWWForm form = new WWWForm();
            form.AddField("type", "bind");
            engine.StartRequestText(url + "notice.json", record);
            engine.StartRequestText(url + "api/bind", record, form);
            engine.StartRequestFile(url + "notice.json", record);
            engine.StartRequestFile(url + "missing.bin", record);
            engine.StartRequestText(url + "missing.txt", record);
            string saved = Path.Combine(CacheDir, "saved.png");
            int pictureStatus = 0;
            engine.downloadPicture(url + "picture.png", "png", saved, www => pictureStatus = (int)www.responseCode);
            // Lua's text requests: two for one url share its download; Lua steps them each frame.
            LuaState lua = LuaClient.GetMainState();
            lua.DoString("texts = '' local function got(text, ok) texts = texts .. tostring(ok) .. '|' .. text .. ';' end "
                + "for _, path in ipairs({ 'notice.json', 'notice.json', 'none.txt' }) do Core.Utilities.Resourcer.GetTextAsyncByPath('" + url + "' .. path, got) end");
            Assert.True(PlayerLoop.RunUntil(() => answers.Count == 5 && pictureStatus != 0));
            Assert.True(PlayerLoop.RunUntil(() => { lua.DoString("Core.Utilities.Resourcer.StepGetTextAsync()"); return ((string)lua["texts"]).Split(';').Length == 4; }));
            Assert.Equal("true|{\"info\":\"hello\"};true|{\"info\":\"hello\"};false|;", lua["texts"]);

            Assert.Contains("1|{}", answers);
            Assert.Equal(2, answers.FindAll(a => a == "1|{\"info\":\"hello\"}").Count);
            Assert.Equal(2, answers.FindAll(a => a == "0|").Count);
            Assert.Contains(m_Server.Requests, r => r.method == "POST" && r.path == "/api/bind" && r.text == "type=bind");
            Assert.Equal(3, m_Server.Requests.FindAll(r => r.path == "/missing.bin").Count);
            Assert.Equal(3, m_Server.Requests.FindAll(r => r.path == "/missing.txt").Count);
            Assert.Equal(picture, File.ReadAllBytes(saved));
        }

        [Fact]
        public void ErrorsReachTheLogCollectionAndTheLogPanel()
        {
            BootAt(StartServer());
            Assert.True(RunUntilLogged("Lua: PreMain"));
            List<string> called = new List<string>();
            Engine.LogCallBack callBack = called.Add;
            Engine.logCallBack += callBack;
            try
            {
                Debug.Log("a plain line");
                Debug.LogError("first failure");
                Assert.Contains("first failure", Engine.instance.GetLogError());
                Assert.DoesNotContain("a plain line", Engine.instance.GetLogError());
                Assert.Contains(called, c => c.StartsWith("first failure"));

                // Five taps on the Alert's title open the log panel; its close button closes it.
                AssetsBehaviour.Alert("title", "message", null, true);
                GameObject dialog = null;
                Assert.True(PlayerLoop.RunUntil(() => (dialog = GameObject.Find("UI_LoadConfirmPanel")) != null));
                for (int i = 0; i < 5; i++)
                {
                    UICamera.Notify(dialog.transform.Find("trsContent/txt_title").gameObject, "OnClick", null);
                }
                Assert.True(PlayerLoop.RunUntil(() => Engine.instance._logPanel != null));
                PlayerLoop.RunFrame(1f / 60f);
                UILabel shown = Engine.instance._logPanel.textList.textLabel;
                Assert.Contains("first failure", shown.text);
                Assert.Contains("first failure", File.ReadAllText(Path.Combine(CacheDir, "log.txt")));
                Debug.LogError("second failure");
                Assert.Contains("second failure", shown.text);
                GameObject panel = Engine.instance._logPanel.gameObject;
                UICamera.Notify(panel.transform.Find("btn_close").gameObject, "OnClick", null);
                PlayerLoop.RunFrame(1f / 60f);
                Assert.True(panel == null && Engine.instance._logPanel == null);
            }
            finally
            {
                Engine.logCallBack -= callBack;
            }
        }

        [Fact]
        public void LuaClientRunsPreMainCallsGlobalsByNameAndDisposesTheGame()
        {
            BootAt(StartServer());
            Assert.True(RunUntilLogged("Lua: PreMain"));
            Assert.Equal(1, Count("Lua: Global.lua loaded"));

            LuaClient.GetMainState().DoString("function Sum(a, b) return a + b end function Mark(v) marked = v end");
            Assert.Equal(5.0, LuaClientBranobex.InvokeFunction("Sum", 2, 3));
            LuaClientBranobex.CallLuaFunction("Mark", "x");
            Assert.Equal("x", LuaClient.GetMainState()["marked"]);
            Assert.Null(LuaClientBranobex.InvokeFunction("NoSuchFunction"));

            UnityEngine.Object.DestroyImmediate(LuaClient.Instance);
            Assert.Equal(1, Count("Lua: DisposeGame"));
            Assert.Null(LuaClientBranobex.InvokeFunction("Sum", 1, 1));
        }

        [Fact]
        public void QuitWaitsUntilRemovedThenClearsAndEndsTheRun()
        {
            GameServerStub.GameServer game = new GameServerStub.GameServer();
            game.Start();
            try
            {
                BootAt(StartServer());
                Assert.True(RunUntilLogged("Lua: PreMain"));
                PlayerLoop.SetPause(true);
                PlayerLoop.SetFocus(false);
                Assert.Equal(1, Count("Lua: pause true"));
                Assert.Equal(1, Count("Lua: focus false"));

                TcpGameClientForLua client = new TcpGameClientForLua();
                client.Connect("127.0.0.1", game.Port);
                // The status reaches Lua once the client is fully connected (its receive thread started).
                Assert.True(RunUntilLogged("Lua: game status"));
                Assert.Equal(VersionMgr.UpdateState.done, VersionMgr.instance.state);

                int asked = 0;
                Engine.instance.AddQuitAction(() => asked++);
                Application.Quit();
                PlayerLoop.RunFrames(2);
                Assert.False(PlayerLoop.hasQuit);
                Assert.Equal(1, asked);

                Engine.instance.RemoveQuitWait();
                Application.Quit();
                Assert.True(PlayerLoop.RunUntil(() => PlayerLoop.hasQuit));
                Assert.Equal(1, Count("Engine OnApplicationQuit"));
                Assert.Equal(1, Count("Lua: quit"));
                Assert.False(client.GetIsConnectSuccess());
                Assert.Equal(1, asked);
                Assert.Equal(VersionMgr.UpdateState.none, VersionMgr.instance.state);
            }
            finally
            {
                game.Stop();
            }
        }
    }
}
