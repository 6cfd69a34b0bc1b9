// Stand-in for the controller's Modbus RTU slave side (a plain implementation, not any firmware's):
// functions 3, 6 and 16 on a SimDevice, CRC-16, exception 1 for other functions and 2 for
// registers the device does not hold; frames for another node or with a bad CRC are ignored.
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace DeviceSim
{
    public partial class RtuSlave
    {
        private const int GapMs = 20;        // silence that ends a frame whose length is not known
        private const int IdleReadMs = 500;  // read timeout while nothing is pending
        private const int MaxFrame = 256;

        private readonly SerialPort port;
        private readonly SimDevice device;
        private readonly byte node;
        private readonly Action<string> log;   // null unless --verbose

        public RtuSlave(SerialPort port, SimDevice device, byte node, Action<string> log)
        {
            this.port = port;
            this.device = device;
            this.node = node;
            this.log = log;
        }

        public volatile bool Stop;

        /// <summary>Serves requests until Stop is set or the port fails (the exception is passed on).</summary>
        public void Run()
        {
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[512];
            bool skipping = false;   // after a bad frame: drop input until the line goes quiet

            while (!Stop)
            {
                int n = 0;
                port.ReadTimeout = buf.Count > 0 || skipping ? GapMs : IdleReadMs;
                try
                {
                    n = port.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                    n = 0;
                }

                if (n <= 0)
                {
                    // Gap: whatever is buffered is one complete frame (or rubbish).
                    if (buf.Count > 0 && !skipping)
                    {
                        Handle(buf.ToArray());
                    }
                    buf.Clear();
                    skipping = false;
                    continue;
                }
                if (skipping)
                {
                    continue;
                }

                for (int i = 0; i < n; i++)
                {
                    buf.Add(chunk[i]);
                }

                // Take whole frames off the front while the function's length rule says they are complete.
                while (buf.Count >= 2)
                {
                    int len = FrameLength(buf);
                    if (len <= 0 || buf.Count < len)
                    {
                        break;
                    }
                    byte[] frame = buf.GetRange(0, len).ToArray();
                    buf.RemoveRange(0, len);
                    if (!Handle(frame))
                    {
                        skipping = true;
                        buf.Clear();
                        break;
                    }
                }
                if (buf.Count > MaxFrame)
                {
                    skipping = true;
                    buf.Clear();
                }
            }
        }

        // Length of the request at the start of buf by its function's rule; -1 = need more bytes,
        // 0 = unknown function (ends at a gap).
        private static int FrameLength(List<byte> buf)
        {
            switch (buf[1])
            {
                case 1: case 2: case 3: case 4: case 5: case 6:
                    return 8;
                case 15: case 16:
                    return buf.Count < 7 ? -1 : 9 + buf[6];
                default:
                    return 0;
            }
        }

        // Handles one frame. Returns false when its CRC is bad.
        private bool Handle(byte[] frame)
        {
            if (frame.Length < 4 || Crc16(frame, 0, frame.Length - 2) != (frame[frame.Length - 2] | (frame[frame.Length - 1] << 8)))
            {
                Log("ignored " + frame.Length + " bytes with a bad CRC");
                return false;
            }
            if (frame[0] != node)
            {
                Log("ignored a frame for node " + frame[0]);
                return true;
            }

            byte function = frame[1];
            byte exception = 0;
            byte[] reply = null;

            if (function == 3 && frame.Length == 8)
            {
                ushort first = Word(frame, 2), count = Word(frame, 4);
                if (count < 1 || count > 125)
                {
                    exception = 3;
                }
                else if (!device.HoldsAll(first, count))
                {
                    exception = 2;
                }
                else
                {
                    reply = new byte[2 + 2 * count];
                    reply[0] = 3;
                    reply[1] = (byte)(2 * count);
                    for (int i = 0; i < count; i++)
                    {
                        ushort v = device.Read((ushort)(first + i));
                        reply[2 + 2 * i] = (byte)(v >> 8);
                        reply[3 + 2 * i] = (byte)v;
                    }
                }
                Log(string.Format("read {0} x{1} -> {2}", first, count, exception == 0 ? "ok" : "exception " + exception));
            }
            else if (function == 6 && frame.Length == 8)
            {
                ushort reg = Word(frame, 2), value = Word(frame, 4);
                if (!device.HoldsAll(reg, 1))
                {
                    exception = 2;
                }
                else
                {
                    device.Write(reg, value);
                    reply = new byte[5];
                    Array.Copy(frame, 1, reply, 0, 5);
                }
                Log(string.Format("write {0} = {1} -> {2}", reg, value, exception == 0 ? "ok" : "exception " + exception));
            }
            else if (function == 16 && frame.Length >= 9)
            {
                ushort first = Word(frame, 2), count = Word(frame, 4);
                if (count < 1 || count > 123 || frame[6] != 2 * count || frame.Length != 9 + 2 * count)
                {
                    exception = 3;
                }
                else if (!device.HoldsAll(first, count))
                {
                    exception = 2;
                }
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        device.Write((ushort)(first + i), Word(frame, 7 + 2 * i));
                    }
                    reply = new byte[5];
                    Array.Copy(frame, 1, reply, 0, 5);
                }
                Log(string.Format("write {0} x{1} -> {2}", first, count, exception == 0 ? "ok" : "exception " + exception));
            }
            else
            {
                exception = 1;
                Log("function " + function + " -> exception 1");
            }

            if (exception != 0)
            {
                reply = new byte[] { (byte)(function | 0x80), exception };
            }
            Send(reply);
            RawDump(device.TakeDumpRequest());   // RawDump.cs
            return true;
        }

        private void Send(byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = node;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, 0, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            port.Write(frame, 0, frame.Length);
        }

        private void Log(string text)
        {
            if (log != null)
            {
                log(text);
            }
        }

        private static ushort Word(byte[] b, int at)
        {
            return (ushort)((b[at] << 8) | b[at + 1]);
        }

        /// <summary>Modbus CRC-16 (0xA001 reflected, start 0xFFFF), sent low byte first.</summary>
        public static ushort Crc16(byte[] data, int offset, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
