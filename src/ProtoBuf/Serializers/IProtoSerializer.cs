/*
 * Internal contract for protobuf field serializers that write a value and read one back.
 */
namespace ProtoBuf.Serializers {
    internal interface IProtoSerializer {
        bool RequiresOldValue { get; }
        bool ReturnsValue { get; }

        void Write(object value, ProtoWriter dest);

        object Read(object value, ProtoReader source);
    }
}
