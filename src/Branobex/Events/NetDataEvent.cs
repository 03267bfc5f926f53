/*
 * Carries one received network message: the command, its stamp, and a body held either as a byte
 * array or as a length still waiting in a RingBuffer. The type key is the command as at least four
 * uppercase hex digits, so cmd 26 becomes "001A" and handlers subscribe with that string. For
 * ring-buffer events, loadBody moves bodyLength bytes out of the buffer into an array from a
 * static fixed-length pool and stores it in body_str. Convert turns a MessagePack object tree into
 * object arrays, string-keyed dictionaries and plain values.
 */
using System;
using System.Collections.Generic;
using Core.Net;
using MsgPack;

namespace Branobex.Events
{
    /// <summary>
    /// 网络数据包含类
    /// </summary>
    public class NetDataEvent : Event
    {
        private static ArrayPoolFixLength<byte> arrayPool = new ArrayPoolFixLength<byte>();
        private int _stamp;
        private int _cmd;
        private int bodyLength { get; set; }
        public RingBuffer _ringBuffer { get; set; }
        public object body_str;
        private int bodyStart;

        /// <summary>
        /// 构造体
        /// </summary>
        /// <param name="cmd">命令号</param>
        /// <param name="stamp">时间记录</param>
        /// <param name="body">二进制内容</param>
        public NetDataEvent Init(int cmd, int stamp, byte[] body)
        {
            //改为16进制
            type = cmd.ToString("X4");
            _cmd = cmd;
            _stamp = stamp;
            body_str = (body == null ? null : body);
            _ringBuffer = null;
            return this;
        }

        /// <summary>
        /// The body stays in the ring buffer until loadBody is called; body_str is set to null so
        /// an array from earlier use is not read.
        /// </summary>
        public NetDataEvent Init(int cmd, int stamp, int length, RingBuffer ringBuffer)
        {
            type = cmd.ToString("X4");
            _cmd = cmd;
            _stamp = stamp;
            bodyLength = length;
            _ringBuffer = ringBuffer;
            body_str = null;
            return this;
        }

        public int cmd { get { return _cmd; } }

        public int stamp { get { return _stamp; } }




        public void loadBody()
        {
            // A zero length leaves body_str as Init left it, which is null for the ring-buffer
            // Init.
            if (bodyLength == 0)
            {
                return;
            }
            byte[] bytes = arrayPool.Alloc(bodyLength);
            _ringBuffer.readBuffer(bytes, 0, bodyLength);
            body_str = bytes;
            _ringBuffer.clear(bodyLength);
        }

        public object Convert(MessagePackObject ob)
        {
            if (ob.IsArray || ob.IsList)
            {
                IList<MessagePackObject> vs = ob.AsList();
                List<object> als = new List<object>();
                for (int i = 0; i < vs.Count; i++)
                {
                    als.Add(Convert(vs[i]));
                }
                return als.ToArray();
            }
            else if (ob.IsMap || ob.IsDictionary)
            {
                MessagePackObjectDictionary dic = ob.AsDictionary();
                Dictionary<string, object> dic2 = new Dictionary<string, object>();
                foreach (KeyValuePair<MessagePackObject, MessagePackObject> pair in dic)
                {
                    // Keys become their ToString text; two keys with the same text make Add throw
                    // ArgumentException.
                    dic2.Add(pair.Key.ToString(), Convert(pair.Value));
                }
                return dic2;
            }
            else
            {
                //这个方法不会报异常，It will be Null if unpacked object is nil value.
                return ob.ToObject();
            }
        }

        /// <summary>
        /// 清理
        /// </summary>
        public override void Clear()
        {
            // _cmd and _stamp are not reset here; both Init overloads overwrite them.
            type = null;
            body_str = null;
            bodyLength = 0;
            _ringBuffer = null;
        }
    }
}
