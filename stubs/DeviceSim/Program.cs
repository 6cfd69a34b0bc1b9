// Stand-in for the engine controller on the other end of SmartVU's serial line: serves Modbus RTU
// on a pty so the program can be run without hardware. Not a copy of any firmware.
// As a DPG (--device DPG) it serves the DPG's own byte exchange instead of Modbus (DpgDevice.cs).
//
//   LD_PRELOAD=/path/to/libptyshim.so mono DeviceSim.exe --port <pty path> [--node 10] [--device AFR2X1]
//        [--speed RPM] [--password TEXT] [--events ID@SECONDS,...] [--verbose]
//
// --events puts events into the device's event log: each an event id and the engine time (seconds) it was logged at.
// A number typed on stdin sets the engine speed (RPM); "q" quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Threading;

namespace DeviceSim
{
    public static class Program
    {
        private const string Usage =
            "usage: mono DeviceSim.exe --port <pty path> [--node 10] [--device AFR2X1|AFR2X0|EDG6000|SDG5XX|DPG|ICM200] " +
            "[--speed RPM] [--password TEXT] [--events ID@SECONDS,...] [--verbose]";

        public static int Main(string[] args)
        {
            string portPath = null;
            int node = 10;
            string deviceName = "AFR2X1";
            double speed = 1800;
            string password = null;
            bool verbose = false;
            List<KeyValuePair<ushort, uint>> events = new List<KeyValuePair<ushort, uint>>();

            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--port": portPath = args[++i]; break;
                        case "--node": node = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                        case "--device": deviceName = args[++i].ToUpperInvariant(); break;
                        case "--speed": speed = double.Parse(args[++i], CultureInfo.InvariantCulture); break;
                        case "--password": password = args[++i]; break;
                        case "--verbose": verbose = true; break;
                        case "--events":
                            foreach (string item in args[++i].Split(','))
                            {
                                string[] parts = item.Split('@');
                                events.Add(new KeyValuePair<ushort, uint>(ushort.Parse(parts[0], CultureInfo.InvariantCulture),
                                    uint.Parse(parts[1], CultureInfo.InvariantCulture)));
                            }
                            break;
                        case "-h":
                        case "--help":
                            Console.WriteLine(Usage);
                            return 0;
                        default:
                            throw new ArgumentException("unknown argument " + args[i]);
                    }
                }
                if (portPath == null)
                {
                    throw new ArgumentException("--port is required");
                }
                if (node < 1 || node > 247)
                {
                    throw new ArgumentException("--node must be 1-247");
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
            {
                Console.Error.WriteLine("DeviceSim: " + ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            Action<string> log = null;
            if (verbose)
            {
                log = text => Console.Error.WriteLine(text);
            }

            SimDevice device = MakeDevice(deviceName, password);
            if (device == null)
            {
                Console.Error.WriteLine("DeviceSim: device " + deviceName + " is not simulated: use AFR2X0, AFR2X1, EDG6000, SDG5XX, DPG or ICM200");
                return 2;
            }
            if (password != null && password.Length > AfrDevice.PasswordSize)
            {
                Console.Error.WriteLine("DeviceSim: only the first " + AfrDevice.PasswordSize + " password characters are kept");
            }
            device.Log = log;
            AfrDevice afr = device as AfrDevice;
            if (afr != null)
            {
                afr.LogEvents(events);
            }
            device.EngineRpm = speed;

            SerialPort port = new SerialPort(portPath, 19200, Parity.None, 8, StopBits.One);
            port.Handshake = Handshake.None;
            port.WriteTimeout = 1000;
            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DeviceSim: cannot open " + portPath + ": " + ex.Message +
                    " (on a pty run with LD_PRELOAD=.../libptyshim.so)");
                return 1;
            }

            try { port.DiscardInBuffer(); } catch (Exception) { } // requests sent before we were listening

            RtuSlave slave = new RtuSlave(port, device, (byte)node, log);
            DpgLink dpgLink = device is DpgDevice ? new DpgLink(port, (DpgDevice)device, log) : null;
            Thread input = new Thread(() => ReadStdin(device, slave, dpgLink)) { IsBackground = true, Name = "stdin" };
            input.Start();

            Console.WriteLine("DeviceSim " + device.Name + " node " + node + " on " + portPath);
            Console.Out.Flush();

            try
            {
                if (dpgLink != null)
                {
                    dpgLink.Run();
                }
                else
                {
                    slave.Run();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DeviceSim: port error: " + ex.Message);
                return 1;
            }
            finally
            {
                try { port.Close(); } catch (Exception) { }
            }
            return 0;
        }

        private static SimDevice MakeDevice(string name, string password)
        {
            switch (name)
            {
                case "AFR2X0":
                case "AFR2X1":
                case "EDG6000":
                    return new AfrDevice(name, password);
                case "SDG5XX":
                    return new SdgDevice(password);
                case "DPG":
                    return new DpgDevice();
                case "ICM200":
                    return new IcmDevice(password);
                default:
                    return null;
            }
        }

        // A number sets the engine speed (RPM); "q" or "quit" stops the simulator. End of input is ignored.
        private static void ReadStdin(SimDevice device, RtuSlave slave, DpgLink dpgLink)
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                double rpm;
                if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out rpm) && rpm >= 0)
                {
                    device.EngineRpm = rpm;
                    Console.WriteLine("speed " + rpm.ToString(CultureInfo.InvariantCulture) + " rpm");
                }
                else if (line == "q" || line == "quit")
                {
                    slave.Stop = true;
                    if (dpgLink != null)
                    {
                        dpgLink.Stop = true;
                    }
                    return;
                }
                else
                {
                    Console.WriteLine(device.Typed(line) ?? "type a speed in RPM, or q to quit");
                }
                Console.Out.Flush();
            }
        }
    }
}
