/*
 * Converts objects to and from MessagePack bytes with MessagePackSerializer.Get<T>, using a fresh
 * in-memory stream for each call.
 */
using MsgPack;
using MsgPack.Serialization;
using System.IO;

public class MsgPackSerializeHelp
{

    public static byte[] Serialize<T>(T obj)
    {
        // The serializer for T is looked up on every call rather than stored.
        var serializer = MessagePackSerializer.Get<T>();

        using (MemoryStream stream = new MemoryStream())
        {
            serializer.Pack(stream, obj);
            stream.Position = 0;
            return stream.ToArray();
        }
    }

    public static T Deserialize<T>(byte[] bytes)
    {
        var serializer = MessagePackSerializer.Get<T>();

        using (MemoryStream stream = new MemoryStream(bytes))
        {
            // The bytes are read as T, so they must come from Serialize with the same type.
            return (T)serializer.Unpack(stream);
        }
    }

}
