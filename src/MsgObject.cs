/// <summary>One message of the socket, in its buffer.</summary>
public class MsgObject
{
    public ByteBuffer buffer;

    public MsgObject(ByteBuffer buffer)
    {
        this.buffer = buffer;
    }
}
