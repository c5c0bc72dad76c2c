/// <summary>
/// Numbers to and from bytes in network byte order (big-endian): write puts a value at the start of
/// the buffer, the to* methods read one at an index.
/// </summary>
public static class ByteArrayHelper
{
    /// <summary>
    /// Writes the low size bytes of value, most significant first, at buf[0] onward; e.g. the int
    /// 0x01020304 gives 01 02 03 04. A negative value cast to ulong is sign-extended, but only its
    /// low bytes are kept, so the short -2 gives FF FE.
    /// </summary>
    private static void writeBigEndian(byte[] buf, ulong value, int size)
    {
        for (int i = 0; i < size; i++)
        {
            buf[i] = (byte)(value >> (8 * (size - 1 - i)));
        }
    }

    /// <summary>
    /// Folds size bytes starting at index into one number, each earlier byte shifted up by 8 bits:
    /// 01 02 reads as 258. The callers' casts keep only the low bytes, so toShort turns FF FE back
    /// into -2 while toUShort gives 65534.
    /// </summary>
    private static ulong readBigEndian(byte[] buf, uint index, int size)
    {
        ulong value = 0;
        for (int i = 0; i < size; i++)
        {
            value = (value << 8) | buf[index + i];
        }
        return value;
    }

    public static void write(byte[] buf, bool value)
    {
        // True is stored as 1; toBool reads any nonzero byte as true.
        buf[0] = (byte)(value ? 1 : 0);
    }

    public static void write(byte[] buf, byte value)
    {
        buf[0] = value;
    }

    public static void write(byte[] buf, short value)
    {
        writeBigEndian(buf, (ulong)value, 2);
    }

    public static void write(byte[] buf, int value)
    {
        writeBigEndian(buf, (ulong)value, 4);
    }

    public static void write(byte[] buf, long value)
    {
        writeBigEndian(buf, (ulong)value, 8);
    }

    public static bool toBool(byte[] buf, uint index)
    {
        return buf[index] != 0;
    }

    public static byte toByte(byte[] buf, uint index)
    {
        return buf[index];
    }

    public static sbyte toSByte(byte[] buf, uint index)
    {
        return (sbyte)buf[index];
    }

    public static short toShort(byte[] buf, uint index)
    {
        return (short)readBigEndian(buf, index, 2);
    }

    public static ushort toUShort(byte[] buf, uint index)
    {
        return (ushort)readBigEndian(buf, index, 2);
    }

    public static int toInt(byte[] buf, uint index)
    {
        return (int)readBigEndian(buf, index, 4);
    }

    public static uint toUInt(byte[] buf, uint index)
    {
        return (uint)readBigEndian(buf, index, 4);
    }

    public static long toLong(byte[] buf, uint index)
    {
        return (long)readBigEndian(buf, index, 8);
    }

    public static ulong toULong(byte[] buf, uint index)
    {
        return readBigEndian(buf, index, 8);
    }
}
