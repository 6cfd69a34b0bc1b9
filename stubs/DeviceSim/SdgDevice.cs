// Stand-in for the SDG5XX speed governor (register map src/SmartVuEC/BaseReg_SDG.cs, SDGRegs), with plain
// made-up starting values; not a copy of any firmware. Besides the engine speed it simulates the speed pot
// (SimDevice.HoldPot). It serves the tuning tables (TuningTables.cs) on its ping register and registers 190-194;
// with no MAP sensor, the engine runs in the tables' first row (load index 0).
using System;

namespace DeviceSim
{
    public class SdgDevice : SimDevice
    {
        // Register numbers as in SDGRegs
        public const ushort DeviceId = 0;
        public const ushort SoftwareVersion = 1, BuildDate = 2, SerialNumber = 3;
        public const ushort Teeth = 5;
        public const ushort FixedSpeed1 = 6, FixedSpeed2 = 7, FixedSpeed3 = 8, Overspeed = 9;
        public const ushort Stability = 10, DroopVarSpeed = 11, CrankTermination = 12, StartingFuelRamp = 13, SpeedRampUp = 14;
        public const ushort RpmMin = 15, RpmMax = 16, AdcMin = 17, AdcMax = 18;
        public const ushort Ping = 19;                 // XA_ActuatorCodeID, the register Common.SaveToAPing writes for SDG5XX
        public const ushort Droop1 = 20, Droop2 = 21, Droop3 = 22, Gain = 23, Derivative = 24;
        public const ushort FuelLimit = 25, StartingFuelStartPoint = 26, SpeedRampDown = 27, GainEnable = 28;
        public const ushort Velocity = 29, SpeedRequest = 30, TotalGain = 31, ExternalGain = 32, PwmValue = 33;
        public const ushort PasswordFirst = 201;       // Common.ReadPassword reads 5 registers from MB_PW_ENTRY_1

        public const ushort CmdSave = 1;               // written to the ping register

        public const ushort Teeth0 = 120;
        public const ushort FirmwareVersion = 115;
        // The window's speed scaling (frmSDGMain.AdjustScaling): rpm = raw * 60 / teeth / (16.777216 / 8)
        public const double ClockMHz = 16.777216 / 8;

        private readonly TuningTables tables = new TuningTables(Raw);

        public SdgDevice(string password) : base("SDG5XX")
        {
            Hold(0, 35, 0);                 // SDGRegs defines 1-33; the window reads 5-35 in one request
            Hold(190, 194, 0);              // the tables' registers (TuningTables.cs)
            Hold(201, 205, 0xFFFF);

            Set(DeviceId, 500);
            Set(SoftwareVersion, FirmwareVersion);
            Set(BuildDate, 2024);
            Set(SerialNumber, 12345);
            Set(Teeth, Teeth0);
            Set(FixedSpeed1, Raw(1800));
            Set(FixedSpeed2, Raw(1500));
            Set(FixedSpeed3, Raw(1200));
            Set(Overspeed, Raw(2100));
            Set(Stability, 40);
            Set(DroopVarSpeed, 0);
            Set(CrankTermination, Raw(500));
            Set(StartingFuelRamp, 192);     // 20 %/s (0.104 %/s a count)
            Set(SpeedRampUp, 1796);         // 100 RPM/s (0.0557 RPM/s a count)
            Set(RpmMin, Raw(1000));
            Set(RpmMax, Raw(2000));
            Set(AdcMin, 50);
            Set(AdcMax, 970);
            HoldPot(AdcMin, AdcMax);
            Set(Droop1, 0);
            Set(Droop2, 1);
            Set(Droop3, 2);
            Set(Gain, 30);
            Set(Derivative, 10);
            Set(FuelLimit, 95);
            Set(StartingFuelStartPoint, 30);
            Set(SpeedRampDown, 1796);

            // Password: one character per register, the rest 0xFFFF (empty password = all 0xFFFF)
            if (!string.IsNullOrEmpty(password))
            {
                for (int i = 0; i < password.Length && i < AfrDevice.PasswordSize; i++)
                {
                    Set((ushort)(PasswordFirst + i), password[i]);
                }
            }

            KeepStartValues();
        }

        public override ushort PingRegister { get { return Ping; } }

        protected override void OnCommand(ushort command)
        {
            if (command == CmdSave)
            {
                SaveCurrent();
            }
            else if (tables.IsCommand(command))
            {
                tables.Command(command, Say);
            }
            else
            {
                Say("command " + command + " accepted");
            }
        }

        // Live values: the engine speed (the governor holds the speed it is asked for).
        protected override ushort? LiveValue(ushort reg)
        {
            switch (reg)
            {
                case Velocity:
                case SpeedRequest:
                    return (ushort)Math.Min(ushort.MaxValue, Math.Round(EngineRpm * Get(Teeth) * ClockMHz / 60.0));
                case TuningTables.TableLoadIndex:
                case TuningTables.TableSpeedIndex:
                case TuningTables.TableValue:
                    return tables.Read(reg, Get(TuningTables.TableLookUpLoad), Get(TuningTables.TableLookUpSpeed), 0, LiveValue(Velocity).Value);
                default:
                    return null;
            }
        }

        protected override void OnWrite(ushort reg, ushort value)
        {
            tables.Write(reg, value, Get(TuningTables.TableLookUpLoad), Get(TuningTables.TableLookUpSpeed), Say);
        }

        private static ushort Raw(int rpm)
        {
            return (ushort)Math.Round(rpm * Teeth0 * ClockMHz / 60.0);
        }
    }
}
