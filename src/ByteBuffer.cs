/*
 * Packs primitive values and length-prefixed UTF-8 strings into a growing MemoryStream, or reads
 * them back in order from a fixed byte array. Each Write method first encodes the value into the
 * 16-byte scratch array m_data through ByteArrayHelper, then copies the needed number of bytes to
 * the stream. The reading constructor uses the given array as m_data and advances index by each
 * value's width, so reads must follow the same order and types as the writes. A reader has no
 * stream, so only the read methods and Reset work on it.
 */
using System;
using System.Text;
using System.IO;


public class ByteBuffer
{
	private MemoryStream stream;
	private byte[] m_data;
	private uint index;


	//-------------以下为写入-----------------
	public ByteBuffer()
	{
		stream = new MemoryStream();
		// Writing starts at byte 6, so ToBytes returns six zero bytes ahead of the first value
		// unless Seek is used to go back and fill them.
		stream.Seek(6, SeekOrigin.Begin);
		// Scratch space for one encoded value; 16 bytes covers the widest write, which is 8.
		m_data = new byte[16];
	}

	//-------------以下为读取-----------------
	public ByteBuffer(byte[] data)
	{
		// A null array falls back to a 16-byte buffer of zeros.
		if (data != null)
			m_data = data;
		else
			m_data = new byte[16];
		index = 0;
	}

	public int GetSize()
	{
		// Reports the stream position, not its length, so a fresh writer reports 6, and after a
		// Seek back into the header the size drops until the position moves forward again.
		return (int)stream.Seek(0, SeekOrigin.Current);
	}

	public void Seek( long offset, SeekOrigin loc )
	{
		stream.Seek(offset, loc);
	}

	public void Close()
	{
		if (stream != null)
		{
			stream.Close();
			stream = null;
		}
	}

	public void WriteBoolean(bool value)
	{
		ByteArrayHelper.write(m_data, value);
		stream.Write(m_data, 0, 1);
	}

	public void WriteByte(byte value)
	{
		ByteArrayHelper.write(m_data, value);
		stream.Write(m_data, 0, 1);
	}

	public void WriteSByte(sbyte value)
	{
		// The cast keeps the two's-complement bits, e.g. -1 is written as 0xFF.
		ByteArrayHelper.write(m_data, (byte)value);
		stream.Write(m_data, 0, 1);
	}

	public void WriteShort(short value)
	{
		ByteArrayHelper.write(m_data, value);
		stream.Write(m_data, 0, 2);
	}

	public void WriteUShort(ushort value)
	{
		// Casting to short keeps the same 16 bits, e.g. 65535 goes out as the same two bytes as
		// -1.
		ByteArrayHelper.write(m_data, (short)value);
		stream.Write(m_data, 0, 2);
	}

	public void WriteInt(int value)
	{
		ByteArrayHelper.write(m_data, value);
		stream.Write(m_data, 0, 4);
	}

	public void WriteUInt(uint value)
	{
		ByteArrayHelper.write(m_data, (int)value);
		stream.Write(m_data, 0, 4);
	}

	public void WriteLong(long value)
	{
		ByteArrayHelper.write(m_data, value);
		stream.Write(m_data, 0, 8);
	}

	public void WriteULong(ulong value)
	{
		ByteArrayHelper.write(m_data, (long)value);
		stream.Write(m_data, 0, 8);
	}

	public void WriteString(string value)
	{
		// Code page 65001 is UTF-8, and the prefix counts bytes, not chars, e.g. "é" gives a
		// prefix of 2 followed by two bytes.
		byte[] tempBytes = Encoding.GetEncoding(65001).GetBytes(value);
		ByteArrayHelper.write(m_data, (short)tempBytes.Length);
		stream.Write(m_data, 0, 2);
		stream.Write(tempBytes, 0, tempBytes.Length);
	}

    public void WriteVoiceString(VoiceString voice_string)
    {
        // Same layout as WriteString, taken from the value field of the VoiceString.
        byte[] tempBytes = Encoding.GetEncoding(65001).GetBytes(voice_string.value);
        ByteArrayHelper.write(m_data, (short)tempBytes.Length);
        stream.Write(m_data, 0, 2);
        stream.Write(tempBytes, 0, tempBytes.Length);
    }

    public bool ReadBoolean()
	{
		bool value = ByteArrayHelper.toBool(m_data, index);
		index += 1;
		return value;
	}

	public byte ReadByte()
	{
		byte value = ByteArrayHelper.toByte(m_data, index);
		index += 1;
		return value;
	}

	public sbyte ReadSByte()
	{
		sbyte value = ByteArrayHelper.toSByte(m_data, index);
		index += 1;
		return value;
	}

	public short ReadShort()
	{
		short value = ByteArrayHelper.toShort(m_data, index);
		index += 2;
		return value;
	}

	public ushort ReadUShort()
	{
		ushort value = ByteArrayHelper.toUShort(m_data, index);
		index += 2;
		return value;
	}

	public int ReadInt()
	{
		int value = ByteArrayHelper.toInt(m_data, index);
		index += 4;
		return value;
	}

	public uint ReadUInt()
	{
		uint value = ByteArrayHelper.toUInt(m_data, index);
		index += 4;
		return value;
	}

	public long ReadLong()
	{
		long value = ByteArrayHelper.toLong(m_data, index);
		index += 8;
		return value;
	}

	public ulong ReadULong()
	{
		ulong value = ByteArrayHelper.toULong(m_data, index);
		index += 8;
		return value;
	}

	public string ReadString()
	{
		// The prefix is read as a signed short and index then skips past it, e.g. prefix 3
		// followed by "abc" leaves index 5 past the start of the prefix.
		int len = ByteArrayHelper.toShort(m_data, index);
		index += 2;
		byte[] tempBytes = new byte[len];
		Array.Copy(m_data, (int)index, tempBytes, 0, len);
		index += (uint)len;
		return Encoding.GetEncoding(65001).GetString(tempBytes);
	}

    public VoiceString ReadVoiceString()
    {
        int len = ByteArrayHelper.toShort(m_data, index);
        index += 2;
        byte[] tempBytes = new byte[len];
        Array.Copy(m_data, (int)index, tempBytes, 0, len);
        index += (uint)len;
        string value = Encoding.GetEncoding(65001).GetString(tempBytes);
        return new VoiceString(value);
    }

    /// <summary>
    /// Rewinds only the read position; m_data and any write stream are left as they are.
    /// </summary>
    public void Reset()
    {
        index = 0;
    }

	public byte[] ToBytes()
	{
		// ToArray copies bytes up to the stream length, including the six-byte lead.
		return stream.ToArray();
	}

	public byte[] GetBuffer()
	{
		// GetBuffer returns the stream's own backing array, which can be longer than the written
		// data.
		return stream.GetBuffer();
	}
}
