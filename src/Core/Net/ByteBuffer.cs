using System;
using System.IO;
using System.Text;

namespace Core.Net
{
    /// <summary>
    /// Packet writer/reader for Lua's net code over a MemoryStream. Numbers are big-endian (network
    /// order, as the TCP client frames them); a string is a ushort byte count and its UTF-8 bytes; a
    /// byte array is an int count and the bytes.
    /// </summary>
    public class ByteBuffer
    {
        MemoryStream stream = null;
        BinaryWriter writer = null;
        BinaryReader reader = null;

        public ByteBuffer()
        {
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
        }

        public ByteBuffer(byte[] data)
        {
            if (data != null)
            {
                stream = new MemoryStream(data);
                reader = new BinaryReader(stream);
            }
            else
            {
                stream = new MemoryStream();
                writer = new BinaryWriter(stream);
            }
        }

        public void Close()
        {
            if (writer != null)
            {
                writer.Close();
            }
            if (reader != null)
            {
                reader.Close();
            }
            stream.Close();
            writer = null;
            reader = null;
            stream = null;
        }

        public void WriteByte(byte v)
        {
            writer.Write(v);
        }

        public void WriteInt(int v)
        {
            writer.Write(Swap(BitConverter.GetBytes(v)));
        }

        public void WriteShort(ushort v)
        {
            writer.Write(Swap(BitConverter.GetBytes(v)));
        }

        public void WriteLong(long v)
        {
            writer.Write(Swap(BitConverter.GetBytes(v)));
        }

        public void WriteFloat(float v)
        {
            writer.Write(Swap(BitConverter.GetBytes(v)));
        }

        public void WriteDouble(double v)
        {
            writer.Write(Swap(BitConverter.GetBytes(v)));
        }

        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v ?? "");
            WriteShort((ushort)bytes.Length);
            writer.Write(bytes);
        }

        public void WriteBytes(byte[] v)
        {
            v = v ?? new byte[0];
            WriteInt(v.Length);
            writer.Write(v);
        }

        public void WriteBuffer(LuaStringBuffer strBuffer)
        {
            WriteBytes(strBuffer.buffer);
        }

        public byte ReadByte()
        {
            return reader.ReadByte();
        }

        public int ReadInt()
        {
            return BitConverter.ToInt32(Swap(Read(4)), 0);
        }

        public ushort ReadShort()
        {
            return BitConverter.ToUInt16(Swap(Read(2)), 0);
        }

        public long ReadLong()
        {
            return BitConverter.ToInt64(Swap(Read(8)), 0);
        }

        public float ReadFloat()
        {
            return BitConverter.ToSingle(Swap(Read(4)), 0);
        }

        public double ReadDouble()
        {
            return BitConverter.ToDouble(Swap(Read(8)), 0);
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(Read(ReadShort()));
        }

        public byte[] ReadBytes()
        {
            return Read(ReadInt());
        }

        public LuaStringBuffer ReadBuffer()
        {
            return new LuaStringBuffer(ReadBytes());
        }

        public byte[] ToBytes()
        {
            writer.Flush();
            return stream.ToArray();
        }

        public void Flush()
        {
            writer.Flush();
        }

        /// <summary>Exactly count bytes, or EndOfStreamException when the data ends first.</summary>
        byte[] Read(int count)
        {
            byte[] b = reader.ReadBytes(count);
            if (b.Length < count)
            {
                throw new EndOfStreamException();
            }
            return b;
        }

        /// <summary>Big-endian (network order) bytes to the machine's little-endian order, and back.</summary>
        static byte[] Swap(byte[] b)
        {
            Array.Reverse(b);
            return b;
        }
    }
}
