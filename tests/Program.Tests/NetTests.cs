using System.Collections.Generic;
using System.Linq;
using Branobex.Events;
using Branobex.Net;
using GameServerStub;
using LuaInterface;
using MsgPack;
using UnityEngine;
using UpdateServerStub;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The TCP and web socket game clients against the stand-in server on 127.0.0.1, in a booted
    /// player: Engine ticks the clients' timers and takes their error log, Lua's PreMain has run.
    /// </summary>
    public class NetTests : PlayerTest
    {
        readonly GameServer server = new GameServer();
        readonly UpdateServer web = new UpdateServer(Application.streamingAssetsPath);
        readonly List<AbstractTcpClient> clients = new List<AbstractTcpClient>();
        readonly List<string> statuses = new List<string>();
        readonly List<KeyValuePair<int, byte[]>> data = new List<KeyValuePair<int, byte[]>>();

        public NetTests()
        {
            server.Start();
            web.Start();
            // The last player read its Lua from the bundle's cache, which hands each file out once.
            Core.Utilities.Resourcer.ClearLuaBytes();
            Boot(web.Url);
            // The last test's client stays in LuaClient.Instance, destroyed: wait for a live one.
            Assert.True(PlayerLoop.RunUntil(() => LuaClient.Instance != null && LuaClient.Instance is LuaClientBranobex));
        }

        public override void Dispose()
        {
            // The clients and their timers outlive the test: leave them closed, with the defaults.
            foreach (AbstractTcpClient client in clients)
            {
                client.Close();
            }
            Application.platform = RuntimePlatform.LinuxPlayer;
            AbstractTcpClient.mHeartbeatDelay = 3000;
            AbstractTcpClient.mHeartbeatTimeout = 15000;
            AbstractTcpClient.mConnectTimeout = 3000;
            server.Stop();
            web.Stop();
            base.Dispose();
        }

        AbstractTcpClient Connect(AbstractTcpClient client, int port)
        {
            clients.Add(client);
            client.netStatuCallBack = (statu, err) => statuses.Add(statu);
            client.dataInCallBack = (cmd, body) => data.Add(new KeyValuePair<int, byte[]>(cmd, (byte[])body));
            client.Connect("127.0.0.1", port);
            Assert.True(PlayerLoop.RunUntil(() => statuses.Count > 0));
            return client;
        }

        byte[] Exchange(AbstractTcpClient client, int cmd, byte[] body)
        {
            int n = data.Count;
            client.SendBytes(cmd, (byte[])body.Clone());
            Assert.True(PlayerLoop.RunUntil(() => data.Count > n));
            Assert.Equal(cmd, data.Last().Key);
            return data.Last().Value;
        }

        static byte[] Message(string text)
        {
            MessagePackObjectDictionary dic = new MessagePackObjectDictionary();
            dic.Add("t", 0);
            dic.Add("text", text);
            return MsgPackSerializeHelp.Serialize(dic);
        }

        [Fact]
        public void GameConnectionExchangesKeepsUpOnHeartbeatsAndCloses()
        {
            AbstractTcpClient.mHeartbeatDelay = 50;
            AbstractTcpClient.mHeartbeatTimeout = 500;
            AbstractTcpClient client = Connect(AbstractTcpClient.GetIns("game"), server.Port);
            Assert.Equal(new[] { NetStatusEvent.EVENT_CONNECTION_SUCCEED }, statuses);
            byte[] body = Message("hello");
            Assert.Equal(body, Exchange(client, 0x0201, body));
            // Heartbeats answered well past the timeout: no reconnect, still up.
            PlayerLoop.RunUntil(() => false, 1.5f);
            Assert.Single(statuses);
            Assert.True(client.isConnected);
            client.Close();
            Assert.False(client.isConnected);
        }

        [Fact]
        public void LuaGetsTheStatusesAndRepliesOfTheGameAndSceneConnections()
        {
            LuaState lua = LuaClient.GetMainState();
            lua["port"] = server.Port;
            lua["sent"] = Message("from lua");
            lua.DoString(@"
                seen = {}
                local function note(...) seen[#seen + 1] = table.concat({ ... }, ' ') end
                function SocketClientLua.NetStatuHandler(statu, err) note('game', statu) end
                function SocketClientLua.DataIn(cmd, body) note('game', cmd, tostring(body == sent)) end
                function SocketClientLua.SceneNetStatuHandler(statu, err) note('scene', statu) end
                function SocketClientLua.SceneDataIn(cmd, body) note('scene', cmd, tostring(body == sent)) end
                client = TcpGameClientForLua.New()
                client:Connect('127.0.0.1', port)
                client:ConnectScene('127.0.0.1', port)");
            LuaTable seen = lua.GetTable("seen");
            Assert.True(PlayerLoop.RunUntil(() => seen.Length == 2));
            lua.DoString("client:SendMessage(0x0201, sent) client:SendSceneMessage(0x0202, sent)");
            Assert.True(PlayerLoop.RunUntil(() => seen.Length == 4));
            PlayerLoop.RunFrames(3);
            string[] got = Enumerable.Range(1, seen.Length).Select(i => (string)seen[i]).ToArray();
            Assert.Equal(new[] { "game " + NetStatusEvent.EVENT_CONNECTION_SUCCEED, "scene " + NetStatusEvent.EVENT_SCENE_CONNECTION_SUCCEED }, got.Take(2).OrderBy(s => s));
            Assert.Equal(new[] { "game 513 true", "scene 514 true" }, got.Skip(2).OrderBy(s => s));
            lua.DoString("client:Close() up = client:GetIsConnectSuccess() or client:GetIsConnectSuccessScene()");
            Assert.Equal(false, lua["up"]);
        }

        [Fact]
        public void ReconnectsOnceAfterHeartbeatTimeoutThenFails()
        {
            AbstractTcpClient.mHeartbeatDelay = 50;
            AbstractTcpClient.mHeartbeatTimeout = 300;
            AbstractTcpClient.mConnectTimeout = 50;
            AbstractTcpClient client = Connect(AbstractTcpClient.GetIns("game"), server.Port);
            server.StopAnswering();
            // The one reconnect finds no server: it is reported as a connection timeout.
            Assert.True(PlayerLoop.RunUntil(() => statuses.Count > 1));
            Assert.Equal(NetStatusEvent.EVENT_CONNECTION_TIMEOUT, statuses[1]);
            PlayerLoop.RunUntil(() => false, 1f);
            Assert.Equal(2, statuses.Count);
            client.SendBytes(0x0201, Message("lost"));
            Assert.True(PlayerLoop.RunUntil(() => statuses.Count > 2));
            Assert.Equal(NetStatusEvent.EVENT_CONNECTION_FAIL, statuses[2]);
            // The connect timeout after the failure ends the reconnecting state: the next test finds the client idle.
            Assert.True(PlayerLoop.RunUntil(() => !client.GetReconnecting()));
        }

        [Fact]
        public void FramingJoinsSplitInflatesAndDropsOlderStamps()
        {
            AbstractTcpClient client = Connect(AbstractTcpClient.GetIns("game"), server.Port);
            byte[] body = Message(new string('x', 200));
            server.Split = true;
            Assert.Equal(body, Exchange(client, 0x0301, body));
            server.Split = false;
            server.Compress = true;
            Assert.Equal(body, Exchange(client, 0x0301, body));
            server.Compress = false;
            server.OlderStamp = true;
            client.SendBytes(0x0301, Message("old"));
            byte[] last = Message("new");
            Assert.Equal(last, Exchange(client, 0x0301, last));
            Assert.Equal(3, data.Count);
        }

        [Fact]
        public void WebClientExchangesOverWebSocket()
        {
            Application.platform = RuntimePlatform.WebGLPlayer;
            AbstractTcpClient client = Connect(AbstractTcpClient.createNewIns("game"), server.WebPort);
            Assert.IsType<WebTcpClient>(client);
            Assert.Equal(new[] { NetStatusEvent.EVENT_CONNECTION_SUCCEED }, statuses);
            byte[] body = Message("web");
            Assert.Equal(body, Exchange(client, 0x0401, body));
        }

        [Fact]
        public void ConnectingToNothingReportsFailure()
        {
            int port = server.Port;
            server.Stop();
            AbstractTcpClient client = Connect(AbstractTcpClient.GetIns("game"), port);
            Assert.Equal(new[] { NetStatusEvent.EVENT_CONNECTION_TIMEOUT }, statuses);
            Assert.False(client.isConnected);
            PlayerLoop.RunFrames(3);
        }
    }
}
