/// <summary>
/// The game's socket to the Lua side: messages that arrive are queued (from the receiving thread)
/// and handed to Lua in order on the main loop, as the event MSG_EVENT with the message's buffer.
/// </summary>
public class LuaUnitySocket
{
    public const int MSG_EVENT = -1;

    private static LuaUnitySocket instance;

    public SequenceMsg msgQueue = new SequenceMsg();

    public bool closed;

    public static LuaUnitySocket GetInstance()
    {
        if (instance == null || instance.closed)
        {
            instance = new LuaUnitySocket();
        }
        return instance;
    }

    public void updateMSG()
    {
        MsgObject msg = msgQueue.Pop();
        while (msg != null)
        {
            Singleton<LuaClient>.Instance.dispatchEvent(MSG_EVENT, msg.buffer);
            msg = msgQueue.Pop();
        }
    }

    public void Closed()
    {
        closed = true;
        msgQueue.Clear();
    }
}
