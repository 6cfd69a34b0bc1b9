// Stand-in for the AFR2X0 / AFR2X1 / EDG6000 controllers (one shared register map, see
// src/AFR201Regs.cs), with plain made-up starting values; not a copy of any firmware.
// Besides the engine speed it simulates the speed pot (SimDevice.HoldPot).
using System;

namespace DeviceSim
{
    public partial class AfrDevice : SimDevice
    {
        // Register numbers, as counted in AFR201Regs.cs (INTERFACE_DEVICE_ID = 0 and up).
        public const ushort DeviceId = 0;
        public const ushort SoftwareVersion = 1;
        public const ushort Teeth = 5;                 // XA_TeethID
        public const ushort FixedSpeed1 = 6, FixedSpeed2 = 7, FixedSpeed3 = 8, Overspeed = 9;
        public const ushort Stability = 10;            // XA_StabilityID
        public const ushort CrankTermination = 12, StartingFuelRamp = 13, SpeedRampUp = 14;
        public const ushort RpmMin = 15, RpmMax = 16, AdcMin = 17, AdcMax = 18;
        public const ushort Ping = 19;                 // AFR201Regs.PING
        public const ushort Droop1 = 20, Droop2 = 21, Droop3 = 22;
        public const ushort Gain = 23;                 // XA_GainID
        public const ushort Derivative = 24;           // XA_DerivativeID
        public const ushort FuelLimit = 25, StartingFuelStartPoint = 26, SpeedRampDown = 27;
        public const ushort SpeedRequest = 29;         // XA_SpeedRequestID
        public const ushort TotalGain = 30;
        public const ushort Velocity = 31;             // XA_VelocityID
        public const ushort DutyCycle = 32;            // XA_Speed_1 / DUTY_CYCLE_LOCA
        public const ushort StepperValue = 33;         // XA_Stepper_Value
        public const ushort O2Sensor = 39, MapSensor = 40, TotalSteps = 41;
        public const ushort TargetO2 = 47, CrankingSteps = 48;
        public const ushort PostO2 = 56, HorsePower = 57, OilPressure = 58;
        public const ushort GraphDutyCycle = 68, GraphSpeed = 69, GraphPreO2 = 70, GraphStepper = 71, GraphPostO2 = 72;
        public const ushort IfCurrentRead = 114;
        public const ushort TableAdjustFlags = 149;    // INTERFACE_TABLE_ADJUST_FLAGS
        public const ushort ThermoSensorValue = 174;
        public const ushort MaxSteps = 182;            // INTERFACE_MAX_STEPS
        public const ushort PasswordFirst = 201;       // MB_PW_ENTRY_1
        public const int PasswordSize = 5;             // Common.DevicePasswordSize
        public const ushort SysInfoVersion = 223;      // INTERFACE_SYS_INFO_SOFTWARE_VERSION, then 224 device id, 225-229 date

        // Commands written to the ping register (AFR201Regs.ePingVal)
        public const ushort CmdSave = 1;
        public const ushort CmdRestoreSystemDefaults = 5000;
        public const ushort CmdSystemShutDown = 0x5555;
        public const ushort CmdNotifier2 = 0x5556, CmdStopItAll = 0x5557, CmdStop = 0x5558, CmdStopEngine = 0x5559;
        public const ushort CmdConfigDump = 6000;      // CONFIG_DUMP_SET_UP_BUTTON: raw configuration dump (RawDump.cs)

        public const ushort Teeth0 = 120;
        public const ushort FirmwareVersion = 115;     // 1.15 (the program switches gain ranges above 112)

