using System;
using System.Collections.Generic;
using System.IO;
using Branobex.Utils;
using LuaInterface;
using UnityEngine;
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

        class TestClient : LuaClient
        {
            public static string folder;

            protected override LuaFileUtils InitLoader()
            {
                LuaFileUtils files = new LuaFileUtils();
                files.AddSearchPath(folder);
                return files;
            }

            protected override void OpenLibs()
            {
                base.OpenLibs();
                OpenCJson();
            }
        }

        static LuaState NewState()
        {
            LuaState lua = new LuaState();
            LuaBinder.Bind(lua);
            return lua;
        }

        [Fact]
        public void LuaReadsAndSetsFieldsAndCallsWrappedMethodsAndWrongArgumentsGiveCatchableErrors()
        {
            Logger.LogLevel level = Logger.level;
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
                    Assert.Contains(logs, m => m.Contains("hello from lua"));
                    Assert.Equal("Logger ", lua["prefix"]);
                    Assert.Equal(Logger.LogLevel.ERROR, Logger.level);
                    Assert.Equal("ERROR", lua["levelName"]);
                    Assert.Equal(true, lua["sameLevel"]);
                    Assert.Equal(false, lua["okBool"]);
                    Assert.Contains("boolean expected, got string", (string)lua["errBool"]);
                    Assert.Equal(false, lua["okNum"]);
                    Assert.Contains("number expected, got string", (string)lua["errNum"]);
                    Assert.Equal(false, lua["okCount"]);
                    Assert.Contains("arguments", (string)lua["errCount"]);
                    Assert.Equal(false, lua["okField"]);
                    Assert.Equal("Lua", lua["resLua"]);
                    LuaException e = Assert.Throws<LuaException>(() => lua.DoString("Branobex.Utils.Tick.Update(nil, 1)", "chunk"));
                    Assert.Contains("\"chunk\"]:1:", e.Message);
                    Assert.Equal(0, LuaDLL.lua_gettop(lua.GetL()));
                }
            }
            finally
            {
                Application.logMessageReceived -= onLog;
                Logger.level = level;
            }
        }

        [Fact]
        public void CSharpCallsLuaFunctionsWithArgumentsAndReadsTheirResults()
        {
            using (LuaState lua = NewState())
            {
                lua.DoString(@"
                    M = { sub = {} }
                    function M.sub.add(a, b) return a + b, a .. '+' .. b end
                    function join(a, b, c) return tostring(a) .. tostring(b) .. tostring(c) end
                    function boom() error('bad thing') end
                    list = { 'x', 'y', n = 5 }");

                LuaFunction add = lua.GetFunction("M.sub.add");
                add.BeginPCall();
                add.Push(2);
                add.Push(3.5);
                add.PCall();
                double sum = add.CheckNumber();
                string text = add.CheckString();
                add.EndPCall();
                Assert.Equal(5.5, sum);
                Assert.Equal("2+3.5", text);
                Assert.Equal(7.0, add.Invoke<int, int, double>(3, 4));
                add.Dispose();

                LuaFunction join = lua.GetFunction("join");
                Assert.Equal("1atrue", join.Invoke<object, object, object, object>(1, "a", true));
                Assert.Equal(new object[] { "nilnilnil" }, join.Call(null, null, null, null));
                Assert.Null(lua.GetFunction("nothing.here"));

                LuaException e = Assert.Throws<LuaException>(() => lua.GetFunction("boom").Call());
                Assert.Contains("bad thing", e.Message);

                LuaTable list = lua.GetTable("list");
                Assert.Equal(2, list.Length);
                Assert.Equal("y", list[2]);
                Assert.Equal(5.0, list["n"]);
                list["n"] = 6;
                lua.DoString("assert(list.n == 6)");
                Assert.Equal(0, LuaDLL.lua_gettop(lua.GetL()));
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
        public void LuaFunctionBecomesADelegateCalledBackWithTheCSharpArguments()
        {
            using (LuaState lua = NewState())
            {
                lua.DoString(@"
                    got = {}
                    function onDone(name, ok) got[#got + 1] = name .. ':' .. tostring(ok) end
                    listener = { prefix = 'L' }
                    function listener:onDone(name, ok) got[#got + 1] = self.prefix .. name end");
                DelegateTraits<Action<string, bool>>.Init(new DelegateFactory().System_Action_string_bool);
                Action<string, bool> done = (Action<string, bool>)DelegateTraits<Action<string, bool>>.Create(lua.GetFunction("onDone"));
                Action<string, bool> method = (Action<string, bool>)DelegateTraits<Action<string, bool>>.Create(lua.GetFunction("listener.onDone"), lua.GetTable("listener"));

                done("load", true);
                method("save", false);
                done("quit", false);

                LuaTable got = lua.GetTable("got");
                Assert.Equal(new object[] { "load:true", "Lsave", "quit:false" }, new[] { got[1], got[2], got[3] });
                lua["onDoneCopy"] = done;
                lua.DoString("assert(onDoneCopy == onDone)");
            }
        }

        [Fact]
        public void LuaClientStartsLuaFromItsLoaderRunsItEachFrameAndClosesIt()
        {
            string folder = Path.Combine(CacheDir, "lua");
            Directory.CreateDirectory(Path.Combine(folder, "Common"));
            File.WriteAllText(Path.Combine(folder, "Common", "Util.lua"), "return { twice = function(x) return x * 2 end }");
            File.WriteAllText(Path.Combine(folder, "Main.lua"), @"
                local util = require 'Common.Util'
                local cjson = require 'cjson'
                frames = 0
                function Main() started = util.twice(21) end
                function Update(dt) frames = frames + 1 end
                function OnApplicationQuit() quitTick.isValid = false end
                json = cjson.encode({ list = { 1, 2.5, 'x' } })
                decoded = cjson.decode('{""k"":[true,null,""v""]}')
                decodedOk = decoded.k[1] == true and decoded.k[2] == cjson.null and decoded.k[3] == 'v'");
            TestClient.folder = folder;

            TestClient client = new GameObject("Lua").AddComponent<TestClient>();
            LuaState lua = LuaClient.GetMainState();
            Tick quitTick = new Tick();
            lua["quitTick"] = quitTick;
            PlayerLoop.RunFrames(3);

            Assert.Same(client, LuaClient.Instance);
            Assert.Equal(42.0, lua["started"]);
            Assert.Equal(3.0, lua["frames"]);
            Assert.Equal("{\"list\":[1,2.5,\"x\"]}", lua["json"]);
            Assert.Equal(true, lua["decodedOk"]);

            UnityEngine.Object.DestroyImmediate(client);
            Assert.False(quitTick.isValid);
            Assert.True(LuaClient.Instance == null);
        }
    }
}
