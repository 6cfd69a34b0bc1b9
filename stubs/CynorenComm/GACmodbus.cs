// Stands in for NsCYNOREN_modbus.GACmodbus from the maker's comm library (not available):
// a small Modbus RTU master (functions 3, 6 and 16) over System.IO.Ports.SerialPort.
// Replies are read by polling (Read with ReadTimeout), since Mono raises no DataReceived on Linux.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using CYNOREN_RS232;

namespace NsCYNOREN_modbus
{
    public class GACmodbus : BaseComm
    {
        private readonly object sync = new object();
        private SerialPort port;

        private string portName = "COM1";
        private int baudRate = 19200;
        private int dataBits = 8;
        private Parity parity = Parity.None;
        private StopBits stopBits = StopBits.One;
        private int readTimeout = 200;
        private int writeTimeout = 200;
        private Handshake handshake = Handshake.None;

        public GACmodbus(ushort address)
        {
            Address = address;
            Result = eCommStats.OK;
        }

        /// <summary>Modbus node address (slave id) of the device.</summary>
        public ushort Address { get; set; }

        /// <summary>True while the serial port is open.</summary>
        public bool IsOpen
        {
            get { lock (sync) { return port != null && port.IsOpen; } }
        }

        /// <summary>Keeps the port settings; OpenDriver opens with them. Changing them closes an open port.</summary>
        public void SetupDriver(string port, int baud, int dataBits, Parity parity, StopBits stopBits,
                                int readTimeout, int writeTimeout, Handshake handshake)
        {
            lock (sync)
            {
                bool changed = port != portName || baud != baudRate || dataBits != this.dataBits
                    || parity != this.parity || stopBits != this.stopBits || handshake != this.handshake;
                portName = port;
                baudRate = baud;
                this.dataBits = dataBits;
                this.parity = parity;
                this.stopBits = stopBits;
                this.readTimeout = readTimeout > 0 ? readTimeout : 200;
                this.writeTimeout = writeTimeout > 0 ? writeTimeout : 200;
                this.handshake = handshake;
                if (changed)
                {
                    ClosePort();
                }
            }
        }

        /// <summary>Opens the port (nothing happens when it is already open). Returns false when it cannot be opened.</summary>
        public bool OpenDriver()
        {
            lock (sync)
            {
                if (port != null && port.IsOpen)
                {
                    return true;
                }
                ClosePort();
                try
                {
                    port = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
                    port.Handshake = handshake;
                    port.ReadTimeout = readTimeout;
                    port.WriteTimeout = writeTimeout;
                    port.Open();
                    Result = eCommStats.OK;
                    return true;
                }
                catch (Exception)
                {
                    ClosePort();
                    Result = eCommStats.Timeout;
                    return false;
                }
            }
        }

        /// <summary>Closes the port (nothing happens when it is closed).</summary>
        public void CloseDriver()
        {
            lock (sync)
            {
                ClosePort();
            }
        }

        /// <summary>Function 6: writes one holding register (the low 16 bits of value).</summary>
        public eCommStats WriteRegister(ushort reg, uint value)
        {
            byte[] pdu = { 6, Hi(reg), Lo(reg), Hi((ushort)value), Lo((ushort)value) };
            byte[] reply = Transact(pdu, 5);
            if (reply != null && !SameBytes(reply, pdu, 5))
            {
                Result = eCommStats.Timeout; // a reply that is not the echo of the request
            }
            return Result;
        }

        /// <summary>Function 3: reads one holding register; 0 on failure (see Result).</summary>
        public ushort ReadRegister(ushort reg)
        {
            List<ushort> values = ReadMultiRegisters(reg, 1);
            return values.Count == 1 ? values[0] : (ushort)0;
        }

        /// <summary>Function 3: reads count holding registers from first; an empty list on failure (see Result).</summary>
        public List<ushort> ReadMultiRegisters(ushort first, ushort count)
        {
            List<ushort> values = new List<ushort>();
            byte[] pdu = { 3, Hi(first), Lo(first), Hi(count), Lo(count) };
            byte[] reply = Transact(pdu, 2 + 2 * count);
            if (reply == null)
            {
                return values;
            }
            if (reply.Length != 2 + 2 * count || reply[1] != 2 * count)
            {
                Result = eCommStats.Timeout;
                return values;
            }
            for (int i = 0; i < count; i++)
            {
                values.Add((ushort)((reply[2 + 2 * i] << 8) | reply[3 + 2 * i]));
            }
            return values;
        }

