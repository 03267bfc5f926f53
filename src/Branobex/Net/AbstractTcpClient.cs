/*
 * Base of a framed, encrypted TCP client whose events are produced on network threads and consumed
 * on a timer. Outgoing data goes through Send, which assigns a stamp; then TransBytes, which
 * XOR-encrypts the body and adds a 13-byte big-endian header; then the subclass's Sending.
 * Incoming packets and status changes are queued by EnqueueEvent under a lock on _eventQueues.
 * HandleEvent, driven by _HandleMsgTimer, drains that queue, dispatches each event to listeners
 * and the Lua callbacks, and refreshes the heartbeat time. CheckBeat and ReConnect share the
 * _connecting, _reconnecting and _reconnectedNum flags, which limit how many reconnection attempts
 * are made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;
using MsgPack;
using Core.Net;
using Branobex.Events;
using Core;
using Branobex.Utils;

namespace Branobex.Net
{
    public abstract class AbstractTcpClient : EventDispatcher
	{
		/// <summary>
		/// Header layout written by TransBytes and read by TcpBuffer: a 4-byte length, a 4-byte
		/// command, a 4-byte stamp, then one compression flag byte.
		/// </summary>
		public const int HEAD_SIZE = 13;
		protected const int CONNECT_TIMEOUT = 3000;
		protected const int HEARTBEAT_DELAY = 3000;
		/// <summary>
		/// Milliseconds without any received packet before CheckBeat forces a reconnect; with the
		/// 3000 ms heartbeat delay this allows about five missed heartbeats.
		/// </summary>
		protected const int HEARTBEAT_TIMEOUT = 15000;
		protected const int MAX_RECONNECT = 1;
		/// <summary>
		/// The code reads these static copies, not the constants, so changing them affects every
		/// client instance.
		/// </summary>
		public static int mConnectTimeout = CONNECT_TIMEOUT;
		public static int mHeartbeatDelay = HEARTBEAT_DELAY;
		public static int mHeartbeatTimeout = HEARTBEAT_TIMEOUT;
		public static int mMaxReconnect = MAX_RECONNECT;
        /// <summary>
        /// Serialized empty MessagePack map, used as the body when TransBytes gets null. It is
        /// copied into defaultPackCopy before each use because encryption overwrites the array in
        /// place.
        /// </summary>
        protected static byte[] defaultPack = MsgPackSerializeHelp.Serialize (new MessagePackObjectDictionary ());
        protected static int defaultPackLen = defaultPack.Length;
        protected static byte[] defaultPackCopy = new byte[defaultPackLen];
        /// <summary>
        /// Stored in milliseconds (ticks / 10000). Zero means no time has been recorded yet, and it
        /// disables the timeout check in CheckBeat.
        /// </summary>
        protected long lastHeartBeatTime = 0;//最后一次心跳包的时间
        protected long nowHeartBeatTime = 0;
		public String _ip;
		public int _port;
		public int _serverId;
		protected string _newIp;

        /// <summary>
        /// Clear resets this to 1 and Send increments it before use, so the first packet after a
        /// reset carries stamp 2. Stamp 0 is used by the heartbeat packet built in the constructor.
        /// </summary>
        protected int _stamp = 1;//包唯一序列号

        protected Queue<Event> _eventQueues = new Queue<Event>();

        protected Timer _HandleMsgTimer;

        protected object _lockSocket = new object();

		public bool dotCutNet = false;

		public string envMsgSuc;
		protected string envMsgRecSuc;
		protected string envMsgFail;
		protected string envMsgTimeOut;
		protected string envMsgDisCon;
		protected string envMsgSendFail;
        protected Stopwatch sw = new Stopwatch();
        protected NetStatusEvent _nse = new NetStatusEvent();
        protected bool _isConnectSuccess;


		public delegate void luaDataInCallBack (int cmd, object context); //c#调lua函数的委托

		public delegate void luaNetStatusCallBack (string statu,string err); //c#调lua函数的委托


		public luaDataInCallBack dataInCallBack;

		public luaNetStatusCallBack netStatuCallBack;

        protected bool runing = true;//是否继续运行socket通迅线程

        public string className { get; set;}
		protected int _reconnectedNum = 0;//断线重连尝试次数
		protected bool _reconnecting = false;
		protected bool _connecting = false;
        /// <summary>
        /// Ready-made heartbeat frame (command 0x010A, stamp 0). It is static, so every constructor
        /// call rebuilds it and all instances share it.
        /// </summary>
        protected static byte[] headPackCopy;
		protected int _netDelay = 0;
		public bool isFlag =false;
        public bool isTimeToCheck = false;
		protected float delta_time;
        protected bool _isPause;
        protected static AbstractTcpClient _ins = null;

        private StringBuilder stringBuilder = new StringBuilder();
        /// <summary>
        /// Highest stamp seen for each incoming command. TcpBuffer uses it to drop packets older
        /// than one already accepted, and Clear empties it for a new connection.
        /// </summary>
        public Dictionary<int, int> msgList = new Dictionary<int, int>();


        public AbstractTcpClient (string name)
		{
			_HandleMsgTimer = new Timer (0, 0);
			_HandleMsgTimer.timerHandler = OnTimerHandler;
            className = name;
            headPackCopy = TransBytes(0x010A, null, 0);
            // InitEvent is virtual and runs here inside the base constructor, so a subclass
            // override sets the status event names before the subclass constructor body runs.
            InitEvent();
            
        }


        ~AbstractTcpClient ()
		{
			Clear();
			_HandleMsgTimer.isValid = false;
			_HandleMsgTimer = null;
			if (sw != null && sw.IsRunning) {
				sw.Stop ();
			}
		}
        /// <summary>
        /// Returns one lazily created shared instance; the name matters only on the first call and
        /// is ignored afterwards.
        /// </summary>
        public static AbstractTcpClient GetIns (string name)
		{
			if (_ins == null) 
			{
				_ins = createNewIns(name);
			}
			return _ins;
		}
        public static AbstractTcpClient createNewIns(string name)
        {
            // WebGL builds get a WebTcpClient and other platforms a TcpGameClient; each call
            // creates a new instance.
            return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WebGLPlayer ? (AbstractTcpClient)new WebTcpClient(name) : new TcpGameClient(name);
        }

        public int netDelay{
			get {
				return _netDelay;
			}
		}
		public bool GetReconnecting(){
			return _reconnecting;
		}

		public void SetReconnecting(bool is_reconnecting){
			this._reconnecting = is_reconnecting;
		}
		public void SetConnecting(bool is_connecting){
			this._connecting = is_connecting;
		}
		public bool GetConnecting(){
			return this._connecting;
		}
        public void SetIsConnectSuccess(bool isConnectSuccess)
        {
            this._isConnectSuccess = isConnectSuccess;
        }

        public bool GetIsConnectSuccess()
        {
            return this._isConnectSuccess;
        }
        protected virtual void InitEvent()
        {
            Logger.Log ("AbstractTcpClient:InitEvent()");
            // Status event names are chosen by client name: GAME and SCENE each get their own set,
            // and any other name leaves them null.
            if (this.className.Equals(TcpGameClientForLua.GAME))
            {
                envMsgSuc = NetStatusEvent.EVENT_CONNECTION_SUCCEED;
                envMsgRecSuc = NetStatusEvent.EVENT_RECONNECTION_SUCCEED;
                envMsgFail = NetStatusEvent.EVENT_CONNECTION_FAIL;
                envMsgTimeOut = NetStatusEvent.EVENT_CONNECTION_TIMEOUT;
                envMsgDisCon = NetStatusEvent.EVENT_DISCONNECT;
                envMsgSendFail = NetStatusEvent.EVENT_SEND_FAIL;
            }
            else if (this.className.Equals(TcpGameClientForLua.SCENE))
            {
                envMsgSuc = NetStatusEvent.EVENT_SCENE_CONNECTION_SUCCEED;
                envMsgRecSuc = NetStatusEvent.EVENT_SCENE_RECONNECTION_SUCCEED;
                envMsgFail = NetStatusEvent.EVENT_SCENE_CONNECTION_FAIL;
                envMsgTimeOut = NetStatusEvent.EVENT_SCENE_CONNECTION_TIMEOUT;
                envMsgDisCon = NetStatusEvent.EVENT_SCENE_DISCONNECT;
                envMsgSendFail = NetStatusEvent.EVENT_SCENE_SEND_FAIL;
            }
		}
		public void Init(){
			Clear ();
		}
		/// <summary>
		/// Closes the connection, drops queued events not yet handled, restarts stamp numbering and
		/// forgets the per-command stamps, so packets on the next connection are not compared with
		/// old ones.
		/// </summary>
		public virtual void Clear ()
		{
			Close();
            _eventQueues.Clear();

			_stamp = 1;
		    msgList.Clear();

        }

        /// <summary>异步连接服务器</summary>
        public virtual void Connect(string ip, int port, int serverId = -1)
        {
			// Init clears any previous connection and queue before the new address is stored.
			Init ();
			this._ip = ip;
			this._port = port;
			this._serverId = serverId;
            Logger.Log("AbstractTcpClient:Connect() _ip:{0},_port:{1}", _ip, _port);

			Connecting ();
		}

		public void Connecting(){
			Logger.Log("AbstractTcpClient:Connecting() _ip:{0},_port:{1}", _ip, _port);
			AsynConnectHandler ();
		}
      
        /// <summary>
        /// Runs on the heartbeat thread. Example: with lastHeartBeatTime 1,000,000 ms and now
        /// 10,160,000,000 ticks, delta is 1,016,000 - 1,000,000 = 16,000 ms. That reaches the
        /// 15,000 ms timeout and calls ReConnect.
        /// </summary>
        protected virtual void CheckBeat()
        {
            nowHeartBeatTime = System.DateTime.Now.Ticks;
            // The check is skipped while disconnected, before a heartbeat time is recorded, while
            // dotCutNet is set, or while paused.
            isFlag = _isConnectSuccess && this.lastHeartBeatTime > 0 && !dotCutNet && !_isPause;
			if (isFlag)
            {
                delta_time = (nowHeartBeatTime / 10000) - this.lastHeartBeatTime;
                isTimeToCheck = (delta_time >= mHeartbeatTimeout);
				if (isTimeToCheck)
                {
                    ReConnect("heart beat time out");
                }
            }
        }
        
        /// <summary>
        /// Returns without reconnecting while a connect or reconnect is already in progress.
        /// Otherwise it tears everything down with Clear and sets both flags. It then starts
        /// another attempt if _reconnectedNum is below mMaxReconnect. If not, it resets the count,
        /// queues the connection-failed event and hands over to reconnectFail. With the default of
        /// 1, one attempt is made before failing.
        /// </summary>
        protected void ReConnect(string msg = null)
		{
			stringBuilder.Remove (0, stringBuilder.Length);
			stringBuilder.AppendFormat("AbstractTcpClient:ReConnect(),ip={0},port={1},_reconnectedNum={2},_reconnecting={3},_connecting={4},msg={5},className={6}",
                _newIp, _port,  _reconnectedNum, _reconnecting, _connecting, msg, className);
            Logger.Log (stringBuilder.ToString());
            if (!string.IsNullOrEmpty (msg)) {
				Engine.instance.AddContentToErrorLog(msg+"\n");
			}
			if(_reconnecting || _connecting)
				return;
			
			Clear();
			SetReconnecting(true);
			SetConnecting (true);
			if(_reconnectedNum < mMaxReconnect)
			{
				_reconnectedNum++;
				Connecting();
				return;
			}
			
			SetReconnectedNum(0);
			EnqueueEvent(_nse.Init(envMsgFail));
			reconnectFail();
		}

        /// <summary>
        /// Clears the in-progress flags and the attempt count first, so ReConnect's guard cannot
        /// skip the call and the full attempt budget is available.
        /// </summary>
        public virtual void forceReconnect(string msg)
        {
            Logger.Log("AbstractTcpClient.forceReconnect() msg:" + msg);
            //强制重连
            SetReconnecting(false);
            SetReconnectedNum(0);
            SetConnecting(false);
            ReConnect(msg);

        }
        /// <summary>
        /// Called once the reconnect budget is used up; the subclass decides when reconnecting may
        /// start again.
        /// </summary>
        protected abstract void reconnectFail();
		/// <summary>子类必须实现,处理连接服务器.</summary>
		protected abstract void AsynConnectHandler();

        public abstract void Close();

        /// <summary>设置逻辑需要重连次数</summary>
        public void SetReconnectedNum(int num)
		{
			Logger.Log("AbstractTcpClient:SetReconnectedNum() num:{0}", num);
			this._reconnectedNum = num;
		}
		
		public int GetReconnectedNum()
		{
			Logger.Log("AbstractTcpClient:GetReconnectedNum() num:{0}", _reconnectedNum);
			return this._reconnectedNum;
		}

		/// <summary>通tcp发送数据</summary>
		protected abstract void Sending(byte[] sendBytes, bool mainTherad);

        /// <summary>创建数据包</summary>
        /// <param name="cmd">协议号</param>
        /// <param name="res">消息时间戳(音视频服务器)</param>
        protected byte[] TransBytes(int cmd, byte[] bs, int res)
        {
            // A null body becomes a fresh copy of the empty MessagePack map.
            if (bs == null)
            {
                Array.Copy(defaultPack, 0, defaultPackCopy, 0, defaultPackLen);
                bs = defaultPackCopy;
            }
            int len = bs.Length;

            // The body is encrypted in place, so the caller's array no longer holds the plain
            // bytes afterwards. The same XOR function decrypts, and TcpBuffer applies it again to
            // received bodies.
            PacketUtil.Encrypt(cmd, res, len, bs);

            byte[] re = new byte[len + AbstractTcpClient.HEAD_SIZE];
            // The length field counts the command, stamp, flag and body, but not itself. Example:
            // a 20-byte body gives length 29 and a 33-byte frame.
            Array.Copy(intC2S(len + 9), 0, re, 0, 4);
            Array.Copy(intC2S(cmd), 0, re, 4, 4);
            Array.Copy(intC2S(res), 0, re, 8, 4);
            // Outgoing frames always have the compression flag cleared.
            re[12] = 0x00;
            Array.Copy(bs, 0, re, AbstractTcpClient.HEAD_SIZE, len);

            return re;

        }

        public bool isConnected
        {
            get {
                return _isConnectSuccess; }
        }
        /// <summary>处理接收到的事件 NetDataEvent</summary>
        protected void HandleEvent()
        {
			// Takes events one at a time through _GetEvent, so the lock is held only for each
			// dequeue and network threads can keep adding events while listeners run. Any data
			// packet, heartbeat replies included, refreshes lastHeartBeatTime. Pooled data events
			// are returned to the pool only after dispatch and the Lua callback have used them.
			if (_eventQueues.Count > 0) {
				
					while (true) {
						Event evt = _GetEvent ();
						if (evt == null) {
							break;
						}
						// Events built from a ring buffer get their body copied out before
						// listeners see them.
						if (evt is NetDataEvent && ((NetDataEvent)evt)._ringBuffer != null)
							((NetDataEvent)evt).loadBody ();
						DispatchEvent (evt);
						if (evt is NetDataEvent) {
                            //数据包
							NetDataEvent ne = (NetDataEvent)evt;
							SynLastHeartBeatTime ();
							// 0x010A is the command of the frame sent by the heartbeat loop, so
							// its replies are not passed on to Lua.
							if (ne.cmd != 0x010A) {
								//心跳包不用投递
								dataInCallBack (ne.cmd, ne.body_str);
							}
							lock (_eventQueues) {
								ObjectPool.ReturnInstance (ne);
							}
						} else {
                            //状态
							if (netStatuCallBack != null) {
								// Status events pass only their type name; the error string is
								// always empty here.
								netStatuCallBack (evt.type,"");
							}
						}
					

				}
			}
		}

		private Event _GetEvent ()
		{
			lock (_eventQueues) {
				if (_eventQueues.Count > 0) {
					return _eventQueues.Dequeue ();
				}
				return null;
			}
		}
        /// <summary>同步最后的心跳时间</summary>
        public void SynLastHeartBeatTime()
        {
			lastHeartBeatTime = System.DateTime.Now.Ticks/10000;
        }
        protected void OnTimerHandler(float delay)
        {
			HandleEvent ();
        }

		

		/// <summary>
		/// Stops the stopwatch started by the first send or connect since the last arrival.
		/// _netDelay is therefore the gap in milliseconds between that send and this packet.
		/// </summary>
		public void EnqueueEvent(int cmd, int stamp, byte[] body) {
			if (sw.IsRunning) {
				sw.Stop ();
				_netDelay = (int)sw.ElapsedMilliseconds;
			}
			try {
				lock (_eventQueues) {
					NetDataEvent e = ObjectPool.GetInstance<NetDataEvent> ().Init (cmd, stamp, body);
					EnqueueEvent (e);
				}
			} catch (Exception e) {
				Logger.LogError ("AbstractTcpClient:EnqueueEvent() Error : " + e.Message);
			}
		}

		/// <summary>
		/// Same as the byte-array overload, but the body stays in the ring buffer until HandleEvent
		/// calls loadBody.
		/// </summary>
		public void EnqueueEvent(int cmd, int stamp, int length, RingBuffer ringBuffer) {
			if (sw.IsRunning) {
				sw.Stop ();
				_netDelay = (int)sw.ElapsedMilliseconds;
			}
			try {
				lock (_eventQueues) {
					NetDataEvent e = ObjectPool.GetInstance<NetDataEvent> ().Init (cmd, stamp, length, ringBuffer);
					EnqueueEvent (e);
				}
			} catch (Exception e) {
				Logger.LogError ("AbstractTcpClient:EnqueueEvent() Error : " + e.Message);
			}
		}

		/// <summary>
		/// This version does not lock. The byte-array overloads wrap it in a lock, and
		/// TcpGameClient overrides it to lock when a receive thread is used.
		/// </summary>
		public virtual void EnqueueEvent(Event evt)
		{
			_eventQueues.Enqueue(evt);
		}

        /// <summary>发送字符串数据</summary>
        public int SendString(int cmd, String json)
        {
			// The string is sent as UTF-8 bytes, and the return value is the packet stamp.
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
            return Send(cmd, bytes);
        }

        /// <summary>发送二进制数据</summary>
        public int SendBytes(int cmd, byte[] bytes)
        {
            return Send(cmd, bytes);
        }

        /// <summary>发送二进制数据</summary>
        public int Send(int cmd, byte[] bytes)
        {
            // Each packet gets the next stamp, which is also returned so the caller can match the
            // server's reply.
            _stamp++;

            if (_stamp > int.MaxValue)
            {
                _stamp = 1;
            }
            int stamp = _stamp;
            

            byte[] re = TransBytes(cmd, bytes, stamp);
            Sending(re, true);

            return stamp;
        }

		protected byte[] intC2S(int val){
			// BitConverter uses machine byte order. Reversing gives big-endian on little-endian
			// hosts, and ReadUInt32 reverses back the same way.
			byte[] val_b = BitConverter.GetBytes(val); 
			Array.Reverse(val_b);
			return val_b;
		}



	}

    /// <summary>
    /// Static helpers for header parsing, decompression and the XOR body cipher shared by sending
    /// and receiving.
    /// </summary>
    class PacketUtil
    {
        static byte[] t = new byte[4];

        /// <summary>
        /// Reads a 4-byte big-endian field at offset, mirroring intC2S.
        /// </summary>
        public static int ReadUInt32(byte[] bs, int offset)
        {
            byte[] buf = new byte[4];

            Buffer.BlockCopy(bs, offset, buf, 0, 4);
            Array.Reverse(buf);

            return BitConverter.ToInt32(buf, 0);
        }

        /// <summary>解压数据</summary>
        public static byte[] unCompressData(byte[] bytes, int index, int length)
        {
            // Inflates deflate data from the given range. It returns null if decoding throws, and
            // TcpBuffer then logs an error and queues nothing.
            using (MemoryStream tms = new MemoryStream())
            {
                try
                {
                    using (ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream zip = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream(new MemoryStream(bytes, index, length)))
                    {
                        byte[] buffer = new byte[2048];

                        int size = buffer.Length;
                        while (true)
                        {
                            size = zip.Read(buffer, 0, size);
                            if (size > 0)
                            {
                                tms.Write(buffer, 0, size);
                            }
                            else
                            {
                                break;
                            }

                        }

                        return tms.ToArray();
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds a key as long as the body from cmd and stamp. Each step changes cmd and stamp, so
        /// every key byte depends on the ones before it. C# % can give negative results, and the
        /// byte cast keeps only the low 8 bits. Example: cmd 1, stamp 2, length 2 start with iniKey
        /// (2 &amp; 1) + (2 ^ 1) = 3. The first step gives cmd 1 - ((3*2 ^ 2) % 255) = 1 - 4 = -3,
        /// stamp -1, iniKey -3, and key byte 253.
        /// </summary>
        static private byte[] GetKey(int cmd, int stamp, int needKeylen)
        {
            byte[] key = new byte[needKeylen];

            int iniKey = (needKeylen & cmd) + (stamp ^ cmd);
            iniKey = iniKey % 255;

            for (int i = 0; i < needKeylen; i++)
            {
                cmd -= (iniKey * needKeylen ^ stamp) % 255;
                stamp -= iniKey;
                iniKey = cmd % 255;

                key[i] = (byte)iniKey;
            }

            return key;
        }

        /// <summary>
        /// XORs the first needKeylen bytes of data in place; applying it twice with the same cmd,
        /// stamp and length restores the input.
        /// </summary>
        static public void Encrypt(int cmd, int stamp, int needKeylen, byte[] data)
        {
            byte[] key = GetKey(cmd, stamp, needKeylen);

            for (int i = 0; i < needKeylen; i++)
            {
                data[i] = (byte)(data[i] ^ key[i]);
            }
        }

	}
}
