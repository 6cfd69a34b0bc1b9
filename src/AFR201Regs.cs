/*
 * Defines the register map for the AFR201 board: a fixed UInt16 address for each device value,
 * most of them chained so that each static readonly field is the one above it plus one, with some
 * blocks restarting at a literal address. Const MIN/MAX pairs give value ranges for many of the
 * early XA_ registers. Const timer codes supply values to the ePingVal command enum. The
 * constructor fills the inherited Register list with one CParam per address, giving access mode,
 * units, scaling, display limits and format, and then calls CreateDictionaryofRegisters. Each
 * chained field reads the field above it during static initialization, so the order of declaration
 * fixes those addresses.
 */
using NsCommon;
using Param;
using System;
using System.Collections.Generic;

/// <summary>
/// All addresses and limits are static or const, so every instance shares them, and the runtime
/// sets them once, in written order, before the first constructor runs. Each constructor call
/// assigns a new list to Register.
/// </summary>
public class AFR201Regs : BaseRegs
{
    /// <summary>
    /// Base of the first chain. XA_SoftwareVersionID is 0 + 1 = 1, and every chained field after it
    /// adds one more, up to OIL_PRESSURE_LOCATION at 58. Changing this value shifts all of those
    /// addresses together. It is private, but the register list in the constructor still reads it
    /// for its own entry at address 0.
    /// </summary>
    private static readonly UInt16 INTERFACE_DEVICE_ID = (0);
    #region // Program BOARD - Control Set Up (A)
		/// <summary>
		/// Static readonly fields are initialized in the order they are written. Each chained field
		/// must therefore sit below the field it adds to; one that read a field declared further
		/// down would see 0 and land at address 1. The values here are software version 1, build
		/// date 2, serial number 3 and password 4.
		/// </summary>
		public static readonly UInt16 XA_SoftwareVersionID = (UInt16)(AFR201Regs.INTERFACE_DEVICE_ID + 1);
		public static readonly UInt16 XA_BuildDateID = (UInt16)(AFR201Regs.XA_SoftwareVersionID + 1);
		public static readonly UInt16 XA_SerialNumberID = (UInt16)(AFR201Regs.XA_BuildDateID + 1);
		public static readonly UInt16 XA_PasswordID = (UInt16)(AFR201Regs.XA_SerialNumberID + 1);

        /// <summary>
        /// These limit pairs are compile-time consts and play no part in the address chain. The
        /// four here span the whole UInt16 range, 0..65535, so any 16-bit value passes them. The
        /// constructor entries for these addresses pass their own literal limits, 0..9999, and do
        /// not read these consts.
        /// </summary>
        public const UInt16 XA_SoftwareVersionMIN = 0;		public const UInt16 XA_SoftwareVersionMAX = 65535;
        public const UInt16 XA_BuildDateMIN = 0;		public const UInt16 XA_BuildDateMAX = 65535;
        public const UInt16 XA_SerialNumberMIN = 0;		public const UInt16 XA_SerialNumberMAX = 65535;
        public const UInt16 XA_PasswordMIN = 0;		public const UInt16 XA_PasswordMAX = 65535;
		/// <summary>
		/// The chain continues from the password register: teeth 5, fixed speeds 6, 7 and 8,
		/// overspeed 9 and stability 10. Their MIN/MAX consts come after this group of IDs instead
		/// of beside each one.
		/// </summary>
		public static readonly UInt16 XA_TeethID = (UInt16)(AFR201Regs.XA_PasswordID + 1);
		
		public static readonly UInt16 XA_FixedSpeed1ID = (UInt16)(AFR201Regs.XA_TeethID + 1);
		
		public static readonly UInt16 XA_FixedSpeed2ID = (UInt16)(AFR201Regs.XA_FixedSpeed1ID + 1);
		
		public static readonly UInt16 XA_FixedSpeed3ID = (UInt16)(AFR201Regs.XA_FixedSpeed2ID + 1);
		
		public static readonly UInt16 XA_OverspeedID = (UInt16)(AFR201Regs.XA_FixedSpeed3ID + 1);
		
		public static readonly UInt16 XA_StabilityID = (UInt16)(AFR201Regs.XA_OverspeedID + 1);
        /// <summary>
        /// Teeth is held to 50..250. The constructor entry for XA_TeethID repeats 50,250 as
        /// literals, so a change here has to be made there too for the two to stay equal.
        /// </summary>
        public const UInt16 XA_TeethMIN = 50;		public const UInt16 XA_TeethMAX = 250;
        
		/// <summary>
		/// The three fixed speeds and overspeed share the range 0..18000, while their constructor
		/// entries use a display limit of 9999. The two sets of numbers are independent, and this
		/// class never compares them.
		/// </summary>
		public const UInt16 XA_FixedSpeed1MIN = 0;		public const UInt16 XA_FixedSpeed1MAX = 18000;
        
		public const UInt16 XA_FixedSpeed2MIN = 0;		public const UInt16 XA_FixedSpeed2MAX = 18000;
        
		public const UInt16 XA_FixedSpeed3MIN = 0;		public const UInt16 XA_FixedSpeed3MAX = 18000;
        
		public const UInt16 XA_OverspeedMIN = 0;		public const UInt16 XA_OverspeedMAX = 18000;
        
		/// <summary>
		/// Stability runs from 1 to 254, so zero is outside its range, while Gain further down
		/// starts at 0. Its register entry is Tunable, has no units and has limits 0..1000.
		/// </summary>
		public const UInt16 XA_StabilityMIN = 1;		public const UInt16 XA_StabilityMAX = 254;
		/// <summary>
		/// Next in the chain are droop for variable speed at 11, crank termination at 12 and
		/// starting fuel ramp at 13.
		/// </summary>
		public static readonly UInt16 XA_DroopVarSpeedID = (UInt16)(AFR201Regs.XA_StabilityID + 1);
		
		public static readonly UInt16 XA_CrankTerminationID = (UInt16)(AFR201Regs.XA_DroopVarSpeedID + 1);
		
		public static readonly UInt16 XA_StartingFuelRampID = (UInt16)(AFR201Regs.XA_CrankTerminationID + 1);
        
		/// <summary>
		/// Droop for variable speed has the same 0..20 span as the three fixed-speed droops further
		/// down. Its register entry shows it with format F1 and a display limit of 0..25.
		/// </summary>
		public const UInt16 XA_DroopVarSpeedMIN = 0;		public const UInt16 XA_DroopVarSpeedMAX = 20;
        
		/// <summary>
		/// Crank termination allows 0..4000. The register entry for XA_CrankTerminationID shows it
		/// in RPM with limits 0..9999.
		/// </summary>
		public const UInt16 XA_CrankTerminationMIN = 0;		public const UInt16 XA_CrankTerminationMAX = 4000;
        
		/// <summary>
		/// Starting fuel ramp reaches at most 960. Its register entry is in percent per second,
		/// with limits 0..100 and a scaling factor of 1.
		/// </summary>
		public const UInt16 XA_StartingFuelRampMIN = 0;		public const UInt16 XA_StartingFuelRampMAX = 960;
		/// <summary>
		/// The chain continues with speed ramp up at 14, RPM min at 15, RPM max at 16, ADC min at
		/// 17 and ADC max at 18.
		/// </summary>
		public static readonly UInt16 XA_SpeedRampUpID = (UInt16)(AFR201Regs.XA_StartingFuelRampID + 1);
		
