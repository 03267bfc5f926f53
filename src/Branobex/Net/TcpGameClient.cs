/*
 * Socket-based client used on platforms other than WebGL. AsynConnectHandler opens the connection
 * asynchronously. On success, ConnectedCallback starts a heartbeat loop on a Threader thread and,
 * when useThread is set, a background receive thread that polls TcpBuffer every 24 ms. These
 * threads and the main thread all feed the shared event queue, which is why EnqueueEvent locks.
 * Send failures and socket errors lead back to ReConnect, and Close stops the receive thread
 * before releasing the socket.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Core.Net;
using Branobex.Events;
using Core;

namespace Branobex.Net
{
    public class TcpGameClient : AbstractTcpClient
	{
        

        private ManualResetEvent _timeoutObject = new ManualResetEvent(false);
        private Socket _socket;
		private TcpClient _tc;
		private Socket _curSocket;
		/// <summary>
		/// When true, a background thread receives data and access to the event queue is locked.
		/// </summary>
		public bool useThread = true;

		private Thread _receiveThread;
		private string errMsg;
		/// <summary>
		/// Chooses between a raw Socket (the default) and a TcpClient's underlying socket; either
		/// way, _curSocket is the one used for I/O.
		/// </summary>
		private bool useTcpClinet = false;
        protected TcpBuffer _dataInBuffer;
        private Engine.OnActionDelegate _pauseCall;
		private Engine.OnActionDelegate _resumeCall;

        /// <summary>
        /// While paused, CheckBeat does not test the heartbeat timeout.
        /// </summary>
        public void OnPause()
        {
           _isPause = true; 
        }
        public void OnResume()
        {
            _isPause = false;
        }

		public TcpGameClient(string name) : base(name)
        {
            _dataInBuffer = new TcpBuffer(this);
			check_thread = null;
        }

		private Thread check_thread = null;

        private ThreadStart st;

		/// <summary>定时器检查心跳</summary>
		private void beat()
		{
			// Every mHeartbeatDelay ms while connected, sends the prebuilt heartbeat frame and
			// checks the timeout. It passes false for mainTherad, so a send failure here only
			// queues the send-failed event.
			while(runing && Threader.Running){
				if( _isConnectSuccess ){
                    Sending(headPackCopy, false);
					CheckBeat();
                }
				
				try{
					Thread.Sleep(mHeartbeatDelay);
				}catch(Exception e){
					Logger.LogWarning("TcpGameClient.beat() Thread.Sleep() Exception, msg:" + e.Message);
				}
			}
		}

		~TcpGameClient()
        {
			Engine.instance.RemovePauseDelegate (_pauseCall);
			Engine.instance.RemoveResumeDelegate (_resumeCall);
            _timeoutObject.Close();
			if (check_thread != null){
				Threader.Remove(check_thread);
				check_thread = null;
			}
			runing = false;
		}

       
        public override void Close()
        {
            Logger.Log("TcpGameClient:Close() _socket={0},_isConnectSuccess={1}, _ip={2}, _port={3}", _socket, _isConnectSuccess, this._ip, this._port);
            // The connected flag is cleared before Join because AsynReceive loops only while it is
            // true; the Join then waits for the receive thread to finish before its socket is
            // closed.
            SetIsConnectSuccess(false);
            SetConnecting (false);
			if(_receiveThread != null){
				_receiveThread.Join ();
				_receiveThread = null;
			}
           
            if(_socket != null){
                _socket.Close();
				_socket = null;
            }
            if(_tc != null){
                _tc.Close();
				_tc = null;
            }
			_curSocket = null;
            // Releases anything waiting on the connect-timeout event.
            _timeoutObject.Set();
            
        }
		public override void Clear ()
		{
			base.Clear ();
			// Forgets any half-read frame header, so parsing on the next connection starts at a
			// frame boundary.
			_dataInBuffer.Clear();


        }

        /// <summary>异步连接服务器</summary>
        protected override void AsynConnectHandler()
		{
            //检查是否需要跟随客户端的ipv6 更改ip
            _newIp = "";
            AddressFamily add = AddressFamily.InterNetwork;
            // The helper may give a different address and address family for the current network;
            // an empty result keeps the configured IP.
            IPv6SupportMidleware.GetIPType(_ip, _port.ToString(), out _newIp, out add);
            if (string.IsNullOrEmpty(_newIp)) {
				_newIp = _ip;
			}
            Logger.Log ("TcpGameClient:AsynConnectHandler() _newIp:{0},_port:{1},useTcpClinet:{2},_ip:{3}", _newIp, _port, useTcpClinet, _ip);
           
			if (!useTcpClinet) {
				_socket = new Socket(add, SocketType.Stream, ProtocolType.Tcp);
				_socket.ReceiveBufferSize = TcpBuffer.MAX_RECEIVE;
				_curSocket = _socket;
			} else {
				_tc = new TcpClient(add);
				_tc.ReceiveBufferSize = TcpBuffer.MAX_RECEIVE;
				_curSocket = _tc.Client;
			}
			// Zero disables CheckBeat's timeout test until ConnectedCallback records a fresh time.
			lastHeartBeatTime = 0;
            _timeoutObject.Reset();
            SocketAsyncEventArgs   sae = new SocketAsyncEventArgs ();
            try
			{
                sae.Completed += new EventHandler<SocketAsyncEventArgs>(ConnectedCallback);
				sae.UserToken = _curSocket;
				sae.RemoteEndPoint = new IPEndPoint(IPAddress.Parse(_newIp), _port);
				// ConnectAsync returns false when it completed synchronously. In that case
				// Completed is not raised, so the callback is called directly.
				bool pending = _curSocket.ConnectAsync (sae);
				SetConnecting(true);
				if (!pending) ConnectedCallback (_curSocket, sae);
			}
			catch(Exception e)
			{
				Logger.Log (_curSocket.DisconnectAsync(sae));
				// A connect that throws goes straight to ReConnect, which counts it against the
				// attempt budget.
				ReConnect(e.Message);
                Logger.Log ("TcpGameClient:AsynConnectHandler() 连接异常");
				return;
			}

			// Starts timing for _netDelay unless a send is already being timed.
			if (!sw.IsRunning) {
				sw.Reset ();
				sw.Start ();
			}	
		}

		private void ConnectedCallback(object sender, SocketAsyncEventArgs e)
		{
			try
			{
				_isConnectSuccess = (e.SocketError == SocketError.Success)?true :false;
				SetIsConnectSuccess(_isConnectSuccess);
                Logger.Log ("TcpGameClient:ConnectedCallback() e.SocketError:{0}, _isConnectSuccess:{1},_className:{2}", e.SocketError, _isConnectSuccess, this.className);
				SetConnecting(false);
				SynLastHeartBeatTime ();
				if(_isConnectSuccess)
				{
					// Any previous heartbeat thread is removed first, so only one heartbeat loop
					// runs per client.
					if(check_thread != null){
						Threader.Remove(check_thread);
						check_thread = null;
					}
					check_thread = Threader.RunFunc (beat, true);

					if (useThread) {
						// A Thread cannot be restarted. Close sets this to null, so each
						// connection gets a new one, and the IsAlive check prevents starting it
						// twice.
						if (this._receiveThread == null) {
							_receiveThread = new Thread (AsynReceive);
							_receiveThread.IsBackground = true;
						}
						if (!_receiveThread.IsAlive)
							_receiveThread.Start ();
					}

					Logger.Log ("TcpGameClient:ConnectedCallback() _reconnecting:{0}, _curSocket.Connected:{1}", _reconnecting, _curSocket.Connected);
					// _reconnecting tells a reconnection from a first connect, so listeners
					// receive the matching success event.
					if(_reconnecting){
						EnqueueEvent (_nse.Init(envMsgRecSuc));
					}else{
						EnqueueEvent (_nse.Init(envMsgSuc));
					}
					SetReconnectedNum(0);
					SetReconnecting(false);
				}else{
					SetReconnecting(false);
					// Every failed SocketError, not only a timeout, is reported with the timeout
					// event.
					EnqueueEvent(_nse.Init(envMsgTimeOut));
				
				}
			}
			catch(Exception e1)
            {
                Logger.Log(e1.Message);
                errMsg = e1.Message;
                SetIsConnectSuccess(false);
                SetConnecting(false);
            }
            finally {
                _timeoutObject.Set();
            }
        }



        private void Receive()
        {
            if (!_isConnectSuccess)
            {
                return;
            }

            try
            {
				_dataInBuffer.TryGetSocketData(_curSocket);
            }
			catch(SocketException e1)
			{
				// Socket errors and a disposed socket during a read both start a reconnect from
				// the receive thread.
				ReConnect(e1.Message);
			}
			catch(ObjectDisposedException e2)
			{
				ReConnect(e2.Message);
			}
        }
		private void AsynReceive(){
            while (_isConnectSuccess) {
                Receive();
                try {
				    Thread.Sleep(24);
			    }catch(Exception e){
				    Logger.LogWarning("TcpGameClient.AsynReceive() e.Message:" + e.Message);
			    }
            }
        }

		public override void EnqueueEvent(Event evt)
		{
			// Locks only when the receive thread exists, since then more than one thread uses the
			// queue.
			if (useThread) {
				lock (_eventQueues) {
					_eventQueues.Enqueue (evt);
				}
			} else {
				_eventQueues.Enqueue (evt);
			}
		}


        /// <summary>通过TCP协议发送数据</summary>
        protected override void Sending(byte[] sendBytes, bool mainTherad)
        {
            // mainTherad decides whether a failure may call ReConnect; the heartbeat thread passes
            // false. A failure during a reconnect leaves the connection flags unchanged.
            if (_isConnectSuccess)
            {
                try
				{

					if (!sw.IsRunning) {
						sw.Reset ();
						sw.Start ();
					}
					_curSocket.Send(sendBytes);
					
                }catch (Exception e){
                    if (!_reconnecting)
                    {
                        SetIsConnectSuccess(false);
                        SetConnecting (false);
                    }
                    EnqueueEvent(_nse.Init(envMsgSendFail));
					SocketException se = e as SocketException;
                    if (mainTherad)
                    {
						ReConnect(e.Message + className + ":" + e.StackTrace + ":" + (se != null ? se.ErrorCode.ToString() : ""));
                    }

                }
                
            }
            else if (mainTherad && !_connecting)
            {
				// Sending from the main thread while disconnected and not already connecting
				// starts a reconnect.
				ReConnect("send offlined: _className:" + className);
            }
        }



		protected override void reconnectFail()
        {
			// The delegate is built once and reused. After mConnectTimeout ms it clears the
			// reconnect flag and count, so a later ReConnect call may try again.
			if (st == null){ 
				st = () => {
					try { 
						Thread.Sleep( mConnectTimeout );
					}
					catch(Exception e) {
						Logger.LogWarning("TcpGameClient.reconnectFail() e.Message:" + e.Message);
					}
					SetReconnecting (false);
					SetReconnectedNum(0);
                };
            }
            Threader.RunFunc(st, false);
		}
		/// <summary>注册协议包事件</summary>
		/// <param name="cmd"></param>
		/// <param name="handler"></param>
		public void AddDataPacketListener(int cmd, OnEventHandler handler){
			// Listeners are keyed by the command written as four uppercase hex digits; for
			// example, 266 becomes 010A.
			AddEventListener (cmd.ToString ("X4"), handler);
		}

		/// <summary>移除协议包事件</summary>
		/// <param name="cmd"></param>
		/// <param name="handler"></param>
		public void RemoveDataPacketListener(int cmd, OnEventHandler handler){
			RemoveEventListener (cmd.ToString ("X4"), handler);
		}

	}
}
