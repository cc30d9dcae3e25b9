/*
 * Abstract base for serializers that wrap another serializer, kept in Tail. Subclasses also
 * declare the type they handle, and every member stays abstract for them to implement.
 */
using System;

namespace ProtoBuf.Serializers {
    internal abstract class ProtoDecoratorBase : IProtoSerializer {
        protected readonly IProtoSerializer Tail;

        protected ProtoDecoratorBase(IProtoSerializer tail) {
            Tail = tail;
        }

        public abstract Type ExpectedType { get; }
        public abstract bool RequiresOldValue { get; }
        public abstract bool ReturnsValue { get; }

        public abstract void Write(object value, ProtoWriter dest);

        public abstract object Read(object value, ProtoReader source);
    }
}
