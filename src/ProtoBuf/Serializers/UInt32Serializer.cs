/*
 * Serializes boxed uint values through the reader's and writer's UInt32 calls; the constructor
 * keeps nothing from the model, and Read returns a fresh value without looking at its argument.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers {
    sealed class UInt32Serializer : IProtoSerializer {
        private static readonly Type expectedType = typeof (uint);

        public UInt32Serializer(TypeModel model) {}

        public Type ExpectedType {
            get { return expectedType; }
        }
        bool IProtoSerializer.RequiresOldValue {
            get { return false; }
        }
        bool IProtoSerializer.ReturnsValue {
            get { return true; }
        }

        public object Read(object value, ProtoReader source) {
            return source.ReadUInt32();
        }

        public void Write(object value, ProtoWriter dest) {
            // Only a boxed uint unboxes here; a boxed value of any other type throws.
            ProtoWriter.WriteUInt32((uint) value, dest);
        }
    }
}
