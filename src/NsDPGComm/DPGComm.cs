// The DPG digital governor's own serial link (frmDPG): it reads and writes the DPG's registers one at a time with a
// small byte exchange through CommSerial (19200 8N1). The DPG's side is in stubs/DeviceSim/DpgDevice.cs.
//
// The byte exchange:
// - The DPG echoes every byte the program sends; the program sends the next byte only after the echo of the last.
// - Read:  'R', the register number (one byte); the DPG then sends the register's value.
// - Write: 'W', the register number, then the value; the DPG keeps the value once all its bytes have come.
// - Save:  'S'; the DPG keeps what was written (it is still there after the DPG is switched off).
// - A value is as wide as its register: one byte for a register of DataType UChar, two bytes (high byte first) for
//   the others (UShort). Both sides take the width from the register map (DPGRegs).
// - The DPG does not echo a register number it does not hold, and drops a command whose next byte does not come
//   within 150 ms.
// A byte not echoed (or echoed wrong) within TimeoutMs, or a value byte that does not come within TimeoutMs, makes
// Result Timeout; so does a port that could not be opened. A byte that cannot be sent makes it WriteError.
using System;
using CYNOREN_RS232;
using SmartVuEC;

namespace NsDPGComm
{
    public class DPGComm : BaseComm
    {
        private const int TimeoutMs = 300;
        private const short ReadCommand = (short)'R';
        private const short WriteCommand = (short)'W';
        private const short SaveCommand = (short)'S';

        private readonly CommSerial comm;
        private readonly Param.BaseRegs regs;

        public DPGComm(string port, Param.BaseRegs regs)
        {
            comm = new CommSerial(port);
            this.regs = regs;
            try
            {
                comm.OpenPort();
                Result = eCommStats.OK;
            }
            catch (Exception)
            {
                Result = eCommStats.Timeout;
            }
        }

        /// <summary>Reads one register; 0 on failure (see Result).</summary>
        public uint ReadRegister(ushort reg)
        {
            // A failed 'R' stops before the register number goes out. The DPG does not echo a
            // register number it does not hold, so such a read ends here with Timeout.
            if (!Send(ReadCommand) || !Send((short)reg))
            {
                return 0;
            }
            uint value = 0;
            short character = 0;
            for (int i = 0; i < Width(reg); i++)
            {
                if (!comm.WaitforChar(ref character, TimeoutMs))
                {
                    Result = eCommStats.Timeout;
                    return 0;
                }
                // High byte first: 0x12 then 0x34 give 0x1234. The cast keeps only the low eight
                // bits of what came in.
                value = value << 8 | (byte)character;
            }
            return value;
        }

        /// <summary>Writes one register (as many low bytes of value as the register is wide).</summary>
        public BaseComm.eCommStats WriteRegister(ushort reg, uint value)
        {
            if (Send(WriteCommand) && Send((short)reg))
            {
                // Sends from the high byte down and stops at the first byte that fails, leaving
                // that failure in Result. Bits above the register's width are dropped: 0x12345 to
                // a two-byte register sends 0x23, then 0x45.
                for (int i = Width(reg) - 1; i >= 0 && Send((short)(value >> 8 * i & 0xFF)); i--)
                {
                }
            }
            return Result;
        }

        /// <summary>Reads the register, sets or clears one bit and writes it back.</summary>
        public BaseComm.eCommStats Write_Bit(ushort reg, ushort bit, bool value)
        {
            // If the read fails, nothing is written. The uint shift uses only the low five bits of
            // bit, so bit 33 acts as bit 1.
            uint holding = ReadRegister(reg);
            if (Result != eCommStats.OK)
            {
                return Result;
            }
            if (value)
            {
                holding |= 1u << bit;
            }
            else
            {
                holding &= ~(1u << bit);
            }
            return WriteRegister(reg, holding);
        }

        /// <summary>Asks the DPG to keep what was written.</summary>
        public void Serial_save()
        {
            // The outcome is left only in Result.
            Send(SaveCommand);
        }

        public void ClosePort()
        {
            comm.ClosePort();
        }

        // One byte, confirmed by its echo.
        private bool Send(short data)
        {
            if (!comm.isOpen)
            {
                Result = eCommStats.Timeout;
                return false;
            }
            try
            {
                Result = comm.SendAndVerify(data, TimeoutMs) ? eCommStats.OK : eCommStats.Timeout;
            }
            catch (Exception)
            {
                Result = eCommStats.WriteError;
            }
            return Result == eCommStats.OK;
        }

        private int Width(ushort reg)
        {
            return regs.Registers[reg].MyDataType == Param.CParam.DataType.UChar ? 1 : 2;
        }
    }
}
