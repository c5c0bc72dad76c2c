/// <summary>
/// A first-in, first-out queue of MsgObject built from a chain of 100-slot LinkMsg blocks: Add
/// writes into the tail block and links a new one when it fills, while Pop reads from the head
/// block and moves on once that block is drained. Clear pops every message, closing each one's
/// buffer, and starts a fresh empty chain.
/// </summary>
public class SequenceMsg
{
	public LinkMsg readMsg;
	public LinkMsg writeMsg;

	public SequenceMsg()
	{

		writeMsg = new LinkMsg();
		readMsg = writeMsg;
	}

	public void Add (MsgObject msg)
	{
		if (msg == null) return;
		if (writeMsg.Push(msg))
		{
			writeMsg = writeMsg.NewOne();
		}
	}

	public MsgObject Pop()
	{
		return readMsg.Read(ref readMsg);
	}

	public void Clear()
	{
		MsgObject cmsg = Pop();
		while ( cmsg != null)
		{
			if (cmsg.buffer != null)
				cmsg.buffer.Close();
			cmsg = Pop();
		}
		writeMsg = new LinkMsg();
		readMsg = writeMsg;
	}

}

public class LinkMsg
{
	public int count = 0;
	public int pos;
	public LinkMsg next;
	public MsgObject[] msgList = new MsgObject[100];

	public LinkMsg()
	{
	}

	private static int Listcount = 1;

	public bool Push(MsgObject msg)
	{
		// Push does no bounds check; it relies on the caller switching to a new block once it
		// returns true at 100 entries.
		msgList[count] = msg;
		count++;
		return count >= msgList.Length;
	}

	public MsgObject Read(ref LinkMsg lmsg)
	{
		MsgObject msg = null;
		// A block is left only when all its written slots are read and a next block exists; the
		// drained block's array is then dropped.
		if (count > pos)
		{
			msg = msgList[pos];
			msgList[pos] = null;
			pos++;
		}
		else if (next != null)
		{
			Listcount++;
			msgList = null;
			lmsg = next;
			return lmsg.Read(ref lmsg);
		}
		return msg;
	}

	public LinkMsg NewOne()
	{
		next = new LinkMsg();
		return next;
	}

}
