/*
 * Turns received bytes into queued packet events on its WebTcpClient. A packet starts with a
 * header whose bytes 0, 4 and 8 hold size, command and stamp and whose byte 12 is a compressed
 * flag; the size counts the nine bytes of command, stamp and flag plus the body. TryGetSocketData
 * rebuilds packets from a stream split across calls, keeping progress in headData,
 * streamBodyBytes, readSize and packSize, while TryGetSocketDataOneFrame treats each array as one
 * whole packet. Both paths ask canHandle whether the stamp is new enough, pass the body through
 * PacketUtil.Encrypt and optional decompression, queue it, and call Clear before the next packet.
 */
using System;
using System.Collections.Generic;
using Core.Net;

namespace Branobex.Net
{
    /// <summary>
    /// webgl 的接收包专用的包结构
    /// 不分包沾包 直接丢弃不完整的包
    /// </summary>
    public class WebPacketBuffer
    {
        /// <summary>
        /// 64 KB cap: the stream path rejects a body_size of 65536 or more, the one-frame path
        /// anything longer than bodyBytes.
        /// </summary>
        public static int MAX_RECEIVE = 1024 * 64;
        /// <summary>
        /// Shared by every instance because it is static; used by the one-frame path.
        /// </summary>
        public static byte[] bodyBytes = new byte[MAX_RECEIVE];  //包体字节
        private byte[] streamBodyBytes;  //流式包体字节
        private byte[] headData = new byte[AbstractTcpClient.HEAD_SIZE];	//包头数据
        private WebTcpClient tcp;	 //打包的socket
        public RingBuffer ringBuffer = new RingBuffer();
        private int cmd;			//协议头
        private int stamp;			//包体
        private bool Compressed;
        /// <summary>
        /// -1 means the header has not been parsed yet; Clear sets it back.
        /// </summary>
        private int packSize = -1;		//包的大小
        private int body_size;			//body大小
        /// <summary>
        /// Counts header bytes until the header is parsed, then body bytes.
        /// </summary>
        private int readSize;			//实际读到的大小

        //构建对象
        public WebPacketBuffer(WebTcpClient tcp)
        {
            this.tcp = tcp;
            readSize = 0;
        }

        /// <summary>
        /// 清除包信息
        /// </summary>
        public void Clear()
        {
            packSize = -1;
            readSize = 0;
            cmd = 0;
            stamp = 0;
            Compressed = false;
        }

        //尝试组装包
        public void TryGetSocketData(byte[] rawData)
        {
            //没有包头数据
            if (packSize == -1 && readSize < AbstractTcpClient.HEAD_SIZE)
            {
                // 总共有13个字节，先拿包头的13个字节
                int headLeft = AbstractTcpClient.HEAD_SIZE - readSize;
                // 当前的剩余数据没有达到包头的13个字节，存下来继续读取
                if (headLeft > rawData.Length)
                {
                    // Not enough for the rest of the header: keep all of it and wait, e.g. 5 bytes
                    // stored and 4 arriving leaves readSize at 9.
                    System.Buffer.BlockCopy(rawData, 0, headData, readSize, rawData.Length);
                    readSize += rawData.Length;
                }
                else
                {
                    //如果拿到了13个字节的数据
                    System.Buffer.BlockCopy(rawData, 0, headData, readSize, headLeft);
                    readSize += headLeft;
                    //剩下的就是body的数据长度
                    byte[] leftByte = new byte[rawData.Length - headLeft];
                    // The remainder, even when empty, goes through a second call; with the header
                    // now complete, that call parses it.
                    System.Buffer.BlockCopy(rawData, headLeft, leftByte, 0, rawData.Length - headLeft);
                    TryGetSocketData(leftByte);
                }
                return;
            }

            ///如果拿包头的过程中，断线之后又重新接入
            ///重新解析下包数据
            if (packSize == -1)
            {
                packSize = PacketUtil.ReadUInt32(headData, 0);
                cmd = PacketUtil.ReadUInt32(headData, 4);
                stamp = PacketUtil.ReadUInt32(headData, 8);
                Compressed = headData[12] != 0;
                // Example: packSize 109 gives a 100-byte body.
                body_size = packSize - 9;
                // A bad size drops the rest of this array and starts over, so the next bytes
                // received are read as a new header.
                if (body_size < 0 || body_size >= MAX_RECEIVE)
                {
                    Logger.LogWarning("body_size if error,body_size:{0},cmd:{1},packSize:{2}", body_size, cmd, packSize);
                    Clear();
                    return;
                }
                //分配储存包体数据的空间
                streamBodyBytes = new byte[body_size];
                //清空已读数据
                readSize = 0;
            }

            ///有可能传输文件类数据全部是bytes，没有协议体数据
            if (body_size == 0)
            {
                // An empty body is queued with a null array; Clear then runs and the same rawData
                // is parsed again as the start of the next packet.
                if (canHandle())
                {
                    tcp.EnqueueEvent(cmd, stamp, null);
                }
                Clear();
                TryGetSocketData(rawData);
                return;
            }

            //包头消息存储完全，消息体数据未完全存储
            if (readSize < body_size)
            {
                // Example: body_size 100, readSize 60 and 50 new bytes give bodyleft 40; those 40
                // finish the body and the other 10 are parsed as the next header.
                int bodyleft = body_size - readSize;
                if (bodyleft <= rawData.Length)
                {
                    System.Buffer.BlockCopy(rawData, 0, streamBodyBytes, readSize, bodyleft);

                    // The body is copied out so the event gets its own array rather than the
                    // receive buffer.
                    byte[] message = new byte[body_size];
                    System.Buffer.BlockCopy(streamBodyBytes, 0, message, 0, body_size);
                    if (canHandle())
                    {
                        // Encrypt works in place on the copy and runs before decompression; a
                        // packet that canHandle rejects is consumed without being queued.
                        PacketUtil.Encrypt(cmd, stamp, message.Length, message);
                        if (Compressed)
                        {
                            message = PacketUtil.unCompressData(message, 0, message.Length);
                        }
                        tcp.EnqueueEvent(cmd, stamp, message);
                    }

                    // Clear comes before the remainder is parsed, so the remainder starts from an
                    // empty header.
                    Clear();

                    int leftSize = rawData.Length - bodyleft;
                    if (leftSize > 0)
                    {
                        byte[] leftbytes = new byte[rawData.Length - bodyleft];
                        System.Buffer.BlockCopy(rawData, bodyleft, leftbytes, 0, rawData.Length - bodyleft);
                        TryGetSocketData(leftbytes);
                    }
                }
                else
                {
                    // The body is still short: store everything and wait for more.
                    System.Buffer.BlockCopy(rawData, 0, streamBodyBytes, readSize, rawData.Length);
                    readSize += rawData.Length;
                }
            }
            else
            {
                Logger.LogError("数据包格式异常,readSize:{0},body_size:{1}", readSize, body_size);
            }
        }

