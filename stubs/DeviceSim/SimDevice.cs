// Stand-in for an engine controller (not a copy of any firmware): the base of every simulated device.
// A device is a register map (the registers it holds, with starting values), a few live values
// computed from the simulated engine, and a handler for the commands written to its ping register.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DeviceSim
{
    public abstract class SimDevice
    {
        // Thread safety: the Modbus loop and the stdin reader both touch the device.
        protected readonly object Sync = new object();

        private readonly SortedDictionary<ushort, ushort> regs = new SortedDictionary<ushort, ushort>();
        private Dictionary<ushort, ushort> startValues = new Dictionary<ushort, ushort>();
        private Dictionary<ushort, ushort> savedValues = new Dictionary<ushort, ushort>();
        private double rpm;
        private int potAdc = 512;
        private ushort potAdcMin = ushort.MaxValue, potAdcMax = ushort.MaxValue;

        public const ushort CmdPotCal = 1;             // written to the ADC min / ADC max register: keep the pot's reading there

        protected SimDevice(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The register that takes commands (writes to it are passed to OnCommand).</summary>
        public abstract ushort PingRegister { get; }

        /// <summary>Writes to stderr when set.</summary>
        public Action<string> Log { get; set; }

        /// <summary>Simulated engine speed in RPM (0 = stopped).</summary>
        public double EngineRpm
        {
            get { lock (Sync) { return rpm; } }
            set { lock (Sync) { rpm = Math.Max(0, value); } }
        }

        public bool Running { get { return EngineRpm > 0; } }

        /// <summary>Adds the registers first..last (inclusive), each starting at value.</summary>
        protected void Hold(ushort first, ushort last, ushort value)
        {
            for (int r = first; r <= last; r++)
            {
                regs[(ushort)r] = value;
            }
        }

        /// <summary>Sets a held register's value directly (no command handling).</summary>
        protected void Set(ushort reg, ushort value)
        {
            if (!regs.ContainsKey(reg))
            {
                throw new ArgumentException("register " + reg + " is not held");
            }
            regs[reg] = value;
        }

        protected ushort Get(ushort reg)
        {
            return regs[reg];
        }

        /// <summary>Gives the device a speed pot (ADC counts 0-1023, typed as "pot N" on the console) calibrated
        /// through these ADC min / ADC max registers.</summary>
        protected void HoldPot(ushort adcMin, ushort adcMax)
        {
            potAdcMin = adcMin;
            potAdcMax = adcMax;
        }

        /// <summary>Call once the registers have their starting values: they become the defaults and the saved set.</summary>
        protected void KeepStartValues()
        {
            startValues = new Dictionary<ushort, ushort>(regs);
            savedValues = new Dictionary<ushort, ushort>(regs);
        }

        /// <summary>True when every register first..first+count-1 is held.</summary>
        public bool HoldsAll(ushort first, int count)
        {
            lock (Sync)
            {
                for (int r = first; r < first + count; r++)
                {
                    if (r > ushort.MaxValue || !regs.ContainsKey((ushort)r))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public ushort Read(ushort reg)
        {
            lock (Sync)
            {
                ushort? live = LiveValue(reg);
                return live.HasValue ? live.Value : regs[reg];
            }
        }

        public void Write(ushort reg, ushort value)
        {
            lock (Sync)
            {
                if ((reg == potAdcMin || reg == potAdcMax) && value == CmdPotCal)
                {
                    value = (ushort)potAdc;
                    Say((reg == potAdcMin ? "ADC min" : "ADC max") + " calibrated at " + potAdc);
                }
                regs[reg] = value;
                OnWrite(reg, value);
                if (reg == PingRegister)
                {
                    OnCommand(value);
                    regs[reg] = value; // reading the ping register back returns the value written
                }
            }
        }

        /// <summary>Handles a line typed on the console that is not a speed or "q"; returns the reply, or null if not understood.</summary>
        public string Typed(string line)
        {
            string[] words = line.Split(' ');
            int counts;
            if (potAdcMin != ushort.MaxValue && words.Length == 2 && words[0] == "pot" && int.TryParse(words[1], NumberStyles.None, CultureInfo.InvariantCulture, out counts) && counts <= 1023)
            {
                lock (Sync)
                {
                    potAdc = counts;
                }
                return "pot " + counts + " counts";
            }
            return null;
        }

        /// <summary>A value computed from the engine state instead of the stored one, or null.</summary>
        protected virtual ushort? LiveValue(ushort reg)
        {
            return null;
        }

        /// <summary>Called after a register is written (before a command written to the ping register is handled).</summary>
        protected virtual void OnWrite(ushort reg, ushort value)
        {
        }

        /// <summary>Handles a command written to the ping register.</summary>
        protected abstract void OnCommand(ushort command);

        /// <summary>Keeps the current register values as the saved set.</summary>
        protected void SaveCurrent()
        {
            savedValues = new Dictionary<ushort, ushort>(regs);
            Say("saved the current values");
        }

        /// <summary>Puts back the starting values (the engine speed is not a register and is kept).</summary>
        protected void RestoreStartValues()
        {
            foreach (KeyValuePair<ushort, ushort> kv in startValues)
            {
                regs[kv.Key] = kv.Value;
            }
            Say("restored the starting values");
        }

        protected void StopEngine()
        {
            rpm = 0;
            Say("engine stopped");
        }

        protected void Say(string text)
        {
            Action<string> log = Log;
            if (log != null)
            {
                log(Name + ": " + text);
            }
        }

        /// <summary>A small, slow wobble (+-amplitude) for live sensor values.</summary>
        protected static int Wobble(int amplitude, double periodSeconds)
        {
            double t = Environment.TickCount / 1000.0;
            return (int)Math.Round(amplitude * Math.Sin(2 * Math.PI * t / periodSeconds));
        }

        private List<ushort> dumpRequest;

        /// <summary>Asks the Modbus loop to leave Modbus for the raw configuration dump (RawDump.cs) of the held
        /// registers first..last, without the ping register and the live values.</summary>
        protected void RequestDump(ushort first, ushort last)
        {
            dumpRequest = new List<ushort>();
            for (int r = first; r <= last; r++)
            {
                if (regs.ContainsKey((ushort)r) && r != PingRegister && LiveValue((ushort)r) == null)
                {
                    dumpRequest.Add((ushort)r);
                }
            }
            Say("configuration dump of " + dumpRequest.Count + " registers");
        }

        /// <summary>The registers of a dump asked for since the last call, or null.</summary>
        public List<ushort> TakeDumpRequest()
        {
            lock (Sync)
            {
                List<ushort> registers = dumpRequest;
                dumpRequest = null;
                return registers;
            }
        }
    }
}
