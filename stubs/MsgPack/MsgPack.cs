// Stand-in for the members of MsgPack.Cli that src calls (MessagePackObject, MessagePackObjectDictionary,
// MessagePackSerializer.Get<T>().Pack/Unpack). The bytes are the standard MessagePack format,
// written and read through the served MessagePack package; other types than these two go through
// its contractless resolver (objects as maps keyed by member name).
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace MsgPack
{
    public struct MessagePackObject : IEquatable<MessagePackObject>
    {
        public static readonly MessagePackObject Nil = new MessagePackObject();

        readonly object m_Value;

        public MessagePackObject(object value)
        {
            m_Value = value;
        }

        public bool IsArray { get { return m_Value is IList<MessagePackObject>; } }
        public bool IsList { get { return IsArray; } }
        public bool IsMap { get { return m_Value is MessagePackObjectDictionary; } }
        public bool IsDictionary { get { return IsMap; } }

        public IList<MessagePackObject> AsList()
        {
            IList<MessagePackObject> list = m_Value as IList<MessagePackObject>;
            if (list == null)
            {
                throw new InvalidOperationException("Do not convert nil MessagePackObject to System.Collections.Generic.IList");
            }
            return list;
        }

        public MessagePackObjectDictionary AsDictionary()
        {
            MessagePackObjectDictionary dic = m_Value as MessagePackObjectDictionary;
            if (dic == null)
            {
                throw new InvalidOperationException("Do not convert MessagePackObject to MessagePackObjectDictionary");
            }
            return dic;
        }

        public string AsString()
        {
            return m_Value is byte[] ? System.Text.Encoding.UTF8.GetString((byte[])m_Value) : (string)m_Value;
        }

        /// <summary>The value as a plain object; null for nil.</summary>
        public object ToObject()
        {
            return m_Value;
        }

        public override string ToString()
        {
            if (m_Value == null)
            {
                return "";
            }
            if (m_Value is byte[])
            {
                return AsString();
            }
            if (m_Value is bool)
            {
                return (bool)m_Value ? "true" : "false";
            }
            return Convert.ToString(m_Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public bool Equals(MessagePackObject other)
        {
            if (m_Value == null || other.m_Value == null)
            {
                return m_Value == other.m_Value;
            }
            if (IsNumber(m_Value) && IsNumber(other.m_Value))
            {
                return Convert.ToDouble(m_Value) == Convert.ToDouble(other.m_Value);
            }
            return m_Value.Equals(other.m_Value);
        }

        static bool IsNumber(object o)
        {
            return o is long || o is ulong || o is int || o is double || o is float;
        }

        public override bool Equals(object obj) { return obj is MessagePackObject && Equals((MessagePackObject)obj); }
        public override int GetHashCode() { return m_Value == null ? 0 : IsNumber(m_Value) ? Convert.ToDouble(m_Value).GetHashCode() : m_Value.GetHashCode(); }
        public static bool operator ==(MessagePackObject a, MessagePackObject b) { return a.Equals(b); }
        public static bool operator !=(MessagePackObject a, MessagePackObject b) { return !a.Equals(b); }

        public static implicit operator MessagePackObject(string value) { return new MessagePackObject(value); }
        public static implicit operator MessagePackObject(int value) { return new MessagePackObject((long)value); }
        public static implicit operator MessagePackObject(long value) { return new MessagePackObject(value); }
        public static implicit operator MessagePackObject(bool value) { return new MessagePackObject(value); }
        public static implicit operator MessagePackObject(double value) { return new MessagePackObject(value); }
        public static implicit operator MessagePackObject(byte[] value) { return new MessagePackObject(value); }
        public static implicit operator MessagePackObject(MessagePackObjectDictionary value) { return new MessagePackObject(value); }

        internal void Write(ref MessagePack.MessagePackWriter writer)
        {
            object v = m_Value;
            if (v == null)
            {
                writer.WriteNil();
            }
            else if (v is bool)
            {
                writer.Write((bool)v);
            }
            else if (v is long)
            {
                writer.Write((long)v);
            }
            else if (v is ulong)
            {
                writer.Write((ulong)v);
            }
            else if (v is double)
            {
                writer.Write((double)v);
            }
            else if (v is float)
            {
                writer.Write((float)v);
            }
            else if (v is string)
            {
                writer.Write((string)v);
            }
            else if (v is byte[])
            {
                writer.Write((byte[])v);
            }
            else if (v is MessagePackObjectDictionary)
            {
                MessagePackObjectDictionary dic = (MessagePackObjectDictionary)v;
                writer.WriteMapHeader(dic.Count);
                foreach (KeyValuePair<MessagePackObject, MessagePackObject> pair in dic)
                {
                    pair.Key.Write(ref writer);
                    pair.Value.Write(ref writer);
                }
            }
            else
            {
                IList<MessagePackObject> list = (IList<MessagePackObject>)v;
                writer.WriteArrayHeader(list.Count);
                foreach (MessagePackObject item in list)
                {
                    item.Write(ref writer);
                }
            }
        }

        internal static MessagePackObject Read(ref MessagePack.MessagePackReader reader)
        {
            switch (reader.NextMessagePackType)
            {
                case MessagePack.MessagePackType.Nil:
                    reader.ReadNil();
                    return Nil;
                case MessagePack.MessagePackType.Boolean:
                    return reader.ReadBoolean();
                case MessagePack.MessagePackType.Integer:
                    if (reader.NextCode == MessagePack.MessagePackCode.UInt64)
                    {
                        return new MessagePackObject(reader.ReadUInt64());
                    }
                    return reader.ReadInt64();
                case MessagePack.MessagePackType.Float:
                    return reader.ReadDouble();
                case MessagePack.MessagePackType.String:
                    return reader.ReadString();
                case MessagePack.MessagePackType.Binary:
                    return reader.ReadBytes().Value.ToArray();
                case MessagePack.MessagePackType.Array:
                    {
                        int count = reader.ReadArrayHeader();
                        List<MessagePackObject> list = new List<MessagePackObject>(count);
                        for (int i = 0; i < count; i++)
                        {
                            list.Add(Read(ref reader));
                        }
                        return new MessagePackObject(list);
                    }
                case MessagePack.MessagePackType.Map:
                    {
                        int count = reader.ReadMapHeader();
                        MessagePackObjectDictionary dic = new MessagePackObjectDictionary();
                        for (int i = 0; i < count; i++)
                        {
                            MessagePackObject key = Read(ref reader);
                            dic[key] = Read(ref reader);
                        }
                        return dic;
                    }
                default:
                    reader.Skip();
                    return Nil;
            }
        }
    }

    /// <summary>A map that keeps the order its entries were added in.</summary>
    public class MessagePackObjectDictionary : IDictionary<MessagePackObject, MessagePackObject>
    {
        readonly List<KeyValuePair<MessagePackObject, MessagePackObject>> m_Items = new List<KeyValuePair<MessagePackObject, MessagePackObject>>();

        int IndexOf(MessagePackObject key)
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].Key.Equals(key))
                {
                    return i;
                }
            }
            return -1;
        }

        public MessagePackObject this[MessagePackObject key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0)
                {
                    throw new KeyNotFoundException("Key '" + key + "' is not found.");
                }
                return m_Items[i].Value;
            }
            set
            {
                int i = IndexOf(key);
                if (i < 0)
                {
                    m_Items.Add(new KeyValuePair<MessagePackObject, MessagePackObject>(key, value));
                }
                else
                {
                    m_Items[i] = new KeyValuePair<MessagePackObject, MessagePackObject>(key, value);
                }
            }
        }

        public void Add(MessagePackObject key, MessagePackObject value)
        {
            if (IndexOf(key) >= 0)
            {
                throw new ArgumentException("Key '" + key + "' already exists.");
            }
            m_Items.Add(new KeyValuePair<MessagePackObject, MessagePackObject>(key, value));
        }

        public int Count { get { return m_Items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public ICollection<MessagePackObject> Keys { get { return m_Items.ConvertAll(p => p.Key); } }
        public ICollection<MessagePackObject> Values { get { return m_Items.ConvertAll(p => p.Value); } }
        public bool ContainsKey(MessagePackObject key) { return IndexOf(key) >= 0; }

        public bool TryGetValue(MessagePackObject key, out MessagePackObject value)
        {
            int i = IndexOf(key);
            value = i < 0 ? MessagePackObject.Nil : m_Items[i].Value;
            return i >= 0;
        }

        public bool Remove(MessagePackObject key)
        {
            int i = IndexOf(key);
            if (i >= 0)
            {
                m_Items.RemoveAt(i);
            }
            return i >= 0;
        }

        public void Add(KeyValuePair<MessagePackObject, MessagePackObject> item) { Add(item.Key, item.Value); }
        public void Clear() { m_Items.Clear(); }
        public bool Contains(KeyValuePair<MessagePackObject, MessagePackObject> item) { return m_Items.Contains(item); }
        public void CopyTo(KeyValuePair<MessagePackObject, MessagePackObject>[] array, int arrayIndex) { m_Items.CopyTo(array, arrayIndex); }
        public bool Remove(KeyValuePair<MessagePackObject, MessagePackObject> item) { return m_Items.Remove(item); }
        public IEnumerator<KeyValuePair<MessagePackObject, MessagePackObject>> GetEnumerator() { return m_Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }
    }
}

