// Stand-in for the controller's raw configuration dump (not a copy of any firmware): after the command
// CONFIG_DUMP_SET_UP_BUTTON (6000) on the ping register the controller leaves Modbus for this byte exchange on the
// same port, and answers Modbus again after its end. The exchange is written down at the top of
// src/SmartVuEC/DeviceCloner.cs.
using System;
using System.Collections.Generic;

namespace DeviceSim
{
    public partial class RtuSlave
    {
        private const int RawQuietMs = 50;    // input is dropped until the line has been quiet this long
        private const int RawByteMs = 1000;   // wait for each byte of a write

        // Serves the raw dump of these registers until the end command (or Stop); nothing when registers is null.
        private void RawDump(List<ushort> registers)
        {
            if (registers == null)
            {
                return;
            }
            Log("raw dump mode, " + registers.Count + " registers");
            while (RawByte(RawQuietMs) >= 0)
            {
                // the program reads the ping register back before it leaves Modbus
            }
            while (!Stop)
            {
                int command = RawByte(IdleReadMs);
                if (command == 'R')
                {
                    List<byte> reply = new List<byte> { (byte)command };
                    AddWord(reply, registers.Count);
                    foreach (ushort reg in registers)
                    {
                        AddWord(reply, device.Read(reg));
                    }
                    port.Write(reply.ToArray(), 0, reply.Count);
                    Log("raw dump read");
                }
                else if (command == 'W')
                {
                    RawEcho(command);
                    RawWrite(registers);
                }
                else if (command == 'E')
                {
                    RawEcho(command);
                    Log("raw dump ended");
                    return;
                }
            }
        }

        // Takes the count and the values of a write, echoing each byte; stores the values once all have come.
        private void RawWrite(List<ushort> registers)
        {
            int[] received = new int[2 + 2 * registers.Count];
            for (int i = 0; i < received.Length; i++)
            {
                received[i] = RawByte(RawByteMs);
                if (received[i] < 0)
                {
                    Log("raw dump write: time-out");
                    return;
                }
                if (i == 1 && (received[0] << 8 | received[1]) != registers.Count)
                {
                    Log("raw dump write: refused the count " + (received[0] << 8 | received[1]));
                    return;
                }
                RawEcho(received[i]);
            }
            for (int i = 0; i < registers.Count; i++)
            {
                device.Write(registers[i], (ushort)(received[2 + 2 * i] << 8 | received[3 + 2 * i]));
            }
            Log("raw dump written");
        }

        private int RawByte(int timeoutMs)
        {
            port.ReadTimeout = timeoutMs;
            try
            {
                return port.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }

        private void RawEcho(int b)
        {
            port.Write(new[] { (byte)b }, 0, 1);
        }

        private static void AddWord(List<byte> bytes, int value)
        {
            bytes.Add((byte)(value >> 8));
            bytes.Add((byte)value);
        }
    }
}
