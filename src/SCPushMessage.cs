/*
 * Protobuf contract for a server push that carries one optional string, data, as field 1. Unknown
 * fields are kept in the extension object, and ToString prints "data:" followed by the value, or
 * by nothing when data is null or empty.
 */
using System;
using System.Text;
using ProtoBuf;

[System.Serializable]
[ProtoBuf.ProtoContract(Name=@"SCPushMessage")]
public class SCPushMessage : global::ProtoBuf.IExtensible
{
  
    private string _data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string data
    {
        get { return _data; }
        set { _data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    public global::ProtoBuf.IExtension GetExtensionObject(bool createIfMissing) {
        // The shared runtime helper manages the stored extension object through the ref.
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    public override string ToString() 
    {
        return new StringBuilder()
            .Append("data:").Append(string.IsNullOrEmpty(this.data) ? string.Empty : this.data).ToString();
    }
}
