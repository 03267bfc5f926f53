using System.Buffers.Binary;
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
            byte[] b = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(b, v);
            writer.Write(b);
        }

        public void WriteShort(ushort v)
        {
            byte[] b = new byte[2];
            BinaryPrimitives.WriteUInt16BigEndian(b, v);
            writer.Write(b);
        }

        public void WriteLong(long v)
        {
            byte[] b = new byte[8];
            BinaryPrimitives.WriteInt64BigEndian(b, v);
            writer.Write(b);
        }

        public void WriteFloat(float v)
        {
            byte[] b = new byte[4];
            BinaryPrimitives.WriteSingleBigEndian(b, v);
            writer.Write(b);
        }

        public void WriteDouble(double v)
        {
            byte[] b = new byte[8];
            BinaryPrimitives.WriteDoubleBigEndian(b, v);
            writer.Write(b);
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
            return BinaryPrimitives.ReadInt32BigEndian(Read(4));
        }

        public ushort ReadShort()
        {
            return BinaryPrimitives.ReadUInt16BigEndian(Read(2));
        }

        public long ReadLong()
        {
            return BinaryPrimitives.ReadInt64BigEndian(Read(8));
        }

        public float ReadFloat()
        {
            return BinaryPrimitives.ReadSingleBigEndian(Read(4));
        }

        public double ReadDouble()
        {
            return BinaryPrimitives.ReadDoubleBigEndian(Read(8));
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
    }
}
