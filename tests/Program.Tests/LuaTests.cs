using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Branobex.Net;
using Branobex.Utils;
using Core.Net;
using LuaInterface;
using UnityEngine;
using UpdateServerStub;
using Xunit;

namespace Program.Tests
{
    /// <summary>A class Lua reaches only by name, through LuaCallCSharpUtil.</summary>
    public class LuaProbe
    {
        public int count;
        public string Name { get; set; }

        public int Add(int a, int b)
        {
            return a + b;
        }

        public static int Twice(int n)
        {
            return n * 2;
        }
    }

    public class LuaTests : PlayerTest
    {
        class CountingTick : Tick
        {
            public float total;

            public override void Update(float delay)
            {
                total += delay;
            }
        }

        static LuaState NewState()
        {
            LuaState lua = new LuaState();
            LuaBinder.Bind(lua);
            DelegateFactory.Init();
            return lua;
        }

        [Fact]
        public void LuaReadsAndSetsFieldsAndCallsWrappedMethodsAndWrongArgumentsGiveCatchableErrors()
        {
            Logger.LogLevel level = Logger.level;
            int port = AppConst.SocketPort;
            List<string> logs = new List<string>();
            Application.LogCallback onLog = (message, stack, type) => logs.Add(message);
            Application.logMessageReceived += onLog;
            try
            {
                using (LuaState lua = NewState())
                {
                    CountingTick counting = new CountingTick();
                    lua["counting"] = counting;
                    lua.DoString(@"
                        local Tick = Branobex.Utils.Tick
                        t = Tick.New()
                        wasPaused = t.isPause
                        t.isPause = true
                        nowPaused = t.isPause
                        counting:Update(0.25)
                        Tick.Update(counting, 0.5)
                        AppConst.SocketPort = 8080
                        app = AppConst.New()
                        portRead, appName, frameRate = AppConst.SocketPort, AppConst.AppName, AppConst.GameFrameRate
                        dir = AssetConst.GetAssetDir(AssetConst.GetAssetType('gui/login'))
                        number = AssetConst.GetCurrentNumber('3' .. AssetConst.SetCurrentNumber(5))
                        okEnum, errEnum = pcall(AssetConst.GetAssetDir, 'gui')
                        Logger.Log('hello from lua')
                        prefix = Logger.log_prefix
                        Logger.level = 3
                        levelName = tostring(Logger.level)
                        sameLevel = Logger.level == Logger.level
                        okBool, errBool = pcall(function() t.isPause = 'yes' end)
                        okNum, errNum = pcall(function() t:Update('fast') end)
                        okCount, errCount = pcall(Tick.Update, t)
                        okField, errField = pcall(function() t.noSuchField = 1 end)
                        resLua = Core.Config.ResConfig.LUA");

                    Assert.Equal(false, lua["wasPaused"]);
                    Assert.Equal(true, lua["nowPaused"]);
                    Assert.True(((Tick)lua["t"]).isPause);
                    Assert.Equal(0.75f, counting.total);
                    Assert.Equal(8080, AppConst.SocketPort);
                    Assert.IsType<AppConst>(lua["app"]);
                    Assert.Equal(8080.0, lua["portRead"]);
                    Assert.Equal(AppConst.AppName, lua["appName"]);
                    Assert.Equal((double)AppConst.GameFrameRate, lua["frameRate"]);
                    Assert.Equal(AssetConst.GetAssetDir(AssetType.uiModule), lua["dir"]);
                    Assert.Equal("5", lua["number"]);
                    Assert.Equal(false, lua["okEnum"]);
                    Assert.Contains(logs, m => m.Contains("hello from lua"));
                    Assert.Equal("Logger ", lua["prefix"]);
                    Assert.Equal(Logger.LogLevel.ERROR, Logger.level);
                    Assert.Equal("ERROR", lua["levelName"]);
                    Assert.Equal(true, lua["sameLevel"]);
                    Assert.Equal(false, lua["okBool"]);
                    Assert.Equal(false, lua["okNum"]);
                    Assert.Equal(false, lua["okCount"]);
                    Assert.Equal(false, lua["okField"]);
                    Assert.Equal("Lua", lua["resLua"]);
                }
            }
            finally
            {
                Application.logMessageReceived -= onLog;
                Logger.level = level;
                AppConst.SocketPort = port;
            }
        }

        [Fact]
        public void LuaUsesCSharpClassesByNameThroughLuaCallCSharpUtil()
        {
            using (LuaState lua = NewState())
            {
                lua.DoString(@"
                    local U = Assets.Scripts.Basic.LuaCallCSharpUtil
                    probe = U.CreateInstance('Program.Tests.LuaProbe')
                    sum = U.CallMethodByInstance(probe, 'Add', { 'System.Int32', 'System.Int32' }, { 2, 40 })
                    twice = U.CallStatic('Program.Tests.LuaProbe', 'Twice', { 'System.Int32' }, { 21 })
                    U.SetFieldValueByInstance(probe, 'count', 'System.Int32', 7)
                    count = U.GetFieldValueByInstance(probe, 'count')
                    U.SetPropertyValueByInstance(probe, 'Name', 'System.String', 'probe')
                    name = U.GetPropertyValueByInstance(probe, 'Name')
                    ok, err = pcall(U.CreateInstance, 'No.Such.Class')");

                LuaProbe probe = (LuaProbe)lua["probe"];
                Assert.Equal(7, probe.count);
                Assert.Equal("probe", probe.Name);
                Assert.Equal(42.0, lua["sum"]);
                Assert.Equal(42.0, lua["twice"]);
                Assert.Equal(7.0, lua["count"]);
                Assert.Equal("probe", lua["name"]);
                Assert.Equal(false, lua["ok"]);
                Assert.Contains("No.Such.Class", (string)lua["err"]);
            }
        }

        [Fact]
        public void LuaFunctionsBecomeDelegatesThroughTheRegisteredFactoryAndAreCalledBackWithTheCSharpArguments()
        {
            GameObject host = new GameObject("Host");
            host.SetActive(false);
            host.AddComponent<GameConfig>().platformTag = PlatformDataEnum.ixdevikTest;
            host.SetActive(true);
            SDKHelper sdk = host.AddComponent<SDKHelper>();
            GameObject idle = new GameObject("Idle");
            idle.SetActive(false);
            Engine engine = idle.AddComponent<Engine>();
            using (LuaState lua = NewState())
            {
                lua["engine"] = engine;
                lua.DoString(@"
                    sdk = SDKHelper.instance
                    kit, toLua = sdk.sdkParent, SDKHelper.MSG_TO_LUA
                    got = {}
                    sdk:SetComMsgToLuaCallBack(function(msg) got[#got + 1] = msg end)
                    sdk:SetLoginHandler(function() got[#got + 1] = 'login' end, nil)
                    engine:AddResumeDelegate(function() got[#got + 1] = 'resume' end)
                    pauser = { n = 0 }
                    function pauser:onPause() self.n = self.n + 1 end
                    engine._pauseDelegate = Engine.OnActionDelegate(pauser.onPause, pauser)
                    okWrong, errWrong = pcall(sdk.SetComMsgToLuaCallBack, sdk, 42)");

                sdk.OnMessage("msgtolua::{\"type\":\"1\"}");
                sdk.OnMessage("loginSuccess");
                engine._resumeDelegate();
                engine._pauseDelegate();
                engine._pauseDelegate();

                Assert.Same(sdk, lua["sdk"]);
                Assert.Same(sdk.sdkParent, lua["kit"]);
                Assert.Equal(SDKHelper.MSG_TO_LUA, lua["toLua"]);
                LuaTable got = lua.GetTable("got");
                Assert.Equal(new object[] { "msgtolua::{\"type\":\"1\"}", "login", "resume" }, new[] { got[1], got[2], got[3] });
                Assert.Equal(2.0, lua.GetTable("pauser")["n"]);
                Assert.Equal(false, lua["okWrong"]);
                Assert.Contains("expected, got number", (string)lua["errWrong"]);
            }
        }

        [Fact]
        public void LuaHandlersPostThroughHttpLoaderAndAreRemovedAgainInABootedPlayer()
        {
            UpdateServer web = new UpdateServer(Application.streamingAssetsPath);
            web.Start();
            try
            {
                Core.Utilities.Resourcer.ClearLuaBytes();
                Boot(web.Url);
                Assert.True(PlayerLoop.RunUntil(() => LuaClient.Instance != null && LuaClient.Instance is LuaClientBranobex));
                LuaState lua = LuaClient.GetMainState();
                lua["url"] = web.Url + "log/lua";
                lua.DoString(@"
                    local e = Engine.instance
                    e.httpLoader:loader(e, url, 'abc', HttpLoader.HttpCallback(function(www) answered = www ~= nil end))
                    calls = 0
                    local function count() calls = calls + 1 end
                    e:AddPauseDelegate(count)
                    e:RemovePauseDelegate(count)
                    Engine.logCallBack = Engine.logCallBack + count
                    Engine.logCallBack = Engine.logCallBack - count");
                Assert.True(PlayerLoop.RunUntil(() => lua["answered"] != null));
                PlayerLoop.SetPause(true);
                Debug.LogError("not for the removed handler");

                Assert.Equal(true, lua["answered"]);
                Assert.Equal("abc", web.Requests.Single(r => r.path == "/log/lua").text);
                Assert.Equal(0.0, lua["calls"]);
            }
            finally
            {
                web.Stop();
            }
        }

        [Fact]
        public void BytesWrittenFromLuaReadBackInOrder()
        {
            using (LuaState lua = NewState())
            {
                lua.DoString(@"
                    local B = Core.Net.ByteBuffer
                    local w = B.New()
                    w:WriteByte(200)
                    w:WriteInt(-123456)
                    w:WriteShort(65000)
                    w:WriteLong(2^40 + 3)
                    w:WriteFloat(1.5)
                    w:WriteDouble(-2.25)
                    w:WriteString('h\195\169llo')
                    w:WriteBytes('a\0\255')
                    w:WriteLong('9007199254740993')
                    local bytes = w:ToBytes()
                    check = B.New(bytes)
                    local r = B.New(bytes)
                    back = { r:ReadByte(), r:ReadInt(), r:ReadShort(), r:ReadLong(), r:ReadFloat(), r:ReadDouble(), r:ReadString() }
                    local copy = B.New()
                    copy:WriteBuffer(r:ReadBuffer())
                    copied = B.New(copy:ToBytes()):ReadBytes() == 'a\0\255'
                    big = r:ReadLong()");

                ByteBuffer read = (ByteBuffer)lua["check"];
                Assert.Equal(200, read.ReadByte());
                Assert.Equal(-123456, read.ReadInt());
                Assert.Equal(65000, read.ReadShort());
                Assert.Equal((1L << 40) + 3, read.ReadLong());
                Assert.Equal(1.5f, read.ReadFloat());
                Assert.Equal(-2.25, read.ReadDouble());
                Assert.Equal("h\u00e9llo", read.ReadString());
                Assert.Equal(new byte[] { 97, 0, 255 }, read.ReadBytes());
                Assert.Equal(9007199254740993L, read.ReadLong());
                LuaTable back = lua.GetTable("back");
                Assert.Equal(new object[] { 200.0, -123456.0, 65000.0, 1099511627779.0, 1.5, -2.25, "h\u00e9llo" }, new[] { back[1], back[2], back[3], back[4], back[5], back[6], back[7] });
                Assert.Equal(true, lua["copied"]);
                Assert.Equal("9007199254740993", lua["big"]);
            }
        }
    }
}
