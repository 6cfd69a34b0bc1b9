// The ICM200 ignition module's registers that SmartVU reads by name (frmICM, frmICMTimers). The ICM's other
// registers are used by number in Common: the ping register 42 (SaveToAPing; its commands 0 and 1 put the engine
// and the ICM run time into registers 50 (high word) and 51 (low word), as frmTimers reads them) and the
// password registers 62-66 (ReadPassword / WritePassword).
public class AFR210Regs
{
    /// <summary>
    /// Each value is a register number, used directly as the ushort Modbus address.
    /// </summary>
    public enum ePRegister : ushort
    {
        // 7 registers, as Common.ReadDevInfo reads them: software version x100, device id, build date
        // (two ASCII characters a register, in the ICM200 layout of ReadDevInfo)
        PGesSoftwareVersion = 0,
        // the number of cylinders the ICM fires (1-12)
        PGesCylinderCount = 10,
        // 12 registers: the measured dwell of cylinders 1-12 (0.01 ms), then their average in PGesDwellAverage
        PGesDwell1 = 11,
        /// <summary>
        /// 23 is 11 + 12, the register just after the dwell of cylinder 12, so moving PGesDwell1
        /// means moving this too.
        /// </summary>
        PGesDwellAverage = 23,
        // the run times in seconds, 4 registers as frmICMTimers reads them: ICM time low word, high word,
        // then engine time low word, high word
        PGesLowEngTm = 30
    }
}
