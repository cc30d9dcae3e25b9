/*
 * Converts protobuf-net messages to byte arrays and back through a MemoryStream, logging any
 * exception and returning null or default(T) instead of throwing, so callers must check the
 * result.
 */
using System.IO;


namespace ProtoBufSocket
{
    public class ProtobufSerilizer
    {
        public static byte[] Serialize(ProtoBuf.IExtensible model)
        {
            try
            {
                using (MemoryStream m = new MemoryStream())
                {
                    ProtoBuf.Serializer.Serialize(m, model);
                    byte[] result = new byte[m.Length];
                    // Serialize leaves the position at the end, so it is rewound before Length
                    // bytes are copied out.
                    m.Position = 0;
                    m.Read(result, 0, result.Length);
                    return result;
                }
            }
            catch (System.Exception e)
            {
                LogUtils.LogError("Serialize Failed: " + e.ToString());
                return null;
            }
        }
        public static T DeSerialize<T>(byte[] msg) where T : ProtoBuf.IExtensible
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // A null msg throws here inside the try and ends as a logged default(T).
                    stream.Write(msg, 0, msg.Length);
                    stream.Position = 0;
                    T info = ProtoBuf.Serializer.Deserialize<T>(stream);
                    return info;
                }
            }
            catch (System.Exception e)
            {
                LogUtils.LogError("DeSerialize Failed: " + e.ToString());
                return default(T);
            }
        }
    }
}
