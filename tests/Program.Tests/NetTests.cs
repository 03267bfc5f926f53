using System.Collections.Generic;
using System.Linq;
using Branobex.Events;
using Branobex.Net;
using GameServerStub;
using MsgPack;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>The TCP and web socket game clients against the stand-in server on 127.0.0.1.</summary>
    public class NetTests : PlayerTest
    {
        /// <summary>Feeds the tick manager each frame, as Engine.Update does.</summary>
        class Ticker : MonoBehaviour
        {
            void Update()
            {
                Branobex.Utils.TickManager.GetIns().Update(Time.deltaTime);
            }
        }

        readonly GameServer server = new GameServer();
        readonly List<string> statuses = new List<string>();
        readonly List<KeyValuePair<int, byte[]>> data = new List<KeyValuePair<int, byte[]>>();

        public NetTests()
        {
            new GameObject("ticker").AddComponent<Ticker>();
            server.Start();
        }

        public override void Dispose()
        {
            server.Stop();
            base.Dispose();
        }

        AbstractTcpClient Connect(AbstractTcpClient client, int port)
        {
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
        public void GameConnectionExchangesAndCloses()
        {
            AbstractTcpClient client = Connect(AbstractTcpClient.GetIns("game"), server.Port);
            Assert.Equal(new[] { NetStatusEvent.EVENT_CONNECTION_SUCCEED }, statuses);
            byte[] body = Message("hello");
            Assert.Equal(body, Exchange(client, 0x0201, body));
            client.Close();
            Assert.False(client.isConnected);
        }

        [Fact]
        public void ReconnectsOnceAfterHeartbeatTimeoutThenFails()
        {
            AbstractTcpClient.mHeartbeatDelay = 50;
            AbstractTcpClient.mHeartbeatTimeout = 300;
            try
            {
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
                client.Close();
            }
            finally
            {
                AbstractTcpClient.mHeartbeatDelay = 3000;
                AbstractTcpClient.mHeartbeatTimeout = 15000;
            }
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
            client.Close();
        }

        [Fact]
        public void WebClientExchangesOverWebSocket()
        {
            Application.platform = RuntimePlatform.WebGLPlayer;
            try
            {
                AbstractTcpClient client = Connect(AbstractTcpClient.createNewIns("game"), server.WebPort);
                Assert.IsType<WebTcpClient>(client);
                Assert.Equal(new[] { NetStatusEvent.EVENT_CONNECTION_SUCCEED }, statuses);
                byte[] body = Message("web");
                Assert.Equal(body, Exchange(client, 0x0401, body));
                client.Close();
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
            }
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
