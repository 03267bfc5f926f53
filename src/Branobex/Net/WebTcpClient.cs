/*
 * WebSocket client for the packet protocol. AsynConnectHandler opens the socket and hooks four
 * callbacks: each binary message goes as one frame to WebPacketBuffer, which queues packet events
 * through EnqueueEvent; open and non-normal close queue status events, and text is only logged. A
 * timer built in the constructor calls OnHeartBeat, which while connected sends headPackCopy and
 * checks the heartbeat timeout, and while isNeedReConnect is set retries at most once every 3000
 * ms. Ticks are 100 ns, so Ticks / 10000 is milliseconds, the unit that heartbeat and reconnect
 * times here are compared in.
 */
using Branobex.Events;
using System;
using UnityEngine;
using UnityWebSocket;


namespace Branobex.Net
{
    /// <summary>
    /// socket协议实现
    /// </summary>
    public class WebTcpClient : AbstractTcpClient
    {
        private WebSocket socket;

        private WebPacketBuffer tcpBuffer;


        private Utils.Timer _heartBeat;

        /// <summary>
        /// 创建socket TCP客户端
        /// </summary>
        /// <param name="name">客户端名称</param>
        public WebTcpClient(string name) : base(name)
        {
            _heartBeat = new Utils.Timer(mHeartbeatDelay / 1000) { timerHandler = OnHeartBeat };
            // The buffer keeps this client to queue events and to read msgList for stamp checks.
            tcpBuffer = new WebPacketBuffer(this);
        }

        private void OnHeartBeat(float delay)
        {
            if (_isConnectSuccess)
            {
                Sending(headPackCopy, false);
                CheckBeat();
            }
            if (isNeedReConnect)
            {
                nowHeartBeatTime = System.DateTime.Now.Ticks;
                // lastReconnectTick starts at 0, so the first retry is immediate; later ones need
                // more than 3000 ms since the previous one.
                if ((nowHeartBeatTime / 10000) - lastReconnectTick > 3000)
                {
                    ReConnect("error reconnect");//重试
                    // Stored in milliseconds so it matches the comparison above.
                    lastReconnectTick = nowHeartBeatTime / 10000;
                    Logger.Log("error reconnect");
                }
            }
        }

        /// <summary>
        /// 心跳检测
        /// </summary>
        protected override void CheckBeat()
        {
            nowHeartBeatTime = System.DateTime.Now.Ticks;
            // No timeout check happens until a heartbeat time has been recorded;
            // AsynConnectHandler sets it to 0 so a fresh connection is not judged by an old one.
            isFlag = lastHeartBeatTime > 0 && !dotCutNet && !_isPause;
            if (isFlag)
            {
                // Example: lastHeartBeatTime 10,000 ms before now with mHeartbeatTimeout 8000
                // triggers ReConnect.
                delta_time = (nowHeartBeatTime / 10000) - lastHeartBeatTime;
                isTimeToCheck = delta_time >= mHeartbeatTimeout;
                if (isTimeToCheck)
                {
                    ReConnect("heart beat time out");
                }
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public override void Close()
        {
            // socket is set to null right after CloseAsync, so Sending stops using it.
            if (socket!=null)
            {
                socket.CloseAsync();
                socket = null;
            }

            SetReconnecting(false);
            SetReconnectedNum(0);
            SetConnecting(false);
            SetIsConnectSuccess(false);
        }

        /// <summary>
        /// 连接动作执行，为异步执行线程回调
        /// </summary>
        protected override void AsynConnectHandler()
        {
            // _newIp always ends up equal to _ip.
            _newIp = "";
            if (string.IsNullOrEmpty(_newIp))
            {
                _newIp = _ip;
            }
            lastHeartBeatTime = 0;
            try
            {
                // An https versionUrl selects wss to gameUrl followed by the server id; otherwise
                // plain ws to _ip and _port.
                if (GameConfig.instance.platformData.versionUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    socket = new WebSocket("wss://" + GameConfig.instance.platformData.gameUrl+ "/"+ _serverId + "/");
                }
                else
                {
                    socket = new WebSocket("ws://" + _ip + ":" + _port.ToString());
                }               
                // Handlers are attached before ConnectAsync starts the connection.
                socket.OnOpen += socketOnOpen;
                socket.OnMessage += scoketOnMessage;
                socket.OnClose += socketOnClose;
                socket.OnError += socketOnError;
                Logger.LogWarning(string.Format("Connecting..."));
                socket.ConnectAsync();
                SetConnecting(true);
            }
            catch (Exception e)
            {
                // On failure the stopwatch below is not started.
                SetConnecting(false);
                Logger.Log("WebTcpClient:AsynConnectHandler() 连接异常:" + e.Message);
                return;
            }
            // The stopwatch starts once and keeps running across reconnects.
            if (!sw.IsRunning)
            {
                sw.Reset();
                sw.Start();
            }
        }

        /// <summary>
        /// 清除客户端
        /// </summary>
        public override void Clear()
        {
            // Clearing msgList lets WebPacketBuffer accept any stamp again.
            _eventQueues.Clear();
            _stamp = 1;
            msgList.Clear();
        }

        private void socketOnError(object sender, ErrorEventArgs e)
        {
            Logger.LogWarning("WebTcpClient:socketOnError 连接异常 e.msg：" + e.Message + " ");
        }

        private void socketOnClose(object sender, CloseEventArgs e)
        {
            Logger.LogWarning(string.Format("WebTcpClient:socketOnClose 连接关闭 Code：{0}", e.Code));
            SetReconnecting(false);
            SetReconnectedNum(0);
            SetConnecting(false);
            SetIsConnectSuccess(false);
            // Code 1000 is a normal WebSocket closure and queues nothing; other codes queue a
            // disconnect event unless a reconnect is pending.
            if (e.Code == 1000)
            {
                return;
            }
            if (!isNeedReConnect)
            {
                this.EnqueueEvent(_nse.Init(envMsgDisCon));
            }
        }

        private void scoketOnMessage(object sender, MessageEventArgs e)
        {
            // Each binary frame must hold one whole packet.
            if (e.IsBinary)
            {
                tcpBuffer.TryGetSocketDataOneFrame(e.RawData);
                return;
            }

            if (e.IsText)
            {
                Logger.Log("WebTcpClient:收到服务器的字符串:{0}", e.Data);
            }

        }

        private void socketOnOpen(object sender, OpenEventArgs e)
        {
            Logger.Log("websocket连接成功");
            SetReconnectedNum(0);
            SetConnecting(false);
            SetIsConnectSuccess(true);
            // _reconnecting decides whether listeners get the reconnect event or the first-connect
            // event.
            if (_reconnecting)
            {
                this.EnqueueEvent(_nse.Init(envMsgRecSuc));
                SetReconnecting(false);
            }
            else
                this.EnqueueEvent(_nse.Init(envMsgSuc));
            isNeedReConnect = false;
          
        }

        protected override void reconnectFail()
        {
            SetReconnecting(false);
            SetReconnectedNum(0);
            SetConnecting(false);
            SetIsConnectSuccess(false);
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sendBytes"></param>
        protected override void Sending(byte[] sendBytes,bool mainTherad)
        {
            // Data sent while disconnected is dropped; mainTherad is not used here.
            if (socket != null && isConnected)
            {
                socket.SendAsync(sendBytes);
            }
        }


        private bool isNeedReConnect;
        private long lastReconnectTick;
    }
}
