// Stand-in for the game's server, for runs and tests: on 127.0.0.1 it reads and writes the 13-byte
// framing (big-endian LEN = body length + 9, CMD, STAMP, FLAG; body XORed with the key of
// cmd, stamp and length), over TCP and over a web socket (one binary message = one packet). It
// answers the heartbeat 0x010A and sends every other command back with the same body.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Branobex.Net;

namespace GameServerStub
{
    public class GameServer
    {
        public const int HEARTBEAT = 0x010A;

        private TcpListener _listener;
        private HttpListener _http;
        private readonly List<IDisposable> _clients = new List<IDisposable>();
        private readonly Dictionary<int, int> _stamps = new Dictionary<int, int>();

        public int Port { get; private set; }
        public int WebPort { get; private set; }
        /// <summary>Replies are zlib-compressed (FLAG 1), compressed first and XORed after.</summary>
        public bool Compress;
        /// <summary>The next reply carries a stamp below the last one sent for its command.</summary>
        public bool OlderStamp;
        /// <summary>Each reply is written in two parts, with a pause between them.</summary>
        public bool Split;
        public bool Answering { get; private set; }

        /// <summary>Listens for TCP on port and for web sockets on webPort (0: a free port).</summary>
        public void Start(int port = 0, int webPort = 0)
        {
            Answering = true;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(AcceptTcp);
            if (webPort == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                webPort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            WebPort = webPort;
            _http = new HttpListener();
            _http.Prefixes.Add("http://127.0.0.1:" + webPort + "/");
            _http.Start();
            Task.Run(AcceptWeb);
        }

        /// <summary>Behaves as a server that hangs: nothing is answered and no new connection is taken.</summary>
        public void StopAnswering()
        {
            Answering = false;
            _listener.Stop();
        }

        public void Stop()
        {
            Answering = false;
            _listener.Stop();
            _http.Close();
            lock (_clients)
            {
                foreach (IDisposable c in _clients)
                {
                    c.Dispose();
                }
                _clients.Clear();
            }
        }

        private async Task AcceptTcp()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_clients)
                {
                    _clients.Add(client);
                }
                _ = Task.Run(() => ServeTcp(client.GetStream()));
            }
        }

        private void ServeTcp(NetworkStream stream)
        {
            byte[] head = new byte[AbstractTcpClient.HEAD_SIZE];
            try
            {
                while (true)
                {
                    stream.ReadExactly(head, 0, AbstractTcpClient.HEAD_SIZE);
                    byte[] packet = new byte[AbstractTcpClient.HEAD_SIZE + ReadInt(head, 0) - 9];
                    Buffer.BlockCopy(head, 0, packet, 0, AbstractTcpClient.HEAD_SIZE);
                    stream.ReadExactly(packet, AbstractTcpClient.HEAD_SIZE, packet.Length - AbstractTcpClient.HEAD_SIZE);
                    byte[] reply = Reply(packet);
                    if (reply == null)
                    {
                        continue;
                    }
                    if (Split)
                    {
                        int half = reply.Length / 2;
                        stream.Write(reply, 0, half);
                        Thread.Sleep(100);
                        stream.Write(reply, half, reply.Length - half);
                    }
                    else
                    {
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception)
            {
                stream.Dispose();
            }
        }

        private async Task AcceptWeb()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = await _http.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                if (!ctx.Request.IsWebSocketRequest)
                {
                    ctx.Response.StatusCode = 400;
                    ctx.Response.Close();
                    continue;
                }
                _ = ServeWeb((await ctx.AcceptWebSocketAsync(null)).WebSocket);
            }
        }

        private async Task ServeWeb(WebSocket ws)
        {
            lock (_clients)
            {
                _clients.Add(ws);
            }
            byte[] buffer = new byte[8192];
            MemoryStream message = new MemoryStream();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        return;
                    }
                    message.Write(buffer, 0, r.Count);
                    if (!r.EndOfMessage)
                    {
                        continue;
                    }
                    byte[] reply = Reply(message.ToArray());
                    message.SetLength(0);
                    if (reply != null)
                    {
                        await ws.SendAsync(new ArraySegment<byte>(reply), WebSocketMessageType.Binary, true, CancellationToken.None);
                    }
                }
            }
            catch (Exception)
            {
                ws.Dispose();
            }
        }

        /// <summary>The reply to one whole packet, or null when none is due.</summary>
        private byte[] Reply(byte[] packet)
        {
            if (!Answering)
            {
                return null;
            }
            int cmd = ReadInt(packet, 4);
            int stamp = ReadInt(packet, 8);
            byte[] body = new byte[packet.Length - AbstractTcpClient.HEAD_SIZE];
            Buffer.BlockCopy(packet, AbstractTcpClient.HEAD_SIZE, body, 0, body.Length);
            Xor(cmd, stamp, body);
            if (cmd == HEARTBEAT)
            {
                return Pack(HEARTBEAT, 0, new byte[] { 0x80 }, false);
            }
            int last;
            lock (_stamps)
            {
                _stamps.TryGetValue(cmd, out last);
                if (OlderStamp)
                {
                    OlderStamp = false;
                    return Pack(cmd, last - 1, body, Compress);
                }
                _stamps[cmd] = ++last;
            }
            return Pack(cmd, last, body, Compress);
        }

        public static byte[] Pack(int cmd, int stamp, byte[] body, bool compress)
        {
            if (compress)
            {
                MemoryStream ms = new MemoryStream();
                using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Optimal))
                {
                    z.Write(body, 0, body.Length);
                }
                body = ms.ToArray();
            }
            else
            {
                body = (byte[])body.Clone();
            }
            Xor(cmd, stamp, body);
            byte[] packet = new byte[AbstractTcpClient.HEAD_SIZE + body.Length];
            WriteInt(packet, 0, body.Length + 9);
            WriteInt(packet, 4, cmd);
            WriteInt(packet, 8, stamp);
            packet[12] = (byte)(compress ? 1 : 0);
            Buffer.BlockCopy(body, 0, packet, AbstractTcpClient.HEAD_SIZE, body.Length);
            return packet;
        }

        /// <summary>XORs data with the key that cmd, stamp and the length give; the same call undoes it.</summary>
        public static void Xor(int cmd, int stamp, byte[] data)
        {
            int len = data.Length;
            int k = ((len & cmd) + (stamp ^ cmd)) % 255;
            for (int i = 0; i < len; i++)
            {
                cmd -= (k * len ^ stamp) % 255;
                stamp -= k;
                k = cmd % 255;
                data[i] ^= (byte)k;
            }
        }

        private static int ReadInt(byte[] b, int offset)
        {
            return (b[offset] << 24) | (b[offset + 1] << 16) | (b[offset + 2] << 8) | b[offset + 3];
        }

        private static void WriteInt(byte[] b, int offset, int value)
        {
            b[offset] = (byte)(value >> 24);
            b[offset + 1] = (byte)(value >> 16);
            b[offset + 2] = (byte)(value >> 8);
            b[offset + 3] = (byte)value;
        }
    }
}
