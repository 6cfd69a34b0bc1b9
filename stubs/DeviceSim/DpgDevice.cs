// Stand-in for the DPG digital governor (register map src/PGRegs.cs, DPGRegs), with plain made-up starting values;
// not a copy of any firmware. The DPG does not speak Modbus: DpgLink serves the byte exchange written down at the top
// of src/NsDPGComm/DPGComm.cs. Speed, duty cycle and actuator current follow the engine speed.
using System;
using System.IO.Ports;

namespace DeviceSim
{
    public class DpgDevice : SimDevice
    {
        // Register numbers as in DPGRegs
        public const ushort Speed = 0, DutyCycle = 1, Current = 2, SpeedRamp = 3, VariableSpeedPercent = 4, Locked = 5;
        public const ushort StartingFuelStartPoint = 6, StartingFuelRampTime = 7, Droop1 = 8, Overspeed = 9, FuelLimit = 10;
        public const ushort CrankTermination = 11, FixedSpeed1 = 12, IdleRpm = 13, FlywheelTeeth = 14;
        public const ushort Gain = 15, Stability = 16, Deadtime = 17, PidLoopTime = 18, FilterSamples = 19, KDither = 20;
        public const ushort SpecialFunctionFlags = 21, SpeedPAdjust = 22, SpeedIAdjust = 23, SpeedDAdjust = 24;
        public const ushort DroopRange = 25, DroopSpeed = 26;

        // The one-byte registers (DataType UChar in DPGRegs); the others are two bytes wide.
        private static readonly ushort[] OneByte = { Locked, FlywheelTeeth, FilterSamples, KDither, SpecialFunctionFlags, SpeedPAdjust, SpeedIAdjust, SpeedDAdjust };

        public const ushort Teeth0 = 120;

        public DpgDevice() : base("DPG")
        {
            Hold(0, 26, 0);
            Set(SpeedRamp, Raw(100));
            Set(VariableSpeedPercent, 50);
            Set(StartingFuelStartPoint, 30);
            Set(StartingFuelRampTime, 20);
            Set(Droop1, 30);                  // 3.0 (0.1 a count)
            Set(Overspeed, Raw(2100));
            Set(FuelLimit, 95);
            Set(CrankTermination, Raw(400));
            Set(FixedSpeed1, Raw(1800));
            Set(IdleRpm, 120);
            Set(FlywheelTeeth, Teeth0);
            Set(Gain, 30);
            Set(Stability, 40);
            Set(Deadtime, 10);
            Set(PidLoopTime, 10);
            Set(FilterSamples, 8);
            Set(KDither, 2);
            Set(SpecialFunctionFlags, 0x05);  // Soft Coupling and Rack Adjust on
            Set(SpeedPAdjust, 11);
            Set(SpeedIAdjust, 6);
            Set(SpeedDAdjust, 3);
            Set(DroopRange, 81);              // about 50 % (0.6171875 a count)
            Set(DroopSpeed, 100);
            KeepStartValues();
        }

        // The DPG has no command register: saving is a command of its own (Save).
        public override ushort PingRegister { get { return ushort.MaxValue; } }

        protected override void OnCommand(ushort command)
        {
        }

        /// <summary>Bytes of a register's value (1 or 2), or 0 for a register the DPG does not hold.</summary>
        public int Width(int reg)
        {
            if (reg < 0 || !HoldsAll((ushort)reg, 1))
            {
                return 0;
            }
            return Array.IndexOf(OneByte, (ushort)reg) >= 0 ? 1 : 2;
        }

        public void Save()
        {
            lock (Sync)
            {
                SaveCurrent();
            }
        }

        // Live values: the speed as the pickup's pulse rate (the window shows raw * 60 / teeth RPM), the duty cycle
        // the governor needs for that speed and the actuator current (0.01 A a count) that it drives.
        protected override ushort? LiveValue(ushort reg)
        {
            switch (reg)
            {
                case Speed:
                    return (ushort)Math.Min(ushort.MaxValue, Math.Round(EngineRpm * Get(FlywheelTeeth) / 60.0));
                case DutyCycle:
                    return Duty();
                case Current:
                    return (ushort)(Duty() * 4);   // 4 A at 100 %
                default:
                    return null;
            }
        }

        private ushort Duty()
        {
            return (ushort)(Running ? Math.Min(100, Math.Round(15 + EngineRpm / 50)) : 0);
        }

        private static ushort Raw(int rpm)
        {
            return (ushort)(rpm * Teeth0 / 60);
        }
    }

    /// <summary>The DPG's side of its serial link (the exchange at the top of src/NsDPGComm/DPGComm.cs).</summary>
    public class DpgLink
    {
        private const int IdleReadMs = 500;
        private const int NextByteMs = 150;   // a command whose next byte does not come within this is dropped

        private readonly SerialPort port;
        private readonly DpgDevice device;
        private readonly Action<string> log;   // null unless --verbose

        public DpgLink(SerialPort port, DpgDevice device, Action<string> log)
        {
            this.port = port;
            this.device = device;
            this.log = log;
        }

        public volatile bool Stop;

        /// <summary>Serves commands until Stop is set or the port fails (the exception is passed on).</summary>
        public void Run()
        {
            while (!Stop)
            {
                int command = Next(IdleReadMs);
                if (command != 'R' && command != 'W' && command != 'S')
                {
                    continue;   // nothing, or not a command: no echo
                }
                Echo(command);
                if (command == 'S')
                {
                    device.Save();
                    continue;
                }
                int reg = Next(NextByteMs);
                int width = device.Width(reg);
                if (width == 0)
                {
                    Log("register " + reg + " refused");
                    continue;
                }
                Echo(reg);
                if (command == 'R')
                {
                    ushort value = device.Read((ushort)reg);
                    byte[] reply = width == 1 ? new[] { (byte)value } : new[] { (byte)(value >> 8), (byte)value };
                    port.Write(reply, 0, reply.Length);
                    Log("read " + reg + " = " + value);
                    continue;
                }
                int written = 0;
                for (int i = 0; i < width; i++)
                {
                    int b = Next(NextByteMs);
                    if (b < 0)
                    {
                        Log("write " + reg + ": time-out");
                        written = -1;
                        break;
                    }
                    written = written << 8 | b;
                    if (i < width - 1)
                    {
                        Echo(b);
                    }
                }
                if (written >= 0)
                {
                    device.Write((ushort)reg, (ushort)written);
                    Echo(written & 0xFF);   // the last byte is echoed once the value is kept
                    Log("write " + reg + " = " + written);
                }
            }
        }

        private int Next(int timeoutMs)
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

        private void Echo(int b)
        {
            port.Write(new[] { (byte)b }, 0, 1);
        }

        private void Log(string text)
        {
            if (log != null)
            {
                log("DPG: " + text);
            }
        }
    }
}