		public static readonly UInt16 XA_RPMminID = (UInt16)(AFR201Regs.XA_SpeedRampUpID + 1);
		
		public static readonly UInt16 XA_RPMmaxID = (UInt16)(AFR201Regs.XA_RPMminID + 1);
		
		public static readonly UInt16 XA_ADCminID = (UInt16)(AFR201Regs.XA_RPMmaxID + 1);
		
		public static readonly UInt16 XA_ADCmaxID = (UInt16)(AFR201Regs.XA_ADCminID + 1);
        
		/// <summary>
		/// Speed ramp up and the speed ramp down further down both use 0..1791. Their register
		/// entries are in RPM per second with limits 0..9999.
		/// </summary>
		public const UInt16 XA_SpeedRampUpMIN = 0;		public const UInt16 XA_SpeedRampUpMAX = 1791;
        
		/// <summary>
		/// RPM min and RPM max each allow 0..18000. Nothing in this class checks that min stays
		/// below max.
		/// </summary>
		public const UInt16 XA_RPMminMIN = 0;		public const UInt16 XA_RPMminMAX = 18000;
        
		public const UInt16 XA_RPMmaxMIN = 0;		public const UInt16 XA_RPMmaxMAX = 18000;
        
		/// <summary>
		/// Both ADC bounds fall within 0..1023, which is 2^10 - 1. The register entries for
		/// XA_ADCminID and XA_ADCmaxID show 0..9999 in RPM units.
		/// </summary>
		public const UInt16 XA_ADCminMIN = 0;		public const UInt16 XA_ADCminMAX = 1023;
        
		public const UInt16 XA_ADCmaxMIN = 0;		public const UInt16 XA_ADCmaxMAX = 1023;
		/// <summary>
		/// PING sits at 19, right after ADC max, and every chained field from XA_Droop1ID on builds
		/// from it, so moving PING moves all of them. It is a register address. The ePingVal enum
		/// below holds code values and is a separate thing.
		/// </summary>
		public static readonly UInt16 PING = (UInt16)(AFR201Regs.XA_ADCmaxID + 1);
	// AFR MAP
    
		public const UInt16 XA_ActuatorCodeMIN = 0;		public const UInt16 XA_ActuatorCodeMAX = 255;
		/// <summary>
		/// Droop1 is PING + 1 = 20, followed by droop2 at 21, droop3 at 22 and gain at 23.
		/// </summary>
		public static readonly UInt16 XA_Droop1ID = (UInt16)(AFR201Regs.PING + 1);
		
		public static readonly UInt16 XA_Droop2ID = (UInt16)(AFR201Regs.XA_Droop1ID + 1);
		
		public static readonly UInt16 XA_Droop3ID = (UInt16)(AFR201Regs.XA_Droop2ID + 1);
		
		public static readonly UInt16 XA_GainID = (UInt16)(AFR201Regs.XA_Droop3ID + 1);
		/// <summary>
		/// The chain continues with derivative at 24, fuel limit at 25, starting fuel start point
		/// at 26 and speed ramp down at 27.
		/// </summary>
		public static readonly UInt16 XA_DerivativeID = (UInt16)(AFR201Regs.XA_GainID + 1);
		
		public static readonly UInt16 XA_FuelLimitID = (UInt16)(AFR201Regs.XA_DerivativeID + 1);
		
		public static readonly UInt16 XA_StartingFuelStartPointID = (UInt16)(AFR201Regs.XA_FuelLimitID + 1);
		
		public static readonly UInt16 XA_SpeedRampDownID = (UInt16)(AFR201Regs.XA_StartingFuelStartPointID + 1);
        
		/// <summary>
		/// The three fixed-speed droops share 0..20. Their register entries use percent units, a
		/// 0.1 scaling factor, F1 format and limits 0..25.
		/// </summary>
		public const UInt16 XA_Droop1MIN = 0;		public const UInt16 XA_Droop1MAX = 20;
        
		public const UInt16 XA_Droop2MIN = 0;		public const UInt16 XA_Droop2MAX = 20;
        
		public const UInt16 XA_Droop3MIN = 0;		public const UInt16 XA_Droop3MAX = 20;
        
		/// <summary>
		/// Gain allows 0..255. Derivative, on the next pair, stops one lower at 254. Both register
		/// entries are Tunable with no units and limits 0..1000.
		/// </summary>
		public const UInt16 XA_GainMIN = 0;		public const UInt16 XA_GainMAX = 255;
        
		public const UInt16 XA_DerivativeMIN = 0;		public const UInt16 XA_DerivativeMAX = 254;
        
		/// <summary>
		/// Fuel limit has the widest range of this group, 0..4095, which is 2^12 - 1. Its register
		/// entry shows percent with limits 0..99.
		/// </summary>
		public const UInt16 XA_FuelLimitMIN = 0;		public const UInt16 XA_FuelLimitMAX = 4095;
        
		public const UInt16 XA_StartingFuelStartPointMIN = 0;		public const UInt16 XA_StartingFuelStartPointMAX = 255;
		/// <summary>
		/// Gain enable is 28, right after speed ramp down. Its limit pair is 0..1, a single on/off
		/// value, but its register entry still uses 0..9999 in RPM.
		/// </summary>
		public static readonly UInt16 XA_Gain_ENABLE = (UInt16)(AFR201Regs.XA_SpeedRampDownID + 1);        
		public const UInt16 XA_Gain_ENABLE_MIN = 0;		public const UInt16 XA_Gaine_ENABLE_MAX = 1;
			
		/// <summary>
		/// The chain continues with speed request at 29, total gain at 30, velocity at 31 and
		/// XA_Speed_1 at 32. The speed ramp down limits sit between these IDs, but they belong to
		/// address 27.
		/// </summary>
		public static readonly UInt16 XA_SpeedRequestID = (UInt16)(AFR201Regs.XA_Gain_ENABLE + 1);
    

		public static readonly UInt16 XA_TotalGainID = (UInt16)(AFR201Regs.XA_SpeedRequestID + 1);
        
		public const UInt16 XA_SpeedRampDownMIN = 0;		public const UInt16 XA_SpeedRampDownMAX = 1791;        
		public static readonly UInt16 XA_VelocityID = (UInt16)(AFR201Regs.XA_TotalGainID + 1);

		/// <summary>
		/// XA_Speed_1 resolves to 32, the same number as the const DUTY_CYCLE_LOCA further down, so
		/// both names reach one address. Its register entry is read-only and in percent.
		/// </summary>
		public static readonly UInt16 XA_Speed_1 = (UInt16)(AFR201Regs.XA_VelocityID + 1);
        
		/// <summary>
		/// Velocity and speed request share 0..18000. Both register entries are read-only, with
		/// display limits 0..9999.
		/// </summary>
		public const UInt16 XA_VelocityMIN = 0;		public const UInt16 XA_VelocityMAX = 18000;
        
		public const UInt16 XA_SpeedRequestMIN = 0;		public const UInt16 XA_SpeedRequestMAX = 18000;
        
		/// <summary>
		/// Total gain allows 0..255. Its register entry is read-write in RPM with 0..9999, unlike
		/// XA_GainID, which is Tunable.
		/// </summary>
		public const UInt16 XA_TotalGainMIN = 0;		public const UInt16 XA_TotalGainMAX = 255;

