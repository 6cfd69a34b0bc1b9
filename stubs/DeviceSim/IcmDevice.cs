// Stand-in for the ICM200 ignition module (registers src/AFR210Regs.cs and the numbers Common uses for
// the ICM200), with plain made-up starting values; not a copy of any firmware.
//   0-6    software version x100, device id, build date (Common.ReadDevInfo's ICM200 layout: firmware below 2.00)
//   10     cylinder count (stored; the program may write it)
//   11-22  measured dwell of cylinders 1-12 (0.01 ms; 0 past the cylinder count and while the engine stands)
//   23     average dwell of the cylinders fired
//   30-33  run times in seconds: ICM low word, high word, engine low word, high word (as frmICMTimers reads them)
//   42     ping register: command 0 puts the engine time, 1 the ICM time into 50 (high word) and 51 (low word)
//   62-66  password, one character a register (0xFFFF = none)
// The engine time counts while the engine turns, the ICM time always (the module is powered); a write to one of
// 30-33 sets that word of the timer (as a meter is preset).
using System;
using System.Threading;

namespace DeviceSim
{
    public class IcmDevice : SimDevice
    {
        public const ushort SoftwareVersion = 0, DeviceId = 1;
        public const ushort CylinderCount = 10, Dwell1 = 11, DwellAverage = 23;
        public const ushort IcmTimeLow = 30, IcmTimeHigh = 31, EngineTimeLow = 32, EngineTimeHigh = 33;
        public const ushort Ping = 42;                 // Common.SaveToAPing for ICM200
        public const ushort UpperTimerValue = 50, LowerTimerValue = 51;
        public const ushort PasswordFirst = 62;        // Common.ReadPassword / WritePassword for ICM200

        public const ushort CmdReadEngineTime = 0, CmdReadIcmTime = 1;
        public const ushort FirmwareVersion = 150;     // 1.50
        public const ushort DwellMs100 = 240;          // 2.40 ms, the first cylinder's dwell

        private uint engineSeconds = 3479400;          // 40 days 06:30
        private uint icmSeconds = 40220100;            // 1 year 100 days 12:15
        private readonly Timer clock;

        public IcmDevice(string password) : base("ICM200")
        {
            Hold(0, 66, 0);
            Hold(PasswordFirst, PasswordFirst + 4, 0xFFFF);

            Set(SoftwareVersion, FirmwareVersion);
            Set(DeviceId, 200);
            // build date "Mar 14,2024" in the ICM200 layout: month in 3 (two) and 2 (low byte), day in 4, year in 6 and 5
            Set(2, 'r');
            Set(3, Chars('M', 'a'));
            Set(4, Chars('1', '4'));
            Set(5, Chars('2', '4'));
            Set(6, Chars('2', '0'));
            Set(CylinderCount, 8);

            if (!string.IsNullOrEmpty(password))
            {
                for (int i = 0; i < password.Length && i < AfrDevice.PasswordSize; i++)
                {
                    Set((ushort)(PasswordFirst + i), password[i]);
                }
            }

            KeepStartValues();
            clock = new Timer(state => Tick(), null, 1000, 1000);
        }

        public override ushort PingRegister { get { return Ping; } }

        private void Tick()
        {
            lock (Sync)
            {
                icmSeconds++;
                if (Running)
                {
                    engineSeconds++;
                }
            }
        }

        protected override void OnCommand(ushort command)
        {
            if (command == CmdReadEngineTime || command == CmdReadIcmTime)
            {
                uint seconds = command == CmdReadEngineTime ? engineSeconds : icmSeconds;
                Set(UpperTimerValue, (ushort)(seconds >> 16));
                Set(LowerTimerValue, (ushort)seconds);
            }
            else
            {
                Say("command " + command + " accepted");
            }
        }

        protected override void OnWrite(ushort reg, ushort value)
        {
            switch (reg)
            {
                case IcmTimeLow: icmSeconds = (icmSeconds & 0xFFFF0000) | value; break;
                case IcmTimeHigh: icmSeconds = (icmSeconds & 0xFFFF) | ((uint)value << 16); break;
                case EngineTimeLow: engineSeconds = (engineSeconds & 0xFFFF0000) | value; break;
                case EngineTimeHigh: engineSeconds = (engineSeconds & 0xFFFF) | ((uint)value << 16); break;
            }
        }

        protected override ushort? LiveValue(ushort reg)
        {
            switch (reg)
            {
                case IcmTimeLow: return (ushort)icmSeconds;
                case IcmTimeHigh: return (ushort)(icmSeconds >> 16);
                case EngineTimeLow: return (ushort)engineSeconds;
                case EngineTimeHigh: return (ushort)(engineSeconds >> 16);
                case DwellAverage:
                    int fired = Math.Min((int)Get(CylinderCount), 12);
                    int sum = 0;
                    for (int i = 0; i < fired; i++)
                    {
                        sum += DwellOf(i);
                    }
                    return (ushort)(fired > 0 ? Math.Round((double)sum / fired) : 0);
                default:
                    if (reg >= Dwell1 && reg < Dwell1 + 12)
                    {
                        return DwellOf(reg - Dwell1);
                    }
                    return null;
            }
        }

        // Cylinder i's dwell (0-based): 2.40 ms on the first, 0.02 ms more on each next one; 0 when not fired.
        private ushort DwellOf(int cylinder)
        {
            if (!Running || cylinder >= Get(CylinderCount))
            {
                return 0;
            }
            return (ushort)(DwellMs100 + 2 * cylinder);
        }

        private static ushort Chars(char hi, char lo)
        {
            return (ushort)((hi << 8) | lo);
        }
    }
}
