namespace SmartVuEC
{
    /// <summary>
    /// The register map of the device that is connected now. Each device window sets MyReg to its map.
    /// </summary>
    public static class MyRegs
    {
        public static Param.BaseRegs MyReg;

        public static Param.CParam Register(ushort reg)
        {
            return MyReg.Registers[reg];
        }
    }
}