    /// <summary>
    /// This is a literal 33, not part of the chain. It equals XA_Stepper_Value (Speed_1 32 + 1), so
    /// both names point to one address, but only while the chain above keeps its current length.
    /// </summary>
    public static readonly UInt16 CURRENT_TABLE_LOCATION = 33;
    public static readonly UInt16 XA_Stepper_Value = (UInt16)(AFR201Regs.XA_Speed_1 + 1);

    /// <summary>
    /// This is a literal 34, equal to XA_Load_Index (Stepper_Value 33 + 1). As with
    /// CURRENT_TABLE_LOCATION, the two match only while the chain above is unchanged.
    /// </summary>
    public static readonly UInt16 LOOKUP_LOAD_INDEX_LOCATION = 34;
    public static readonly UInt16 XA_Load_Index = (UInt16)(AFR201Regs.XA_Stepper_Value+1);
    /// <summary>
    /// Speed index is 35 and dither is 36. Dither's register entry is in percent with limits
    /// 0..100.
    /// </summary>
    public static readonly UInt16 XA_Speed_Index = (UInt16)(AFR201Regs.XA_Load_Index+1);
    public static readonly UInt16 XA_Dither = (UInt16)(AFR201Regs.XA_Speed_Index+1);

    /// <summary>
    /// Current load index is 37 and current speed index is 38. The sensor and AFR block that
    /// follows runs from the O2 sensor at 39 to oil pressure at 58.
    /// </summary>
    public static readonly UInt16 CURRENT_LOAD_INDEX_LOC = (UInt16)(AFR201Regs.XA_Dither + 1);
    public static readonly UInt16 CURRENT_SPEED_INDEX_LOC = (UInt16)(AFR201Regs.CURRENT_LOAD_INDEX_LOC + 1);

    /// <summary>
    /// The O2 sensor is at 39 and the MAP sensor at 40. The MAP entry is the only one in the list
    /// with Volt units. It uses format F3 and a scaling factor of 0.004887585532746823, which is
    /// 5/1023, so 1023 × that factor = 5.000.
    /// </summary>
    public static readonly UInt16 O2_SENSOR_LOCATION = (UInt16)(AFR201Regs.CURRENT_SPEED_INDEX_LOC + 1);
    public static readonly UInt16 MAP_SENSOR_LOCATION = (UInt16)(AFR201Regs.O2_SENSOR_LOCATION + 1);
    public static readonly UInt16 AFR_Total_Steps = (UInt16)(AFR201Regs.MAP_SENSOR_LOCATION + 1);
    public static readonly UInt16 AFR_PID_P = (UInt16)(AFR201Regs.AFR_Total_Steps + 1);
    public static readonly UInt16 AFR_PID_I = (UInt16)(AFR201Regs.AFR_PID_P + 1);
    public static readonly UInt16 TEST_LOCATION = (UInt16)(AFR201Regs.AFR_PID_I + 1);
    /// <summary>
    /// AFR_Step_Offset at 45 has the only register entry that passes CParam.DataType.Signed. Every
    /// other entry passes no data type, so this is the one value marked for signed handling.
    /// </summary>
    public static readonly UInt16 AFR_Step_Offset = (UInt16)(AFR201Regs.TEST_LOCATION + 1);
    public static readonly UInt16 Short_Term_Offset = (UInt16)(AFR201Regs.AFR_Step_Offset + 1);
    /// <summary>
    /// Target O2 voltage is at 47. Its scaling factor, 0.9765625, is 1000/1024, and its limits are
    /// 0..1000. The O2 upper and lower limit entries further down use the same factor.
    /// </summary>
    public static readonly UInt16 Target_O2_Voltage = (UInt16)(AFR201Regs.Short_Term_Offset + 1);
    /// <summary>
    /// Cranking steps is at 48 (percent, 0..100) and counts index at 49.
    /// </summary>
    public static readonly UInt16 Cranking_Steps = (UInt16)(AFR201Regs.Target_O2_Voltage + 1);
    public static readonly UInt16 COUNTS_INDEX = (UInt16)(AFR201Regs.Cranking_Steps + 1);
    /// <summary>
    /// The upper and lower timer values sit at the consecutive addresses 50 and 51, upper first.
    /// Both are read-write in the list.
    /// </summary>
    public static readonly UInt16 UPPER_TIMER_VALUE = (UInt16)(AFR201Regs.COUNTS_INDEX + 1);
    public static readonly UInt16 LOWER_TIMER_VALUE = (UInt16)(AFR201Regs.UPPER_TIMER_VALUE + 1);
    /// <summary>
    /// Events index is 52, events 53, event id 54 and configuration 55. Each is read-write with
    /// 0..9999.
    /// </summary>
    public static readonly UInt16 EVENTS_INDEX = (UInt16)(AFR201Regs.LOWER_TIMER_VALUE + 1);
    public static readonly UInt16 EVENTS = (UInt16)(AFR201Regs.EVENTS_INDEX + 1);
    public static readonly UInt16 EVENT_ID = (UInt16)(AFR201Regs.EVENTS + 1);
    public static readonly UInt16 CONFIGURATION = (UInt16)(AFR201Regs.EVENT_ID + 1);
    /// <summary>
    /// Post O2 is at 56 and takes its scaling from Common.ConverionVal instead of a fixed factor.
    /// Horse power is at 57, in hp with one decimal. Oil pressure at 58 is the last address derived
    /// from INTERFACE_DEVICE_ID.
    /// </summary>
    public static readonly UInt16 POST_O2_SENSOR = (UInt16)(AFR201Regs.CONFIGURATION + 1);
    public static readonly UInt16 HORSE_POWER_LOCATION = (UInt16)(AFR201Regs.POST_O2_SENSOR + 1);
    public static readonly UInt16 OIL_PRESSURE_LOCATION = (UInt16)(AFR201Regs.HORSE_POWER_LOCATION + 1);
    
    /// <summary>
    /// This restarts at a literal 65, so no field in this class names 59..64. The graph block runs
    /// from 65 to 72: P, I, D, duty cycle, speed, pre O2, stepper and post O2.
    /// </summary>
    public static readonly UInt16 INTERFACE_GRAPH_P = 65;
    public static readonly UInt16 INTERFACE_GRAPH_I = (UInt16)(AFR201Regs.INTERFACE_GRAPH_P + 1);
    public static readonly UInt16 INTERFACE_GRAPH_D = (UInt16)(AFR201Regs.INTERFACE_GRAPH_I + 1);
    public static readonly UInt16 INTERFACE_GRAPH_DUTY_CYCLE = (UInt16)(AFR201Regs.INTERFACE_GRAPH_D + 1);
    public static readonly UInt16 INTERFACE_GRAPH_SPEED = (UInt16)(AFR201Regs.INTERFACE_GRAPH_DUTY_CYCLE + 1);
    public static readonly UInt16 INTERFACE_GRAPH_PRE_O2 = (UInt16)(AFR201Regs.INTERFACE_GRAPH_SPEED + 1);
    public static readonly UInt16 INTERFACE_GRAPH_STEPPER = (UInt16)(AFR201Regs.INTERFACE_GRAPH_PRE_O2 + 1);
    public static readonly UInt16 INTERFACE_GRAPH_POST_O2 = (UInt16)(AFR201Regs.INTERFACE_GRAPH_STEPPER + 1);

