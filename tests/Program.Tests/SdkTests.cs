using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using UnityEngine;
using UpdateServerStub;
using Xunit;

namespace Program.Tests
{
    public class SdkTests : PlayerTest
    {
        // The PC kits read the process's command line; a launcher sets it, here the test does.
        static readonly FieldInfo s_CommandLine = typeof(Environment).GetField("s_commandLineArgs", BindingFlags.NonPublic | BindingFlags.Static);
        static readonly string[] s_OwnCommandLine = Environment.GetCommandLineArgs();

        readonly UpdateServer m_Server;
        readonly List<string> m_Login = new List<string>();
        readonly List<string> m_Logs = new List<string>();

        public SdkTests()
        {
            string sample = Path.Combine(Application.dataPath, "../stubs/UpdateServer/www");
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                Answer(Path.GetRelativePath(sample, file), File.ReadAllText(file));
            }
            m_Server = new UpdateServer(Path.Combine(CacheDir, "www"));
            m_Server.Start();
            // The asset manager keeps, for the process, the bundles it found in the cache folder; each test has its own.
            ((List<string>)typeof(Core.AssetMgr).GetField("_localFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Core.AssetMgr.instance)).Clear();
        }

        public override void Dispose()
        {
            s_CommandLine.SetValue(null, s_OwnCommandLine);
            // The asset cache outlives the player; the views loaded here are gone with it.
            Core.AssetMgr.instance.Clear();
            base.Dispose();
            m_Server.Stop();
        }

        void Answer(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(CacheDir, "www", path)));
            File.WriteAllText(Path.Combine(CacheDir, "www", path), text);
        }

        void Start(string platform, params string[] args)
        {
            s_CommandLine.SetValue(null, new[] { s_OwnCommandLine[0] }.Concat(args).ToArray());
            PlayerHost.Boot(new PlayerHost.Options { cacheDir = CacheDir, server = m_Server.Url, platform = platform });
            SDKHelper.instance.SetLoginHandler(() => m_Login.Add("success"), () => m_Login.Add("fail"));
            Application.logMessageReceived += (text, stack, type) => m_Logs.Add(type + " " + text);
            PlayerLoop.RunFrame(1f / 60f);
        }

        NameValueCollection Log(string type)
        {
            Func<NameValueCollection> log = () => m_Server.Requests.Where(r => r.path == "/log/log")
                .Select(r => HttpUtility.ParseQueryString(r.text)).LastOrDefault(f => f["type"] == type);
            Assert.True(PlayerLoop.RunUntil(() => log() != null));
            return log();
        }

        // Waits until the boot, which sends its own logs (activation, update), has started the game.
        static void WaitForLuaStart()
        {
            Assert.True(PlayerLoop.RunUntil(() => Engine.instance.GetComponent<LuaClientBranobex>() != null));
        }