        public AfrDevice(string name, string password) : base(name)
        {
            Hold(0, 58, 0);
            Hold(65, 72, 0);
            Hold(75, 116, 0);
            Hold(149, 182, 0);
            Hold(190, 194, 0);
            Hold(201, 211, 0xFFFF);
            Hold(223, 229, 0);

            ushort id = name == "AFR2X0" ? (ushort)200 : name == "EDG6000" ? (ushort)6000 : (ushort)201;

            // Control set-up (speeds are raw = rpm * teeth / 60)
            Set(DeviceId, id);
            Set(SoftwareVersion, FirmwareVersion);
            Set(2, 2024);                   // XA_BuildDateID
            Set(3, 12345);                  // XA_SerialNumberID
            Set(4, 85);                     // XA_PasswordID: shown by the AFR window as the coolant temperature (C)
            Set(Teeth, Teeth0);
            Set(FixedSpeed1, Raw(1800));
            Set(FixedSpeed2, Raw(1500));
            Set(FixedSpeed3, Raw(1200));
            Set(Overspeed, Raw(2100));
            Set(Stability, 40);
            Set(11, 0);                     // XA_DroopVarSpeedID
            Set(CrankTermination, Raw(500));
            Set(StartingFuelRamp, 20);
            Set(SpeedRampUp, Raw(100));     // RPM/s
            Set(RpmMin, Raw(1000));
            Set(RpmMax, Raw(2000));
            Set(AdcMin, 50);
            Set(AdcMax, 970);
            HoldPot(AdcMin, AdcMax);
            Set(Droop1, 0);                 // 0.1 % units
            Set(Droop2, 10);
            Set(Droop3, 20);
            Set(Gain, 30);
            Set(Derivative, 10);
            Set(FuelLimit, 95);
            Set(StartingFuelStartPoint, 30);
            Set(SpeedRampDown, Raw(100));
            Set(28, 0);                     // XA_Gain_ENABLE
            Set(TotalGain, 50);
            Set(StepperValue, 900);         // steps (45 % of MaxSteps)
            Set(36, 5);                     // XA_Dither
            Set(37, 3);                     // CURRENT_LOAD_INDEX_LOC
            Set(38, 4);                     // CURRENT_SPEED_INDEX_LOC
            Set(TotalSteps, 900);
            Set(42, 12);                    // AFR_PID_P
            Set(43, 8);                     // AFR_PID_I
            Set(45, 5);                     // AFR_Step_Offset (signed)
            Set(TargetO2, 461);             // ~450 mV
            Set(CrankingSteps, 800);

            // Graph set-up
            Set(65, 30); Set(66, 40); Set(67, 10);

            // Governor "INTERFACE_" block 75-116 (same meaning as the set-up registers where they overlap)
            Set(75, Raw(500));              // CRANK_TERMINATION
            Set(76, 20);                    // FUEL_RAMP
            Set(77, 30);                    // FUEL_BEGIN_PERCENT
            Set(78, Raw(2100));             // OVERSPEED
            Set(79, Teeth0);                // TEETH
            Set(80, Raw(1800)); Set(81, 0); // FIXEDSPEED_ONE, DROOP_ONE
            Set(82, Raw(1500)); Set(83, 10);
            Set(84, Raw(1200)); Set(85, 20);
            Set(86, Raw(1000));             // VAR_SPEED_MIN
            Set(87, Raw(2000));             // VAR_SPEED_MAX
            Set(88, 50); Set(89, 970);      // POT_MIN, POT_MAX
            Set(91, 30); Set(92, 40); Set(93, 10);  // P, I, D
            Set(94, Raw(100)); Set(95, Raw(100));   // RAMP_UP, RAMP_DOWN
            Set(96, 5);                     // DITHER
            Set(97, 50);                    // TOTAL_GAIN
            Set(98, 95);                    // THROTTLE_LIMIT
            Set(99, Raw(1800));             // SPEED_REQUEST (stored, not live: the program may write it)
            Set(100, 10);                   // PID_UPDATE_TIME (ms)
            Set(101, 50);                   // PID_ALLOWABLE_CHANGE
            Set(102, Raw(1800));            // SPEED (stored)
            Set(103, 35);                   // DUTY_CYCLE (stored)
            Set(104, 1); Set(105, 1); Set(106, 1);  // P/I/D_SCALE
            Set(111, 4);                    // FILTER_SAMPLES
            Set(113, 716);                  // CURRENT_SETTINGS (0-1023 = 0-100 %): 70 %
            Set(115, Raw(1000));            // SPEED_INC_MIN
            Set(116, Raw(2000));            // SPEED_INC_MAX

            // AFR block 149-182
            Set(TableAdjustFlags, 0);       // bits 8/9 = 0: MAP sensor type 1; bit 10 = 0: O2 scale 0.977 mV
            Set(150, 900);                  // STEPPER_POSITION
            Set(152, 12); Set(153, 8);      // AFR_P, AFR_I
            Set(154, 450);                  // MAP_SENSOR (stored; the live MAP is register 40)
            Set(155, 460);                  // PRE_O2_SENSOR (stored; the live O2 is register 39)
            Set(156, 600);                  // POST_O2_SENSOR (stored; the live one is register 56)
            Set(157, 461);                  // O2_REQUEST_VOLTAGE
            Set(158, 45);                   // OIL_PRESSURE
            Set(159, 82);                   // COOLANT_TEMP (deg C)
            Set(161, 800);                  // CRANK_STEPS
            Set(162, Raw(1000));            // SPEED_CUT_OFF
            Set(163, 300);                  // LOAD_CUTT_OFF (~37.5 kPa with MAP type 1)
            Set(164, 1000);                 // AUTO_ADJUST_TIME (ms)
            Set(165, 20);                   // ALLOWABLE_PID_STEPS (%)
            Set(166, 100);                  // STEPPER_UPDATE_RATE (ms)
            Set(167, 819);                  // O2_UPPER_LIMIT (~800 mV)
            Set(168, 102);                  // O2_LOWER_LIMIT (~100 mV)
            Set(169, 400);                  // POST_O2_MAP_CUT_OFF (~46.5 kPa)
            Set(170, 120);                  // THERMO_TIME_OUT (0.25 s units: 30 s)
            Set(171, 650); Set(172, 200);   // THERMO_UPPER/LOWER_LIMIT
            Set(173, 10);                   // THERMO_PERCENTAGE
            Set(175, 40);                   // OVERHEATED_TIME_OUT (10 s)
            Set(176, 60); Set(177, 50);     // CROSS_OVER_TIME_OUT, CROSS_OVER_PER
            Set(179, 10);                   // OIL_PRESSURE_CUT_OFF
            Set(181, 105);                  // COOLANT_CUT_OFF (deg C)
            Set(MaxSteps, 2000);

            Set(192, 3); Set(193, 4);       // LU_LOAD_INDEX, LU_SPEED_INDEX

            // Password: one character per register, the rest 0xFFFF (empty password = all 0xFFFF)
            if (!string.IsNullOrEmpty(password))
            {
                for (int i = 0; i < password.Length && i < PasswordSize; i++)
                {
                    Set((ushort)(PasswordFirst + i), password[i]);
                }
            }

            // System info: version x100, device id, build date as two ASCII characters per register,
            // laid out the way Common.ReadDevInfo decodes it: month (4 chars) " " day "," year.
            Set(SysInfoVersion, FirmwareVersion);
            Set(224, id);
            Set(225, Chars('M', 'a'));
            Set(226, Chars('r', ' '));
            Set(227, Chars('1', '4'));
            Set(228, Chars('2', '0'));
            Set(229, Chars('2', '4'));

            KeepStartValues();
            StartTimers();
        }