    /// <summary>
    /// This restarts at a literal 75, so 73 and 74 have no name here. From here the chain runs
    /// without a gap to SPEED_INC_MAX at 116.
    /// </summary>
    public static readonly UInt16 INTERFACE_CRANK_TERMINATION = 75;
    public static readonly UInt16 INTERFACE_FUEL_RAMP = (UInt16)(AFR201Regs.INTERFACE_CRANK_TERMINATION + 1);
    public static readonly UInt16 INTERFACE_FUEL_BEGIN_PERCENT = (UInt16)(AFR201Regs.INTERFACE_FUEL_RAMP + 1);
    public static readonly UInt16 INTERFACE_OVERSPEED = (UInt16)(AFR201Regs.INTERFACE_FUEL_BEGIN_PERCENT + 1);
    public static readonly UInt16 INTERFACE_TEETH = (UInt16)(AFR201Regs.INTERFACE_OVERSPEED + 1);
    /// <summary>
    /// Fixed speeds and droops alternate: fixed speed one 80, droop one 81, fixed speed two 82,
    /// droop two 83, fixed speed three 84 and droop three 85. Reordering these lines swaps their
    /// addresses.
    /// </summary>
    public static readonly UInt16 INTERFACE_FIXEDSPEED_ONE = (UInt16)(AFR201Regs.INTERFACE_TEETH + 1);
    public static readonly UInt16 INTERFACE_DROOP_ONE = (UInt16)(AFR201Regs.INTERFACE_FIXEDSPEED_ONE + 1);
    public static readonly UInt16 INTERFACE_FIXEDSPEED_TWO = (UInt16)(AFR201Regs.INTERFACE_DROOP_ONE + 1);
    public static readonly UInt16 INTERFACE_DROOP_TWO = (UInt16)(AFR201Regs.INTERFACE_FIXEDSPEED_TWO + 1);
    public static readonly UInt16 INTERFACE_FIXEDSPEED_THREE = (UInt16)(AFR201Regs.INTERFACE_DROOP_TWO + 1);
    public static readonly UInt16 INTERFACE_DROOP_THREE = (UInt16)(AFR201Regs.INTERFACE_FIXEDSPEED_THREE + 1);
    /// <summary>
    /// The variable speed min and max are at 86 and 87, the pot min and max at 88 and 89, and the
    /// variable speed droop at 90.
    /// </summary>
    public static readonly UInt16 INTERFACE_VAR_SPEED_MIN = (UInt16)(AFR201Regs.INTERFACE_DROOP_THREE + 1);
    public static readonly UInt16 INTERFACE_VAR_SPEED_MAX = (UInt16)(AFR201Regs.INTERFACE_VAR_SPEED_MIN + 1);
    public static readonly UInt16 INTERFACE_POT_MIN = (UInt16)(AFR201Regs.INTERFACE_VAR_SPEED_MAX + 1);
    public static readonly UInt16 INTERFACE_POT_MAX = (UInt16)(AFR201Regs.INTERFACE_POT_MIN + 1);
    public static readonly UInt16 INTERFACE_VAR_SPD_DROOP = (UInt16)(AFR201Regs.INTERFACE_POT_MAX + 1);
    public static readonly UInt16 INTERFACE_P = (UInt16)(AFR201Regs.INTERFACE_VAR_SPD_DROOP + 1);
    public static readonly UInt16 INTERFACE_I = (UInt16)(AFR201Regs.INTERFACE_P + 1);
    public static readonly UInt16 INTERFACE_D = (UInt16)(AFR201Regs.INTERFACE_I + 1);
    public static readonly UInt16 INTERFACE_RAMP_UP = (UInt16)(AFR201Regs.INTERFACE_D + 1);
    public static readonly UInt16 INTERFACE_RAMP_DOWN = (UInt16)(AFR201Regs.INTERFACE_RAMP_UP + 1);
    public static readonly UInt16 INTERFACE_DITHER = (UInt16)(AFR201Regs.INTERFACE_RAMP_DOWN + 1);
    public static readonly UInt16 INTERFACE_TOTAL_GAIN = (UInt16)(AFR201Regs.INTERFACE_DITHER + 1);
    public static readonly UInt16 INTERFACE_THROTTLE_LIMIT = (UInt16)(AFR201Regs.INTERFACE_TOTAL_GAIN + 1);
    public static readonly UInt16 INTERFACE_SPEED_REQUEST = (UInt16)(AFR201Regs.INTERFACE_THROTTLE_LIMIT + 1);
    /// <summary>
    /// PID update time at 100 is in milliseconds. In this block the only entries not in RPM are
    /// this one and the percent entries for the LSS bounds and the current registers.
    /// </summary>
    public static readonly UInt16 INTERFACE_PID_UPDATE_TIME = (UInt16)(AFR201Regs.INTERFACE_SPEED_REQUEST + 1);
    public static readonly UInt16 INTERFACE_PID_ALLOWABLE_CHANGE = (UInt16)(AFR201Regs.INTERFACE_PID_UPDATE_TIME + 1);
    public static readonly UInt16 INTERFACE_SPEED = (UInt16)(AFR201Regs.INTERFACE_PID_ALLOWABLE_CHANGE + 1);
    public static readonly UInt16 INTERFACE_DUTY_CYCLE = (UInt16)(AFR201Regs.INTERFACE_SPEED + 1);
    public static readonly UInt16 INTERFACE_P_SCALE = (UInt16)(AFR201Regs.INTERFACE_DUTY_CYCLE + 1);
    public static readonly UInt16 INTERFACE_I_SCALE = (UInt16)(AFR201Regs.INTERFACE_P_SCALE + 1);
    public static readonly UInt16 INTERFACE_D_SCALE = (UInt16)(AFR201Regs.INTERFACE_I_SCALE + 1);
    public static readonly UInt16 INTERFACE_LSS_FUNC = (UInt16)(AFR201Regs.INTERFACE_D_SCALE + 1);
    /// <summary>
    /// LSS upper at 108 and LSS lower at 109 are percent registers limited to 0..100 in the list.
    /// Nothing here keeps lower under upper.
    /// </summary>
    public static readonly UInt16 INTERFACE_LSS_UPPER = (UInt16)(AFR201Regs.INTERFACE_LSS_FUNC + 1);
    public static readonly UInt16 INTERFACE_LSS_LOWER = (UInt16)(AFR201Regs.INTERFACE_LSS_UPPER + 1);
    public static readonly UInt16 INTERFACE_SPECIAL_FUNCTION_REG = (UInt16)(AFR201Regs.INTERFACE_LSS_LOWER + 1);
    public static readonly UInt16 INTERFACE_FILTER_SAMPLES = (UInt16)(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG + 1);
    public static readonly UInt16 INTERFACE_GOVERNOR_FLAGS = (UInt16)(AFR201Regs.INTERFACE_FILTER_SAMPLES + 1);
    /// <summary>
    /// Current settings at 113 and current read at 114 share the scaling factor
    /// 0.09775171065493646, which is 100/1023 (1023 × factor = 100.0), and format F1. Settings is
    /// read-write with 0..100; read is read-only with 0..9999.
    /// </summary>
    public static readonly UInt16 INTERFACE_CURRENT_SETTINGS = (UInt16)(AFR201Regs.INTERFACE_GOVERNOR_FLAGS + 1);
    public static readonly UInt16 INTERFACE_CURRENT_READ = (UInt16)(AFR201Regs.INTERFACE_CURRENT_SETTINGS + 1);
    /// <summary>
    /// SPEED_INC_MIN at 115 and SPEED_INC_MAX at 116 end this block.
    /// </summary>
    public static readonly UInt16 SPEED_INC_MIN = (UInt16)(AFR201Regs.INTERFACE_CURRENT_READ + 1);
    public static readonly UInt16 SPEED_INC_MAX = (UInt16)(AFR201Regs.SPEED_INC_MIN + 1);