namespace MsgPack.Serialization
{
    public abstract class MessagePackSerializer
    {
        public static MessagePackSerializer<T> Get<T>()
        {
            return new MessagePackSerializer<T>();
        }
    }

    public class MessagePackSerializer<T> : MessagePackSerializer
    {
        static readonly MessagePack.MessagePackSerializerOptions s_Options =
            MessagePack.MessagePackSerializerOptions.Standard.WithResolver(MessagePack.Resolvers.ContractlessStandardResolver.Instance);

        public void Pack(Stream stream, T objectTree)
        {
            PackTo(stream, objectTree);
        }

        public object Unpack(Stream stream)
        {
            return UnpackFrom(stream);
        }

        public void PackTo(Stream stream, object objectTree)
        {
            MessagePackObject? tree = objectTree is MessagePackObjectDictionary ? (MessagePackObjectDictionary)objectTree
                : objectTree is MessagePackObject ? (MessagePackObject)objectTree : (MessagePackObject?)null;
            if (tree == null)
            {
                MessagePack.MessagePackSerializer.Serialize(stream, (T)objectTree, s_Options);
                return;
            }
            ArrayBufferWriter<byte> buffer = new ArrayBufferWriter<byte>();
            MessagePack.MessagePackWriter writer = new MessagePack.MessagePackWriter(buffer);
            tree.Value.Write(ref writer);
            writer.Flush();
            stream.Write(buffer.WrittenSpan);
        }

        public object UnpackFrom(Stream stream)
        {
            if (typeof(T) != typeof(MessagePackObject) && typeof(T) != typeof(MessagePackObjectDictionary))
            {
                return MessagePack.MessagePackSerializer.Deserialize<T>(stream, s_Options);
            }
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            MessagePack.MessagePackReader reader = new MessagePack.MessagePackReader(new ReadOnlyMemory<byte>(ms.ToArray()));
            MessagePackObject value = MessagePackObject.Read(ref reader);
            return typeof(T) == typeof(MessagePackObjectDictionary) ? (object)value.AsDictionary() : value;
        }
    }
}