        public override ushort PingRegister { get { return Ping; } }

        protected override void OnCommand(ushort command)
        {
            switch (command)
            {
                case CmdSave:
                    SaveCurrent();
                    break;
                case CmdRestoreSystemDefaults:
                    RestoreStartValues();
                    break;
                case CmdConfigDump:
                    RequestDump(Teeth, MaxSteps);
                    break;
                case 5: case 6: case 7: case 8: case 12: case 13: case 14: case 16: // table commands (AfrTables.cs)
                case CmdDisplayLoadIndex: case CmdDisplaySpeedIndex: case CmdLeaveTable:
                    TableCommand(command);
                    break;
                case CmdSystemShutDown:
                case CmdNotifier2:
                case CmdStopItAll:
                case CmdStop:
                case CmdStopEngine:
                    StopEngine();
                    break;
                default:
                    if (DiagnosticsCommand(command))
                    {
                        break;
                    }
                    Say("command " + command + " accepted");
                    break;
            }
        }

        // Live values (computed, a write is stored but not seen): only registers the program treats as read-only.
        protected override ushort? LiveValue(ushort reg)
        {
            bool running = Running;
            switch (reg)
            {
                case Velocity:
                case SpeedRequest:
                case GraphSpeed:
                    return SpeedRaw();
                case DutyCycle:
                case GraphDutyCycle:
                    return (ushort)(running ? 35 : 0);
                case IfCurrentRead:
                    return (ushort)(running ? 358 + Wobble(2, 6) : 0);
                case O2Sensor:
                case GraphPreO2:
                    return (ushort)(running ? 460 + Wobble(3, 5) : 100);
                case PostO2:
                case GraphPostO2:
                    return (ushort)(running ? 600 + Wobble(2, 9) : 100);
                case MapSensor:
                    return (ushort)(running ? 450 + Wobble(3, 7) : 1000);
                case GraphStepper:
                    return StepperFromTable();
                case TableLoadIndex:
                case TableSpeedIndex:
                case TableValue:
                    return TableRead(reg);
                case HorsePower:
                    return (ushort)(running ? 85 : 0);
                case OilPressure:
                    return (ushort)(running ? 45 : 0);
                case ThermoSensorValue:
                    return (ushort)(running ? 450 + Wobble(2, 11) : 25);
                default:
                    return DiagnosticsValue(reg);
            }
        }

        // Engine speed as the raw speed-register value: rpm * teeth / 60, with the current teeth register.
        private ushort SpeedRaw()
        {
            double raw = Math.Round(EngineRpm * Get(Teeth) / 60.0);
            return (ushort)Math.Min(ushort.MaxValue, raw);
        }

        private static ushort Raw(int rpm)
        {
            return (ushort)(rpm * Teeth0 / 60);
        }

        private static ushort Chars(char hi, char lo)
        {
            return (ushort)((hi << 8) | lo);
        }
    }
}