    /// <summary>
    /// This restarts at a literal 149, so no field here names 117..148. The chain from here runs to
    /// INTERFACE_MAX_STEPS at 182.
    /// </summary>
    public static readonly UInt16 INTERFACE_TABLE_ADJUST_FLAGS = 149;
    public static readonly UInt16 INTERFACE_STEPPER_POSITION = (UInt16)(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS + 1);
    public static readonly UInt16 INTERFACE_STEP_TABLE = (UInt16)(AFR201Regs.INTERFACE_STEPPER_POSITION + 1);
    public static readonly UInt16 INTERFACE_AFR_P = (UInt16)(AFR201Regs.INTERFACE_STEP_TABLE + 1);
    public static readonly UInt16 INTERFACE_AFR_I = (UInt16)(AFR201Regs.INTERFACE_AFR_P + 1);
    /// <summary>
    /// The MAP, pre O2, post O2 and O2 request voltage values at 154..157 are read-write in the
    /// list, unlike the read-only sensor registers at 39, 40 and 56.
    /// </summary>
    public static readonly UInt16 INTERFACE_MAP_SENSOR = (UInt16)(AFR201Regs.INTERFACE_AFR_I + 1);
    public static readonly UInt16 INTERFACE_PRE_O2_SENSOR = (UInt16)(AFR201Regs.INTERFACE_MAP_SENSOR + 1);
    public static readonly UInt16 INTERFACE_POST_O2_SENSOR = (UInt16)(AFR201Regs.INTERFACE_PRE_O2_SENSOR + 1);
    public static readonly UInt16 INTERFACE_O2_REQUEST_VOLTAGE = (UInt16)(AFR201Regs.INTERFACE_POST_O2_SENSOR + 1);
    public static readonly UInt16 INTERFACE_OIL_PRESSURE = (UInt16)(AFR201Regs.INTERFACE_O2_REQUEST_VOLTAGE + 1);
    public static readonly UInt16 INTERFACE_COOLANT_TEMP = (UInt16)(AFR201Regs.INTERFACE_OIL_PRESSURE + 1);
    public static readonly UInt16 INTERFACE_STEPPER_OFFSET = (UInt16)(AFR201Regs.INTERFACE_COOLANT_TEMP + 1);
    public static readonly UInt16 INTERFACE_CRANK_STEPS = (UInt16)(AFR201Regs.INTERFACE_STEPPER_OFFSET + 1);
    /// <summary>
    /// Speed cut off at 162 allows the full 0..65535 in the list. Load cut off at 163 uses
    /// Common.ConverionVal scaling, with a floor of 15 and a ceiling of Common.KPAMAX, the same as
    /// the post O2 MAP cut off at 169.
    /// </summary>
    public static readonly UInt16 INTERFACE_SPEED_CUT_OFF = (UInt16)(AFR201Regs.INTERFACE_CRANK_STEPS + 1);
    
    public static readonly UInt16 INTERFACE_LOAD_CUTT_OFF = (UInt16)(AFR201Regs.INTERFACE_SPEED_CUT_OFF + 1);
    public static readonly UInt16 INTERFACE_AUTO_ADJUST_TIME = (UInt16)(AFR201Regs.INTERFACE_LOAD_CUTT_OFF + 1);
    public static readonly UInt16 INTERFACE_ALLOWABLE_PID_STEPS = (UInt16)(AFR201Regs.INTERFACE_AUTO_ADJUST_TIME + 1);
    /// <summary>
    /// Auto adjust time at 164 and stepper update rate at 166 are millisecond values up to 65535.
    /// Allowable PID steps at 165 is a percent from 0 to 100.
    /// </summary>
    public static readonly UInt16 INTERFACE_STEPPER_UPDATE_RATE = (UInt16)(AFR201Regs.INTERFACE_ALLOWABLE_PID_STEPS + 1);
    /// <summary>
    /// The O2 upper limit at 167 and lower limit at 168 share the 0.9765625 scaling and 0..1000
    /// limits, in millivolts. No code in this class compares the two.
    /// </summary>
    public static readonly UInt16 INTERFACE_O2_UPPER_LIMIT = (UInt16)(AFR201Regs.INTERFACE_STEPPER_UPDATE_RATE + 1);
    public static readonly UInt16 INTERFACE_O2_LOWER_LIMIT = (UInt16)(AFR201Regs.INTERFACE_O2_UPPER_LIMIT + 1);
    public static readonly UInt16 INTERFACE_POST_O2_MAP_CUT_OFF = (UInt16)(AFR201Regs.INTERFACE_O2_LOWER_LIMIT + 1);
    /// <summary>
    /// Thermo time out at 170 and overheated time out at 175 use a 0.25 scaling factor in seconds,
    /// with limits 1..300 and 1..120. The thermo upper and lower limits at 171 and 172 allow
    /// 0..1023, and thermo percentage at 173 allows 0..25.
    /// </summary>
    public static readonly UInt16 INTERFACE_THERMO_TIME_OUT = (UInt16)(AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF + 1);
    public static readonly UInt16 INTERFACE_THERMO_UPPER_LIMIT = (UInt16)(AFR201Regs.INTERFACE_THERMO_TIME_OUT + 1);
    public static readonly UInt16 INTERFACE_THERMO_LOWER_LIMIT = (UInt16)(AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT + 1);
    public static readonly UInt16 INTERFACE_THERMO_PERCENTAGE = (UInt16)(AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT + 1);
    /// <summary>
    /// Thermo sensor value at 174 is the only read-only register in the thermo group, with limits
    /// 0..65535.
    /// </summary>
    public static readonly UInt16 INTERFACE_THERMO_SENSOR_VALUE = (UInt16)(AFR201Regs.INTERFACE_THERMO_PERCENTAGE + 1);
    public static readonly UInt16 INTERFACE_OVERHEATED_TIME_OUT = (UInt16)(AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE + 1);
    public static readonly UInt16 INTERFACE_CROSS_OVER_TIME_OUT = (UInt16)(AFR201Regs.INTERFACE_OVERHEATED_TIME_OUT + 1);
    /// <summary>
    /// Cross over time out is at 176, cross over per at 177 and total crossovers at 178. All three
    /// are read-write with 0..65535.
    /// </summary>
    public static readonly UInt16 INTERFACE_CROSS_OVER_PER = (UInt16)(AFR201Regs.INTERFACE_CROSS_OVER_TIME_OUT + 1);
    public static readonly UInt16 INTERFACE_TOTAL_CROSSOVERS = (UInt16)(AFR201Regs.INTERFACE_CROSS_OVER_PER + 1);
    /// <summary>
    /// Oil pressure cut off at 179 uses the pP1 unit with 0..65535. Sensors is at 180, coolant cut
    /// off at 181 (0..110 in tC units) and max steps at 182.
    /// </summary>
    public static readonly UInt16 INTERFACE_OIL_PRESSURE_CUT_OFF = (UInt16)(AFR201Regs.INTERFACE_TOTAL_CROSSOVERS + 1);
    public static readonly UInt16 INTERFACE_SENSORS = (UInt16)(AFR201Regs.INTERFACE_OIL_PRESSURE_CUT_OFF + 1);
    public static readonly UInt16 INTERFACE_COOLANT_CUT_OFF = (UInt16)(AFR201Regs.INTERFACE_SENSORS + 1);
    public static readonly UInt16 INTERFACE_MAX_STEPS = (UInt16)(AFR201Regs.INTERFACE_COOLANT_CUT_OFF + 1);