        public void TryGetSocketDataOneFrame(byte[] rawData)
        {
            if (rawData == null || rawData.Length < AbstractTcpClient.HEAD_SIZE)
            {
                Logger.LogWarning("frame size if error,length:{0}", rawData == null ? 0 : rawData.Length);
                Clear();
                return;
            }
            // Fields come straight from rawData and headData is not used; the Clear calls in this
            // method also reset any partly streamed packet.
            packSize = PacketUtil.ReadUInt32(rawData, 0);
            cmd = PacketUtil.ReadUInt32(rawData, 4);
            stamp = PacketUtil.ReadUInt32(rawData, 8);
            Compressed = rawData[12] != 0;

            body_size = packSize - 9;
            // The body must fit the static buffer and the frame; bytes after body_size are
            // ignored, so one frame yields at most one packet.
            if (body_size < 0 || body_size > bodyBytes.Length || body_size > rawData.Length - AbstractTcpClient.HEAD_SIZE)
            {
                Logger.LogWarning("body_size if error,body_size:{0},cmd:{1},packSize:{2}", body_size, cmd, packSize);
                Clear();
                return;
            }
            if (body_size == 0)
            {
                if (canHandle())
                {
                    // An empty body is queued as length 0 on the ring buffer without writing to
                    // it.
                    tcp.EnqueueEvent(cmd, stamp, 0, ringBuffer);
                }
                Clear();
                return;
            }
            // bodyBytes is static and reused by every frame, so what gets queued is never
            // bodyBytes itself: the body goes into the ring buffer or into a fresh array.
            System.Buffer.BlockCopy(rawData, AbstractTcpClient.HEAD_SIZE, bodyBytes, 0, body_size);
            int legth = body_size;
            if (canHandle())
            {
                PacketUtil.Encrypt(cmd, stamp, body_size, bodyBytes);
                if (Compressed)
                {
                    byte[] message = PacketUtil.unCompressData(bodyBytes, 0, body_size);
                    // The decompressed body goes into the ring buffer with its new length when it
                    // fits; otherwise the decompressed array itself is queued.
                    if (ringBuffer.canWrite(message.Length))
                    {
                        ringBuffer.writeBuffer(message, 0, message.Length);
                        legth = message.Length;
                        tcp.EnqueueEvent(cmd, stamp, legth, ringBuffer);
                    }
                    else
                    {
                        tcp.EnqueueEvent(cmd, stamp, message);
                    }

                }
                else
                {
                    if (ringBuffer.canWrite(legth))
                    {
                        ringBuffer.writeBuffer(bodyBytes, 0, legth);
                        tcp.EnqueueEvent(cmd, stamp, legth, ringBuffer);
                    }
                    else
                    {
                        byte[] message = new byte[body_size];
                        System.Buffer.BlockCopy(bodyBytes, 0, message, 0, body_size);
                        tcp.EnqueueEvent(cmd, stamp, message);
                    }
                }
            }

            Clear();
        }

        private bool canHandle()
        {
            bool send = false;
            // Stamp 0 is always accepted and not recorded. Otherwise a stamp at least as high as
            // the one stored for cmd is accepted and stored, and a lower one is dropped: with 7
            // stored, 6 is rejected while 7 and 8 pass. The first stamp seen for a cmd is accepted
            // and recorded. Because it writes msgList, each packet calls it once, before Clear
            // zeroes cmd and stamp.
            if (stamp == 0)
            {
                send = true;
            }
            else
            {
                Dictionary<int, int> msgList = tcp.msgList;
                int stamp_temp = -1;
                if (msgList.TryGetValue(cmd, out stamp_temp))
                {
                    if (stamp >= stamp_temp)
                    {
                        msgList[cmd] = stamp;
                        send = true;
                    }
                    else
                    {
                        send = false;
                    }
                }
                else
                {
                    send = true;
                    msgList.Add(cmd, stamp);
                }
            }
            return send;
        }
    }
}
