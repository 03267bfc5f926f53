/*
 * Rebuilds frames from a polled socket. TryGetSocketData keeps the parsed header between calls
 * until the whole body has arrived. It then decrypts and decompresses the body and queues it on
 * the owning TcpGameClient. Packets whose stamp is older than the last one accepted for the same
 * command are dropped.
 */
using System.Net.Sockets;
using System.Collections.Generic;
using Core.Net;

namespace Branobex.Net
{
    public class TcpBuffer
    {


        public static int MAX_RECEIVE = 65536;

		private TcpGameClient tcp;

		/// <summary>
		/// -1 means no header has been read yet; any other value means the header fields below
		/// belong to a packet whose body is still awaited.
		/// </summary>
		private int packSize = -1;
		/// <summary>接受buffer头数据</summary>
		private byte[] headData = new byte[AbstractTcpClient.HEAD_SIZE];
		private int cmd, stamp;
		private bool Compressed;
		private int body_size;

        public TcpBuffer(TcpGameClient tcp)
        {
			this.tcp = tcp;
        }


        public void Clear()
        {
			packSize = -1;
        }
        /// <summary>
        /// Called repeatedly by the receive thread; it returns early whenever fewer bytes are
        /// available than the next step needs.
        /// </summary>
        public void TryGetSocketData(Socket sk)
        {
            //wait for pack head  
            if (packSize == -1 && sk.Available < AbstractTcpClient.HEAD_SIZE) return;

            //初始化
            if (packSize == -1){
                sk.Receive (headData);
                packSize = PacketUtil.ReadUInt32 (headData, 0);
                cmd = PacketUtil.ReadUInt32 (headData, 4);
                stamp = PacketUtil.ReadUInt32 (headData, 8);
                Compressed = headData [12] != 0;
				// The length field excludes itself, so the body is length minus 9. Example: length
				// 29 gives body_size 20.
				body_size = packSize - AbstractTcpClient.HEAD_SIZE + 4;//包数据的长度
            }
			//等待数据接收完整
			if (sk.Available < body_size) {
				return;
			}
            //包序列号
            bool isValidity = false;

            // Stamp 0 is never checked against msgList and does not update it.
            if (stamp == 0)//客户端发的
            {
                isValidity = true;
            }
            else
            {//服务端发的
                Dictionary<int, int> msgList = tcp.msgList;
                int otherStamp = -1;

                //缓存没有指定的协议号,则生成一个
                //如果有,则判断序列号
                if (msgList.TryGetValue(cmd, out otherStamp))
                {
                    // Out-of-order packets are rejected, but their bodies are still read below so
                    // the stream stays aligned. Example: if the last stamp for a command was 10, a
                    // packet with stamp 9 is read and discarded, while one with 10 or 12 is
                    // accepted.
                    if (stamp >= otherStamp)
                    {
                        //保存序列号
                        msgList[cmd] = stamp; 
                        isValidity = true;
                    }
                    else
                    {
                        isValidity = false;
                    }
                }
                else {
                    isValidity = true;
                    msgList.Add(cmd, stamp); 
                }



            }
            if(body_size > 0){
                byte[] bodyData = new byte[body_size];
                sk.Receive(bodyData);

                if (isValidity)
                {
                    // Encrypt is its own inverse, so this decrypts the body.
                    PacketUtil.Encrypt(cmd, stamp, bodyData.Length, bodyData);
                    if (Compressed)
                        bodyData = PacketUtil.unCompressData(bodyData, 0, bodyData.Length);

                    if (bodyData != null)
                    {
                        tcp.EnqueueEvent(cmd, stamp, bodyData);
                    }
                    else
                    {
                        Logger.LogError("TryGetSocketData cmd " + cmd + " ,data is null!!");
                    }
                }
            }else if(isValidity){
                tcp.EnqueueEvent(cmd, stamp, null);
            }
            packSize = -1;

            // Each call handles one packet; the recursion goes on while bytes remain, and a
            // partial packet waits for the next poll.
            if (sk.Available > 0)
            {
                TryGetSocketData(sk);//递归
            }
        }

    }
}
