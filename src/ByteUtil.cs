/// <summary>Single bits of a byte, bit 0 the lowest.</summary>
public static class ByteUtil
{
    public static byte SetByteBit(byte value, int bit, bool flag)
    {
        if (flag)
        {
            return (byte)(value | (1 << bit));
        }
        return (byte)(value & ~(1 << bit));
    }

    public static byte GetByteBit(byte value, int bit)
    {
        return (byte)((value >> bit) & 1);
    }
}