    /// <summary>
    /// This restarts at a literal 190, so 183..189 have no name here. Load index is 190, speed
    /// index 191, LU load index 192, LU speed index 193 and current table 194.
    /// </summary>
    public static readonly UInt16 INTERFACE_LOAD_INDEX = 190;
    public static readonly UInt16 INTERFACE_SPEED_INDEX = (UInt16)(AFR201Regs.INTERFACE_LOAD_INDEX + 1);
    public static readonly UInt16 INTERFACE_LU_LOAD_INDEX = (UInt16)(AFR201Regs.INTERFACE_SPEED_INDEX + 1);
    public static readonly UInt16 INTERFACE_LU_SPEED_INDEX = (UInt16)(AFR201Regs.INTERFACE_LU_LOAD_INDEX + 1);
    public static readonly UInt16 INTERFACE_CURRENT_TABLE = (UInt16)(AFR201Regs.INTERFACE_LU_SPEED_INDEX + 1);

    /// <summary>
    /// This is a const, not a static readonly field, with the literal value 32. XA_Speed_1 also
    /// resolves to 32, so the two name one address. Only this one can be used where C# needs a
    /// compile-time constant, such as a case label.
    /// </summary>
    public const UInt16 DUTY_CYCLE_LOCA = 32;

    /// <summary>
    /// These ten addresses start at a literal 201. Some of their values, 201, 202 and 204..207, are
    /// the same numbers as the const timer codes further down. Those codes supply ePingVal member
    /// values and are not register fields.
    /// </summary>
    public static readonly UInt16 MB_PW_ENTRY_1 = 201;
    public static readonly UInt16 MB_PW_ENTRY_2 = (UInt16)(AFR201Regs.MB_PW_ENTRY_1 + 1);
    /// <summary>
    /// This adds 2, not 1, so entry 3 is 204 and address 203 gets no entry. Entries 4..6 continue
    /// at 205, 206 and 207.
    /// </summary>
    public static readonly UInt16 MB_PW_ENTRY_3 = (UInt16)(AFR201Regs.MB_PW_ENTRY_2 + 2);
    public static readonly UInt16 MB_PW_ENTRY_4 = (UInt16)(AFR201Regs.MB_PW_ENTRY_3 + 1);
    public static readonly UInt16 MB_PW_ENTRY_5 = (UInt16)(AFR201Regs.MB_PW_ENTRY_4 + 1);
    public static readonly UInt16 MB_PW_ENTRY_6 = (UInt16)(AFR201Regs.MB_PW_ENTRY_5 + 1);
    /// <summary>
    /// This is a literal 208, not chained, so entries 7..10 stay at 208..211 even if entries 1..6
    /// move. Entry 6 is currently 207, so the run is contiguous from 204 to 211.
    /// </summary>
    public static readonly UInt16 MB_PW_ENTRY_7 = 208;
    public static readonly UInt16 MB_PW_ENTRY_8 = (UInt16)(AFR201Regs.MB_PW_ENTRY_7 + 1);
    public static readonly UInt16 MB_PW_ENTRY_9 = (UInt16)(AFR201Regs.MB_PW_ENTRY_8 + 1);
    public static readonly UInt16 MB_PW_ENTRY_10 = (UInt16)(AFR201Regs.MB_PW_ENTRY_9 + 1);

    /// <summary>
    /// System info restarts at a literal 223: software version 223, device id 224, month second
    /// half 225, month first half 226, day 227, year second half 228 and year first half 229. Each
    /// second-half register sits one address below its first-half register.
    /// </summary>
    public static readonly UInt16 INTERFACE_SYS_INFO_SOFTWARE_VERSION = 223;
    public static readonly UInt16 INTERFACE_SYS_INFO_DEVICE_ID = (UInt16)(AFR201Regs.INTERFACE_SYS_INFO_SOFTWARE_VERSION+1);
    public static readonly UInt16 INTERFACE_SYS_INFO_MONTH_SECOND_HALF = (UInt16)(AFR201Regs.INTERFACE_SYS_INFO_DEVICE_ID + 1);
    public static readonly UInt16 INTERFACE_SYS_INFO_MONTH_FIRST_HALF = (UInt16)(AFR201Regs.INTERFACE_SYS_INFO_MONTH_SECOND_HALF + 1);
    public static readonly UInt16 INTERFACE_SYS_INFO_DAY = (UInt16)(AFR201Regs.INTERFACE_SYS_INFO_MONTH_FIRST_HALF + 1);
    public static readonly UInt16 INTERFACE_YEAR_SECOND_HALF = (UInt16)(AFR201Regs.INTERFACE_SYS_INFO_DAY + 1);
    public static readonly UInt16 INTERFACE_YEAR_FIRST_HALF = (UInt16)(AFR201Regs.INTERFACE_YEAR_SECOND_HALF + 1);

    #endregion

    #region // TIMERS // SMARTCAL COMMUNICATION
    /// <summary>
    /// The timer codes are const because ePingVal uses them as member values, and enum members need
    /// compile-time constants. They run 200..207 in the order listed.
    /// </summary>
    public const UInt16 READ_ENGINE_TIME = 200;
    public const UInt16 READ_02_TIME = 201;
    public const UInt16 READ_MAP_TIME = 202;
    public const UInt16 READ_COOLANT_TIME = 203;
    public const UInt16 READ_SECOND_O2_TIME = 204;
    public const UInt16 CURRENT_RUN_TIME = 205;
    public const UInt16 CONTROL_ON_TIME = 206;
    public const UInt16 NON_RESETABLE_RUN_TIME = 207;
    #endregion

    #region // PING COMMANDS AND VALUES
    /// <summary>
    /// This 6000 has the same value as ePingVal.CONFIG_DUMP_SET_UP_BUTTON, but that member is
    /// written as its own literal, so changing one does not change the other.
    /// </summary>
    public const UInt16 PingSwitchToRawComm = 6000;

    /// <summary>
    /// The underlying type ushort keeps every member within 0..65535; the highest here, 0x5562, is
    /// 21858. The codes come in numeric groups: 1..30 for save and table display, 100s and 200s for
    /// timers, 300s for PID, 400s for fuel transition, 1000s for the fault log, 2000s for toggles,
    /// 5000s for defaults, then 6000 and 0x5555 upward.
    /// </summary>
    public enum ePingVal : ushort
    {
        /// <summary>
        /// SAVE is 1. No member uses 2..4; the display codes continue at 5.
        /// </summary>
        SAVE = 0x0001,
        STEPPER_TABLE_DISPLAY = 0x0005,
        TARGET_O2_TABLE_DISPLAY = 0x0006,
        AFR_P_TABLE_DISPLAY = 0x0007,
        AFR_I_TABLE_DISPLAY = 0x0008,
        DISPLAY_LOAD_INDEX = 0x0009,
        DISPLAY_SPEED_INDEX = 0x000A,
        SECOND_O2 = 0x000B,

        /// <summary>
        /// GOV_P, GOV_I and GOV_D take 12..14, directly after SECOND_O2 at 11.
        /// </summary>
        GOV_P = 0x000C,
        GOV_I = 0x000D,
        GOV_D = 0x000E,
        TRIM_TABLE = 0x000F, //15
        HP_TABLE = 0x0010, //16
        /// <summary>
        /// LEAVE_TABLE is written in decimal as 30, unlike the hex members above it. Codes 17..29
        /// have no member.
        /// </summary>
        LEAVE_TABLE = 30,