        /// <summary>Function 16: writes values to consecutive holding registers from first.</summary>
        public eCommStats WriteMulitRegisters(ushort first, List<ushort> values)
        {
            int count = values == null ? 0 : values.Count;
            byte[] pdu = new byte[6 + 2 * count];
            pdu[0] = 16;
            pdu[1] = Hi(first);
            pdu[2] = Lo(first);
            pdu[3] = Hi((ushort)count);
            pdu[4] = Lo((ushort)count);
            pdu[5] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                pdu[6 + 2 * i] = Hi(values[i]);
                pdu[7 + 2 * i] = Lo(values[i]);
            }
            byte[] reply = Transact(pdu, 5);
            if (reply != null && !SameBytes(reply, pdu, 5))
            {
                Result = eCommStats.Timeout;
            }
            return Result;
        }

        // Sends one request (pdu = function code + data) and returns the reply's pdu (function code + data),
        // or null with Result set. replyPduLength is the length of a normal reply's pdu.
        private byte[] Transact(byte[] pdu, int replyPduLength)
        {
            lock (sync)
            {
                if (port == null || !port.IsOpen)
                {
                    Result = eCommStats.Timeout;
                    return null;
                }

                byte address = (byte)Address;
                byte[] frame = new byte[pdu.Length + 3];
                frame[0] = address;
                Array.Copy(pdu, 0, frame, 1, pdu.Length);
                ushort crc = Crc16(frame, 0, frame.Length - 2);
                frame[frame.Length - 2] = (byte)(crc & 0xFF);
                frame[frame.Length - 1] = (byte)(crc >> 8);

                try
                {
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);
                }
                catch (Exception)
                {
                    Result = eCommStats.WriteError;
                    return null;
                }

                // Whole reply must arrive within ReadTimeout plus its own transmission time.
                int expected = replyPduLength + 3;
                double charMs = 11000.0 / Math.Max(300, baudRate);
                long allowed = readTimeout + (long)Math.Ceiling((expected + frame.Length) * charMs);
                Stopwatch clock = Stopwatch.StartNew();
                byte[] buf = new byte[256];
                int got = 0;
                int need = expected;
                while (got < need)
                {
                    int left = (int)(allowed - clock.ElapsedMilliseconds);
                    if (left <= 0)
                    {
                        Result = eCommStats.Timeout;
                        return null;
                    }
                    try
                    {
                        port.ReadTimeout = left;
                        int n = port.Read(buf, got, Math.Min(need, buf.Length) - got);
                        if (n <= 0)
                        {
                            Thread.Sleep(1);
                            continue;
                        }
                        got += n;
                    }
                    catch (TimeoutException)
                    {
                        Result = eCommStats.Timeout;
                        return null;
                    }
                    catch (Exception)
                    {
                        Result = eCommStats.Timeout;
                        return null;
                    }
                    if (got >= 2 && (buf[1] & 0x80) != 0)
                    {
                        need = 5; // exception reply: address, function|0x80, code, CRC
                    }
                }

                if (buf[0] != address || Crc16(buf, 0, need - 2) != (ushort)(buf[need - 2] | (buf[need - 1] << 8)))
                {
                    Result = eCommStats.Timeout;
                    return null;
                }
                if (buf[1] == (pdu[0] | 0x80))
                {
                    Result = (eCommStats)buf[2];
                    return null;
                }
                if (buf[1] != pdu[0])
                {
                    Result = eCommStats.Timeout;
                    return null;
                }
                byte[] reply = new byte[need - 3];
                Array.Copy(buf, 1, reply, 0, reply.Length);
                Result = eCommStats.OK;
                return reply;
            }
        }

        private void ClosePort()
        {
            if (port == null)
            {
                return;
            }
            try
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
            }
            catch (Exception)
            {
            }
            try
            {
                port.Dispose();
            }
            catch (Exception)
            {
            }
            port = null;
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001 reflected, start 0xFFFF); sent low byte first.</summary>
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

        private static byte Hi(ushort v) { return (byte)(v >> 8); }
        private static byte Lo(ushort v) { return (byte)(v & 0xFF); }

        private static bool SameBytes(byte[] a, byte[] b, int length)
        {
            if (a.Length < length || b.Length < length)
            {
                return false;
            }
            for (int i = 0; i < length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