        static string Md5(string text)
        {
            return string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        void Kit(string tag, Type kit, PlatformId platformId, string player = "LinuxPlayer")
        {
            PlayerHost.Boot(new PlayerHost.Options { cacheDir = CacheDir, server = m_Server.Url, platform = tag, player = player });
            Assert.IsType(kit, SDKHelper.instance.sdkParent);
            Assert.Same(Engine.instance.gameObject, SDKHelper.instance.sdkParent.gameObject);
            Assert.Equal(platformId, GameConfig.instance.platformData.platformId);
        }

        [Fact]
        public void EngineGetsTheKitThePlatformEntryNames()
        {
            Kit("a7477sxjg_and_ks", typeof(A7477KSSDKHelper), PlatformId.a7477);
            Kit("b360_pc", typeof(B360SDKPCHelper), PlatformId.wan360_webgl);
            Kit("yy_game_pc", typeof(YYGamePCSDKHelper), PlatformId.yy_game_pc);
            Kit("ixdevikTest", typeof(IxdevikSDKHelper), PlatformId.ixdevik);
            // No entry has the yl id, which splits by the device: one is put first for this test.
            PlatformData[] all = PlatformDataAll.all;
            try
            {
                PlatformDataAll.all = new[] { new PlatformData { id = PlatformDataEnum.ixdevikTest, platformId = PlatformId.yl } }.Concat(all).ToArray();
                Kit("ixdevikTest", typeof(YLAndSDKHelper), PlatformId.yl, "Android");
                Kit("ixdevikTest", typeof(IxdevikSDKHelper), PlatformId.yl);
            }
            finally
            {
                PlatformDataAll.all = all;
                Application.platform = RuntimePlatform.LinuxPlayer;
            }
        }

        [Fact]
        public void NativeAnswersReachTheirHandlers()
        {
            Start("ixdevikTest");
            WaitForLuaStart();
            SDKHelper sdk = SDKHelper.instance;
            List<string> got = new List<string>();
            Action<string> native = m => PlayerLoop.Post(() => GameObject.Find("Engine").SendMessage("OnMessage", m));
            sdk.SetLoginCancel(() => got.Add("cancel"));
            sdk.sdkParent.SetSdkMmaiCallBack(d => got.Add("kit paid " + d), d => got.Add("kit unpaid " + d));
            new TcpGameClientForLua();
            // Without a payment SDK the base kit answers mmaiSuccess at once.
            sdk.Mmai("{}", () => got.Add("paid"), d => got.Add("unpaid " + d));
            sdk.SwitchLogin(() => got.Add("switched"));
            Assert.Equal(new[] { "kit paid ", "paid", "switched" }, got);
            Assert.False(TcpGameClientForLua.ins.dotCutNet);
            got.Clear();

            TcpGameClientForLua.ins.dotCutNet = true;
            foreach (string m in new[] { "loginSuccess::{\"uid\":1}", "loginFail", "mmaiFail::cancelled", SDKHelper.MSG_SEND_TO_SERVER + "::short",
                "loginCancel", "mmaiSuccess::order7", "stopGameUpdate::1", SDKHelper.MSG_SEND_TO_SERVER + "::role::{\"lv\":\"9\",\"sdk_udid\":\"u5\"}" })
            {
                native(m);
            }
            PlayerLoop.RunFrames(2);
            Assert.Equal(new[] { "success", "fail" }, m_Login);
            Assert.Equal(new[] { "kit unpaid cancelled", "unpaid cancelled", "cancel", "kit paid order7", "paid" }, got);
            Assert.False(TcpGameClientForLua.ins.dotCutNet);
            Assert.True(sdk.isNeedStopGameUpdate);
            Assert.Contains(m_Logs, l => l.StartsWith("Exception IndexOutOfRangeException"));
            NameValueCollection log = Log("role");
            Assert.Equal("9", log["param1"]);
            Assert.Equal("u5", log["sdk_udid"]);
            native("stopGameUpdate::0");
            PlayerLoop.RunFrame(1f / 60f);
            Assert.False(sdk.isNeedStopGameUpdate);
        }

        [Fact]
        public void LaunchersLogInWithTheirCommandLine()
        {
            Start("b360_pc", Base64("{\"uid\":\"11\",\"token\":\"t1\"}"));
            Assert.Equal("t1", SDKHelper.instance.GetSDKToken());
            Start("b360_pc", "not base64!");
            SDKHelper.instance.AutoLogin();
            Start("diyi_game_pc", Base64("{\"uid\":\"12\",\"token\":\"t2\",\"fm\":1}"), "0");
            Assert.Equal("12", SDKHelper.instance.GetUserId());
            Start("diyi_game_pc", Base64("{\"uid\":\"12\",\"token\":\"\"}"));
            Start("shunwan_pc", Base64("t3"));
            SDKHelper.instance.AutoLogin();
            Assert.Equal("t3", SDKHelper.instance.GetSDKToken());
            Start("shunwan_pc");
            SDKHelper.instance.AutoLogin();
            Start("yy_game_pc");
            SDKHelper.instance.AutoLogin();
            Assert.Equal(new[] { "success", "fail", "success", "fail", "success", "fail", "fail" }, m_Login);
        }

        [Fact]
        public void LauncherLoginChecksHonourTheLoginServer()
        {
            string yy = Base64("{\"uid\":\"21\",\"token\":\"t\",\"url\":\"" + m_Server.Url + "user/YYLogin?uid=21\"}");
            Answer("user/YYLogin", "{\"status\":\"200\",\"token\":\"checked\"}");
            Start("yy_game_pc", yy, "0");
            SDKHelper.instance.AutoLogin();
            Assert.True(PlayerLoop.RunUntil(() => m_Login.Count > 0));
            Assert.Equal("checked", SDKHelper.instance.GetMeta("token"));
            Answer("outapi/game_get_login", "{\"data\":\"{\\\"cod\\\":1,\\\"data\\\":{\\\"token\\\":\\\"m1\\\",\\\"uid\\\":\\\"31\\\"}}\"}");
            Start("chiyu_game_pc", "chiyu-token");
            Assert.True(PlayerLoop.RunUntil(() => m_Login.Count > 1));
            Assert.Equal("m1", SDKHelper.instance.GetSDKToken());
            Assert.Equal(new[] { "success", "success" }, m_Login);
            UpdateServer.Request check = m_Server.Requests.Last(r => r.path == "/outapi/game_get_login");
            Assert.Equal("POST", check.method);
            Assert.Contains("token=chiyu-token", check.query);

            // Without a "url" the check goes to the given host.
            Answer("user/YYLogin", "{\"status\":\"403\",\"message\":\"bad sign\"}");
            Start("yy_game_pc", Base64("{\"uid\":\"22\",\"token\":\"t\"}"), "0");
            SDKHelper.instance.AutoLogin();
            Assert.True(PlayerLoop.RunUntil(() => m_Logs.Contains("Error bad sign")));
            Assert.Contains("account=22", m_Server.Requests.Last(r => r.path == "/user/YYLogin").query);
            Answer("outapi/game_get_login", "{\"data\":\"{\\\"cod\\\":0,\\\"msg\\\":\\\"bad token\\\"}\"}");
            Start("chiyu_game_pc", "chiyu-token");
            Assert.True(PlayerLoop.RunUntil(() => m_Logs.Contains("Error bad token")));
            PlayerLoop.RunFrame(1f / 60f);
            Assert.Equal(new[] { "success", "success", "fail", "fail" }, m_Login);
        }

        // A native kit that reads PrivacyDefault "no" from its build: consent waits for the player.
        class AskingKit : SDKParent
        {
            public override string GetMeta(string key)
            {
                return key == "PrivacyDefault" ? "no" : "";
            }
        }

        [Fact]
        public void DeviceLogPostsItsFieldsAndDeviceDataOnlyAfterConsent()
        {
            Boot(m_Server.Url);
            WaitForLuaStart();
            UnityEngine.Object.DestroyImmediate(LogHelp.instance);
            typeof(SDKHelper).GetField("_sdkParent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SDKHelper.instance, Engine.instance.gameObject.AddComponent<AskingKit>());
            new GameObject("LogHelp").AddComponent<LogHelp>();
            LogHelp.instance.SendLogToServer("before", new Dictionary<string, string>());
            NameValueCollection before = Log("before");
            SDKHelper.instance.SetPrivaryStatu(true);
            LogHelp.instance.SendLogToServer("after", new Dictionary<string, string> { { "a", "1" } });
            // A log sent while the one before it is still on its way: both arrive.
            LogHelp.instance.SendLogToServer("next", new Dictionary<string, string>());
            NameValueCollection after = Log("after");
            Log("next");

            Assert.Equal(Md5(GameConfig.clientSecret), before["sign"]);
            Assert.Equal("", before["udid"] + before["device_model"] + before["mac_addr"]);
            Assert.Equal("ixdevik", before["platform_tag"]);
            Assert.Equal(SystemInfo.deviceUniqueIdentifier, after["udid"]);
            Assert.Equal(SystemInfo.deviceModel, after["device_model"]);
            Assert.Equal(Md5(SystemInfo.deviceUniqueIdentifier + GameConfig.clientSecret), after["sign"]);
            Assert.Equal("1", after["param1"]);
            Assert.Equal("ixdevik", after["platform_tag"]);
        }

        [Fact]
        public void TheExitPanelOpensAgainAfterCancel()
        {
            Boot(m_Server.Url);
            WaitForLuaStart();
            for (int i = 0; i < 2; i++)
            {
                SDKHelper.instance.GetExitPanel();
                Assert.True(PlayerLoop.RunUntil(() => SDKHelper.exitPanel != null));
                GameObject panel = SDKHelper.exitPanel;
                PlayerLoop.RunFrame(1f / 60f);
                UICamera.Notify(panel.transform.Find("trsContent/btn_cancel").gameObject, "OnClick", null);
                PlayerLoop.RunFrame(1f / 60f);
                Assert.True(panel == null);
                Assert.False(SDKHelper.showExitPanel);
            }
        }

        [Fact]
        public void TheBackKeyOnAndroidOpensTheExitPanelBeforeLuaStartsAndItsOkQuits()
        {
            // Nothing answers on port 1: the boot stops at its error dialog, before Lua.
            Boot("http://127.0.0.1:1/", "Android");
            PlayerLoop.RunFrames(2);
            PlayerLoop.PressKey(KeyCode.Escape);
            Assert.True(PlayerLoop.RunUntil(() => SDKHelper.exitPanel != null));
            Assert.True(LuaClient.Instance == null);
            // No quit action is set before Lua: its OK quits.
            PlayerLoop.RunFrame(1f / 60f);
            UICamera.Notify(SDKHelper.exitPanel.transform.Find("trsContent/btn_ok").gameObject, "OnClick", null);
            Assert.True(PlayerLoop.RunUntil(() => PlayerLoop.hasQuit));
        }
    }
}
