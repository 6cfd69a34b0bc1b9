namespace Utils
{
    /// <summary>
    /// Bits of a register value (RegCheckBoxListBox: each of its items stands for one bit).
    /// </summary>
    public static class Utils
    {
        public static bool isBitSet(short value, short bit)
        {
            return (value & (1 << bit)) != 0;
        }

        public static short SetBit(short value, short bit)
        {
            return (short)(value | (1 << bit));
        }

        public static short ClearBit(short value, short bit)
        {
            return (short)(value & ~(1 << bit));
        }
    }
}
