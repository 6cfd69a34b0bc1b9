using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>
    /// The device stand-in for the whole run: socat makes a pty pair in a folder of its own (the working folder,
    /// where the program opens COM3), and stubs/DeviceSim serves the other end. Start() (re)starts the stand-in.
    /// </summary>
    public class Device : IDisposable
    {
        public const short Port = 3;
        public static readonly string Top = FindTop();
        /// <summary>
        /// One folder per test process, so two runs at once never share the COM3 and devside links.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "smartvu-tests-" + Process.GetCurrentProcess().Id);
        private readonly Process socat;
        private Process sim;

        /// <summary>What the stand-in has logged on stderr (with --verbose, what it did).</summary>
        public readonly List<string> Said = new List<string>();

        public Device()
        {
            Directory.CreateDirectory(Folder);
            // The program opens "COM3" as a relative name, so the working folder must be the one
            // where socat puts the link.
            Directory.SetCurrentDirectory(Folder);
            // Two linked ptys named COM3 and devside. raw,echo=0 passes bytes unchanged and echoes
            // nothing back into the Modbus stream.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM" + Port + " pty,raw,echo=0,link=devside")
            {
                UseShellExecute = false,
                WorkingDirectory = Folder
            });
            // socat makes the links some time after it starts, so tests must not touch them until
            // both exist. This fails the run after 5 s.
            Wait(() => File.Exists(Path.Combine(Folder, "devside")) && File.Exists(Path.Combine(Folder, "COM" + Port)), 5000);
        }

        private static string FindTop()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "smartvu.sh")))
            {
                // BaseDirectory ends in '/', and GetDirectoryName("a/b/") is "a/b". Without the
                // trim the first step would not climb.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>Starts the stand-in with these options (for example "--device AFR2X1 --speed 1500").</summary>
        public void Start(string options)
        {
            // Only one simulator may hold devside, so any earlier one is killed first.
            Stop();
            string exe = Path.Combine(Top, "stubs/DeviceSim/bin/Debug/net48/DeviceSim.exe");
            sim = Process.Start(new ProcessStartInfo("mono", exe + " --port devside " + options)
            {
                UseShellExecute = false,
                WorkingDirectory = Folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The handler runs on a pool thread, so every access to Said takes this lock.
            lock (Said)
            {
                Said.Clear();
            }
            // e.Data is null at end of stream, and that null is stored too.
            sim.ErrorDataReceived += (sender, e) => { lock (Said) { Said.Add(e.Data); } };
            sim.BeginErrorReadLine();
            // Waits for the simulator's banner, so the port is being served before Start returns.
            string line = sim.StandardOutput.ReadLine();
            Assert.StartsWith("DeviceSim", line);
        }

        /// <summary>Types a line on the stand-in's console (a number sets its engine speed).</summary>
        public void Type(string line)
        {
            sim.StandardInput.WriteLine(line);
            sim.StandardInput.Flush();
            // Each typed line yields one reply line. Reading it keeps stdout in step and waits
            // until the simulator has acted.
            sim.StandardOutput.ReadLine();
        }

        public void Stop()
        {
            if (sim != null && !sim.HasExited)
            {
                sim.Kill();
                sim.WaitForExit();
            }
            // Cleared so a later Stop or Dispose does nothing.
            sim = null;
        }

        /// <summary>Writes the program's settings file (the 9 lines Common.openConfigFile reads) for a device on COM3.</summary>
        public static void WriteSettings(string deviceName)
        {
            // Port goes first and the device name eighth.
            File.WriteAllLines(SettingsFile(), new[] { Port.ToString(), "10", "19200", "8", "N", "1", "0", deviceName, "0" });
        }

        public static string SettingsFile()
        {
            return Common.GetDefaultDocumentPath(true) + @"\" + Common.CommConfigFile;
        }

        public static void Wait(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is checked before the deadline, so one that turns true at the last
            // poll still passes.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Stop();
            if (!socat.HasExited)
            {
                socat.Kill();
            }
        }
    }

    /// <summary>
    /// One shared Device for every class in the "device" collection. xUnit runs that collection's
    /// tests one at a time, so they never fight over the port.
    /// </summary>
    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<Device>
    {
    }
}