        // TIMERS
        RESET_ENGINE_TIME = 100,
        RESET_O2_TIMER = 101,
        RESET_MAP_TIMER = 102,
        RESET_COOLANT_TIMER = 103,
        RESET_SECOND_O2_TIMER = 104,
        /// <summary>
        /// RESET_ALL_TIMERS at 105 comes after the five single resets at 100..104.
        /// </summary>
        RESET_ALL_TIMERS = 105,

        /// <summary>
        /// These members take their values from the const timer codes, so they always equal
        /// READ_ENGINE_TIME and the rest (200..207). Editing one of those consts changes the
        /// matching enum value with it.
        /// </summary>
        READ_ENGINE_TIME=AFR201Regs.READ_ENGINE_TIME,
        READ_02_TIME=AFR201Regs.READ_02_TIME,
        READ_MAP_TIME=AFR201Regs.READ_MAP_TIME,
        READ_COOLANT_TIME=AFR201Regs.READ_COOLANT_TIME,
        READ_SECOND_O2_TIME=AFR201Regs.READ_SECOND_O2_TIME,
        CURRENT_RUN_TIME=AFR201Regs.CURRENT_RUN_TIME,
        CONTROL_ON_TIME=AFR201Regs.CONTROL_ON_TIME,
        NON_RESETABLE_RUN_TIME = AFR201Regs.NON_RESETABLE_RUN_TIME,

        // PID COMMANDS
        ENABLE_PID_TABLES = 300,
        /// <summary>
        /// In this block each enable takes the even code and its disable the next odd code:
        /// 300/301, 302/303 and 304/305.
        /// </summary>
        DISABLE_PID_TABLES = 301,
        ENABLE_ADV_GOV_TAB = 302,
        DISABLE_ADV_GOV_TAB = 303,
        ENABLE_DC_LOAD = 304,
        DISABLE_DC_LOAD = 305,

        /// <summary>
        /// Fuel transition enable and disable are 400 and 401; enabling and disabling its tab are
        /// 402 and 403.
        /// </summary>
        INTERFACE_FUEL_TRANSITION_ENABLE = 400,
        INTERFACE_FUEL_TRANSITION_DISABLE = 401,
        INTERFACE_ENABLE_FUEL_TRANSITION_TAB = 402,
        INTERFACE_DISABLE_FUEL_TRANSITION_TAB = 403,

        FAULT_LOG_DISPLAY = 1000,
        FAULT_LOG_FINSIHED = 1001,

        /// <summary>
        /// Here disable takes the even code 2000 and enable the odd 2001, the reverse of the pairs
        /// from 2002 onward and of the 300s block.
        /// </summary>
        DISABLE_TABLE_ADJUST = 2000,
        ENABLE_TABLE_ADJUST = 2001,

        ENABLE_ADVANCE_STEPPER_CONTROL = 2002,
        DISABLE_ADVANCE_STEPPER_CONTROL = 2003,

        ENABLE_ADV_CONT_SETUP = 2004,
        DISABLE_ADV_CONT_SETUP = 2005,

        ENABLE_TABLE_INTERPOLATION = 2006,
        DISABLE_TABLE_INTERPOLATION = 2007,

        /// <summary>
        /// Post O2 attached is 2008 and detached 2009. The next two codes, 2010 and 2011, are
        /// single actions with no paired opposite.
        /// </summary>
        INTERFACE_POST_O2_ATTACHED = 2008,
        INTERFACE_POST_O2_DETTACHED = 2009,

        CLEAR_TRIM_TABLE = 2010,
        O2_WARMUP_BYPASS = 2011,

        /// <summary>
        /// The PID reset enable and disable pair takes 2012 and 2013, the last codes of the 2000
        /// group.
        /// </summary>
        PING_PID_RESET_ENABLE = 2012,
        PING_PID_RESET_DISABLE = 2013,

        // DEFAULTS SETTINGS
        RESTORE_SYSTEM_DEFAULTS = 5000,
        /// <summary>
        /// Restore defaults is 5000 and reset fault log 5001.
        /// </summary>
        RESET_FAULT_LOG = 5001,

        // PROGRAM BOARD 
        CONFIG_DUMP_SET_UP_BUTTON = 6000,

        /// <summary>
        /// SYSTEM_SHUT_DOWN_BUTTON is 0x5555, decimal 21845. The next four members count up by one
        /// to 0x5559, which is 21849.
        /// </summary>
        SYSTEM_SHUT_DOWN_BUTTON = 0x5555,
        NOTIFER2 = 0x5556,
        STOP_IT_ALL = 0x5557,
        STOP = 0x5558,
        StopEngine = 0x5559,
        /// <summary>
        /// Because these are hex literals, 0x5560 is 21856, six above 0x5559, so 0x555A..0x555F
        /// (21850..21855) have no member. INPUT_TEST at 0x5562 is 21858.
        /// </summary>
        REREAD_GROUP_RW_REGISTERS = 0x5560,
        READ_WRITE_ENABLE = 0x5561,
        INPUT_TEST = 0x5562
    }
    #endregion

