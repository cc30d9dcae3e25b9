/*
 * Pairs a message id with an optional protobuf payload; the enum's numeric values are the ids
 * written into and read from each frame header.
 */
using System.Text;
using ProtoBuf;

public class TcpMessage
{
    public enum MessageId 
    {
        AUTH = 1,
        COMMAND = 2,
        HEART_BEAT = 3,
        PUSH = 4,
        SCCOMMONMESSAGE = 5
    }		

    public MessageId messageId;

    public IExtensible message;

    /// <summary>
    /// message defaults to null, as for a heartbeat built with only an id.
    /// </summary>
    public TcpMessage(MessageId messageId, IExtensible message = null) 
	{
		this.messageId = messageId;
		this.message = message;
	}

    override public string ToString() 
	{
		return new StringBuilder()
			.Append("messageId:").Append(this.messageId.ToString()).Append("\n")
			.Append("message:\n").Append(this.message == null ? string.Empty : this.message.ToString()).ToString();
	}
}
