// Copies the whole configuration of an AFR/EDG controller (frmMain's File > Save As and File > Open) with a raw
// byte exchange on the controller's own serial port, through CommSerial.
//
// The raw dump exchange (the controller's side is in stubs/DeviceSim/RawDump.cs):
// - The program writes CONFIG_DUMP_SET_UP_BUTTON (6000, AFR201Regs.PingSwitchToRawComm) to the ping register and
//   closes its Modbus driver. The controller leaves Modbus for the raw mode on the same port and settings; it drops
//   what it receives until the line has been quiet for 50 ms (the Modbus read-back of the ping register).
// - Each command is one byte that the controller echoes: 'R' read, 'W' write, 'E' end.
// - Read: after the echo of 'R' the controller sends the number N of its configuration registers, then their N
//   values, each as two bytes, high byte first.
// - Write: after the echo of 'W' the program sends N and then the N values, each as two bytes, high byte first, one
//   byte at a time; the controller confirms each byte by echoing it. It refuses a count that is not its own by not
//   echoing it, and keeps the values only once all N have come.
// - End: after the echo of 'E' the controller answers Modbus again.
// A byte not echoed (or echoed wrong) within TimeoutMs is eError.NoEcho; a dump byte that does not come within
// TimeoutMs is eError.TimeOut.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SmartVuEC
{
    public class DeviceCloner
    {
        public enum eError
        {
            [Description("No error")]
            None,
            [Description("The serial port cannot be opened")]
            PortNotOpen,
            [Description("The controller did not confirm a byte (no echo)")]
            NoEcho,
            [Description("The controller stopped sending the configuration (time-out)")]
            TimeOut
        }

        private const int TimeoutMs = 1000;
        private const short ReadCommand = (short)'R';
        private const short WriteCommand = (short)'W';
        private const short EndCommand = (short)'E';

        private readonly CommSerial comm;
        private List<short> dump = new List<short>();

        public DeviceCloner(short commPort, string commSetup, Form owner)
        {
            comm = new CommSerial(commPort, commSetup);
            Error = eError.None;
        }

        public eError Error { get; private set; }

        public bool OpenPort()
        {
            try
            {
                comm.OpenPort();
                return true;
            }
            catch (Exception)
            {
                return Fail(eError.PortNotOpen);
            }
        }

        /// <summary>Reads the controller's configuration registers (kept for SaveDumpToFile).</summary>
        public bool DumpRead()
        {
            if (!comm.SendAndVerify(ReadCommand, TimeoutMs))
            {
                return Fail(eError.NoEcho);
            }
            comm.LastReceive.Clear();
            short character = 0;
            for (int i = 0; i < 2 || i < 2 + 2 * Word(0); i++)   // the count, then the values it announces
            {
                if (!comm.WaitforChar(ref character, TimeoutMs))
                {
                    return Fail(eError.TimeOut);
                }
            }
            dump = new List<short>();
            for (int i = 1; i <= Word(0); i++)
            {
                dump.Add((short)Word(i));
            }
            return true;
        }

        /// <summary>Writes the values to the controller's configuration registers, each byte confirmed.</summary>
        public bool DumpWrite(List<short> data)
        {
            List<short> bytes = new List<short> { WriteCommand, (short)(data.Count >> 8 & 0xFF), (short)(data.Count & 0xFF) };
            foreach (short value in data)
            {
                bytes.Add((short)(value >> 8 & 0xFF));
                bytes.Add((short)(value & 0xFF));
            }
            foreach (short b in bytes)
            {
                if (!comm.SendAndVerify(b, TimeoutMs))
                {
                    return Fail(eError.NoEcho);
                }
            }
            return true;
        }

        /// <summary>Ends the dump mode (the controller answers Modbus again) and closes the port.</summary>
        public bool FinishDump()
        {
            bool ok = comm.SendAndVerify(EndCommand, TimeoutMs);
            comm.ClosePort();
            return ok || Fail(eError.NoEcho);
        }

        /// <summary>Writes the values read by DumpRead, one signed 16-bit number a line.</summary>
        public void SaveDumpToFile(string fileName)
        {
            File.WriteAllLines(fileName, dump.ConvertAll(value => value.ToString()));
        }

        // The index-th two-byte word received since the read started (high byte first).
        private int Word(int index)
        {
            return comm.LastReceive[2 * index] << 8 | comm.LastReceive[2 * index + 1];
        }

        private bool Fail(eError error)
        {
            Error = error;
            return false;
        }
    }
}
