/*
 * Protobuf contract for a server message carrying a numeric code and two strings; each field is
 * optional and tagged 1 to 3, and the extension object keeps fields this class does not define so
 * they survive a round trip.
 */
using System;
using System.Text;
using ProtoBuf;

[System.Serializable]
[ProtoBuf.ProtoContract(Name=@"SCCommonMessage")]
public class SCCommonMessage : global::ProtoBuf.IExtensible
{
  
    private uint _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public uint code
    {
        get { return _code; }
        set { _code = value; }
    }
    private string _msg;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
        get { return _msg; }
        set { _msg = value; }
    }
    private string _data;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string data
    {
        get { return _data; }
        set { _data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    public global::ProtoBuf.IExtension GetExtensionObject(bool createIfMissing) {
        // The field is passed by ref so the helper can create and store the extension object on
        // first use.
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    public override string ToString() 
    {
        // A null msg or data prints as empty text; code always prints, zero included.
        return new StringBuilder()
            .Append("code:").Append(this.code.ToString()).Append("\n")
            .Append("msg:").Append(string.IsNullOrEmpty(this.msg) ? string.Empty : this.msg).Append("\n")
            .Append("data").Append(string.IsNullOrEmpty(this.data)?string.Empty:this.data).ToString();
    }
}