    #region // Add registers to List
    /// <summary>
    /// Builds this instance's Register list and then calls CreateDictionaryofRegisters. The
    /// addresses it reads come from static fields that the runtime has already initialized before
    /// any instance constructor runs.
    /// </summary>
    public AFR201Regs()
    {
        // Each CParam gets a lambda that returns its address instead of the number, then the
        // access mode, units, a Scaling, lower and upper display limits, a format string and a
        // description. The entries run in ascending address order, from 0 through 229, block by
        // block. The limits are literals and do not read the XA_ MIN/MAX consts.
        // CURRENT_TABLE_LOCATION, LOOKUP_LOAD_INDEX_LOCATION and DUTY_CYCLE_LOCA have no entries
        // of their own; their addresses 33, 34 and 32 are covered by XA_Stepper_Value,
        // XA_Load_Index and XA_Speed_1.
        Register = new List<CParam>()
            {
                #region // PROGRAM BOARD Control Set Up DISPLAY

                       new CParam(()=> AFR201Regs.INTERFACE_DEVICE_ID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1),   0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_SoftwareVersionID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_BuildDateID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_SerialNumberID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_PasswordID,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_TeethID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 50,250, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_FixedSpeed1ID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_FixedSpeed2ID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_FixedSpeed3ID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_OverspeedID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_StabilityID,  CParam.ParamAccess.Tunable, CParam.Units.none, new CParam.Scaling(0,1), 0,1000, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_DroopVarSpeedID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,25, "F1", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_CrankTerminationID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_StartingFuelRampID,  CParam.ParamAccess.ReadWrite, CParam.Units.PercPerSec, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_SpeedRampUpID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPMperS, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_RPMminID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_RPMmaxID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_ADCminID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_ADCmaxID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.PING,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_Droop1ID,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,0.1), 0,25, "F1", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_Droop2ID,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,0.1), 0,25, "F1", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_Droop3ID,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,0.1), 0,25, "F1", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_GainID,  CParam.ParamAccess.Tunable, CParam.Units.none, new CParam.Scaling(0,1), 0,1000, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_DerivativeID,  CParam.ParamAccess.Tunable, CParam.Units.none, new CParam.Scaling(0,1), 0,1000, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_FuelLimitID,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,99, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_StartingFuelStartPointID,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_SpeedRampDownID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPMperS, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_Gain_ENABLE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_SpeedRequestID,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_TotalGainID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_VelocityID,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_Speed_1,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_Stepper_Value,  CParam.ParamAccess.Tunable, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_Load_Index,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.XA_Speed_Index,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.XA_Dither,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.CURRENT_LOAD_INDEX_LOC,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.CURRENT_SPEED_INDEX_LOC,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.O2_SENSOR_LOCATION,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.MAP_SENSOR_LOCATION,  CParam.ParamAccess.ReadOnly, CParam.Units.Volt, new CParam.Scaling(0,0.004887585532746823), 0,9999, "F3", "Engine speed"),
					   new CParam(()=> AFR201Regs.AFR_Total_Steps,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.AFR_PID_P,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.AFR_PID_I,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.TEST_LOCATION,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.AFR_Step_Offset,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed",CParam.DataType.Signed),
					   new CParam(()=> AFR201Regs.Short_Term_Offset,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.Target_O2_Voltage,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,0.9765625), 0,1000, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.Cranking_Steps,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.COUNTS_INDEX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.UPPER_TIMER_VALUE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.LOWER_TIMER_VALUE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.EVENTS_INDEX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.EVENTS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.EVENT_ID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.CONFIGURATION,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.POST_O2_SENSOR,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, Common.ConverionVal, 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.HORSE_POWER_LOCATION,  CParam.ParamAccess.ReadOnly, CParam.Units.hp, new CParam.Scaling(0,1), 0,9999, "F1", "Engine speed"),
					   new CParam(()=> AFR201Regs.OIL_PRESSURE_LOCATION,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_P,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_I,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_D,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_DUTY_CYCLE,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_SPEED,  CParam.ParamAccess.ReadOnly, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_PRE_O2,  CParam.ParamAccess.ReadOnly, CParam.Units.mVolt, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_STEPPER,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GRAPH_POST_O2,  CParam.ParamAccess.ReadOnly, CParam.Units.mVolt, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_CRANK_TERMINATION,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_FUEL_RAMP,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_FUEL_BEGIN_PERCENT,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_OVERSPEED,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_TEETH,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_FIXEDSPEED_ONE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_DROOP_ONE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_FIXEDSPEED_TWO,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_DROOP_TWO,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_FIXEDSPEED_THREE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_DROOP_THREE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_VAR_SPEED_MIN,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_VAR_SPEED_MAX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_POT_MIN,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_POT_MAX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_VAR_SPD_DROOP,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_P,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_I,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_D,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_RAMP_UP,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_RAMP_DOWN,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_DITHER,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_TOTAL_GAIN,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_THROTTLE_LIMIT,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_SPEED_REQUEST,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_PID_UPDATE_TIME,  CParam.ParamAccess.ReadWrite, CParam.Units.msec, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_PID_ALLOWABLE_CHANGE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SPEED,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_DUTY_CYCLE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_P_SCALE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_I_SCALE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_D_SCALE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_LSS_FUNC,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_LSS_UPPER,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_LSS_LOWER,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_FILTER_SAMPLES,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_GOVERNOR_FLAGS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_CURRENT_SETTINGS,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,0.09775171065493646), 0,100, "F1", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_CURRENT_READ,  CParam.ParamAccess.ReadOnly, CParam.Units.Per, new CParam.Scaling(0,0.09775171065493646), 0,9999, "F1", "Engine speed"),

					   new CParam(()=> AFR201Regs.SPEED_INC_MIN,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.SPEED_INC_MAX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_STEPPER_POSITION,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_STEP_TABLE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_AFR_P,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_AFR_I,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_MAP_SENSOR,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_PRE_O2_SENSOR,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_POST_O2_SENSOR,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_O2_REQUEST_VOLTAGE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_OIL_PRESSURE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_COOLANT_TEMP,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_STEPPER_OFFSET,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_CRANK_STEPS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SPEED_CUT_OFF,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_LOAD_CUTT_OFF,  CParam.ParamAccess.ReadWrite, CParam.Units.pPkPa, Common.ConverionVal, 15,Common.KPAMAX, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_AUTO_ADJUST_TIME,  CParam.ParamAccess.ReadWrite, CParam.Units.msec, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_ALLOWABLE_PID_STEPS,  CParam.ParamAccess.ReadWrite, CParam.Units.Per, new CParam.Scaling(0,1), 0,100, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_STEPPER_UPDATE_RATE,  CParam.ParamAccess.ReadWrite, CParam.Units.msec, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_O2_UPPER_LIMIT,  CParam.ParamAccess.ReadWrite, CParam.Units.mVolt, new CParam.Scaling(0,0.9765625), 0,1000, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_O2_LOWER_LIMIT,  CParam.ParamAccess.ReadWrite, CParam.Units.mVolt, new CParam.Scaling(0,0.9765625), 0,1000, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF,  CParam.ParamAccess.ReadWrite, CParam.Units.pPkPa, Common.ConverionVal, 15,Common.KPAMAX, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_THERMO_TIME_OUT,  CParam.ParamAccess.ReadWrite, CParam.Units.sec, new CParam.Scaling(0,0.25), 1,300, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT,  CParam.ParamAccess.ReadWrite, CParam.Units.tC, new CParam.Scaling(0,1), 0,1023, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT,  CParam.ParamAccess.ReadWrite, CParam.Units.tC, new CParam.Scaling(0,1), 0,1023, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_THERMO_PERCENTAGE,  CParam.ParamAccess.ReadWrite, CParam.Units.sec, new CParam.Scaling(0,1), 0,25, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE,  CParam.ParamAccess.ReadOnly, CParam.Units.tC, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_OVERHEATED_TIME_OUT,  CParam.ParamAccess.ReadWrite, CParam.Units.sec, new CParam.Scaling(0,0.25), 1,120, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_CROSS_OVER_TIME_OUT,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_CROSS_OVER_PER,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_TOTAL_CROSSOVERS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_OIL_PRESSURE_CUT_OFF,  CParam.ParamAccess.ReadWrite, CParam.Units.pP1, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SENSORS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,65535, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_COOLANT_CUT_OFF,  CParam.ParamAccess.ReadWrite, CParam.Units.tC, new CParam.Scaling(0,1), 0,110, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_MAX_STEPS,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_LOAD_INDEX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SPEED_INDEX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_LU_LOAD_INDEX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_LU_SPEED_INDEX,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_CURRENT_TABLE,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_1,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_2,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_3,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_4,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_5,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_6,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_7,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_8,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_9,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.MB_PW_ENTRY_10,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SYS_INFO_SOFTWARE_VERSION,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_SYS_INFO_DEVICE_ID,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SYS_INFO_MONTH_SECOND_HALF,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SYS_INFO_MONTH_FIRST_HALF,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_SYS_INFO_DAY,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),

					   new CParam(()=> AFR201Regs.INTERFACE_YEAR_SECOND_HALF,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
					   new CParam(()=> AFR201Regs.INTERFACE_YEAR_FIRST_HALF,  CParam.ParamAccess.ReadWrite, CParam.Units.RPM, new CParam.Scaling(0,1), 0,9999, "F0", "Engine speed"),
                #endregion
            };

        // It takes no arguments and is called only after Register holds the full list. New entries
        // belong inside the initializer above so that they exist before this call.
        CreateDictionaryofRegisters();
    }
    #endregion
}
