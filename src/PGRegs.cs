/*
 * Describes a register map of 27 device parameters, each a CParam holding its register number,
 * access mode, display unit, scaling, limits, display format, tooltip text and data width. The
 * constructor builds the list in register order, hands it to the base class through Register and
 * then calls CreateDictionaryofRegisters. Each register number comes from a static readonly field
 * passed as a lambda. CParam runs that lambda to read the number and takes the field's name as its
 * Description, so renaming a field changes that description.
 */
using System;

/// <summary>
/// The class declares no members beyond its constructor and the register-number constants. Register
/// and CreateDictionaryofRegisters come from Param.BaseRegs.
/// </summary>
public class DPGRegs : Param.BaseRegs
{

    /// <summary>
    /// Static field initializers have already run before this instance constructor, so every lambda
    /// reads the assigned register number.
    /// </summary>
    public DPGRegs()
    {

        // Entries are added in ascending register order, so each entry's list index equals its
        // register number.
        System.Collections.Generic.List<Param.CParam> registers = new System.Collections.Generic.List<Param.CParam>();
        // The first three entries are the only read-only ones. In each call the string argument
        // becomes the tooltip text and the last argument the data width. Gain 1 with offset 0
        // shows the raw count unchanged.
        registers.Add(new Param.CParam(() => SPEED_HZ_REGISTER, Param.CParam.ParamAccess.ReadOnly, Param.CParam.Units.RPM, new Param.CParam.Scaling(0, 1), 0, 9999, "F0", "Speed", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => DUTY_CYCLE_REGISTER, Param.CParam.ParamAccess.ReadOnly, Param.CParam.Units.Per, new Param.CParam.Scaling(0, 1), 0, 9999, "F0", "Duty Cycle", Param.CParam.DataType.UShort));
        // Gain 0.01 makes a raw 1234 show as 12.34, which matches the two decimals of F2.
        registers.Add(new Param.CParam(() => CURRENT_REGISTER, Param.CParam.ParamAccess.ReadOnly, Param.CParam.Units.Amps, new Param.CParam.Scaling(0, .01), 0, 9999, "F2", "Current", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => SPEED_RAMP_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.RPMperS, new Param.CParam.Scaling(0, 1), 0, 2500, "F0", "Ramp", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => VARIABLE_SPEED_PERCENT_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 9999, "F0", "Variable Speed Percent", Param.CParam.DataType.UShort));
        // Single-byte entries pass DataType.UChar. Only DataType.Signed changes how CParam
        // converts values, so the width does not affect scaling.
        registers.Add(new Param.CParam(() => LOCKED_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 1, "F0", "Lock", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => STARTING_FUEL_START_POINT_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.Per, new Param.CParam.Scaling(0, 1), 0, 100, "F0", "Throttle Begin Point", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => STARTING_FUEL_RAMP_TIME_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.PercPerSec, new Param.CParam.Scaling(0, 1), 0, 9999, "F0", "Throttle Ramp Time", Param.CParam.DataType.UShort));
        // This entry and the FIXED_SPEED_1_REGISTER entry use the eight-argument overload, which
        // leaves the data type at CParam.DefaultDataType. Gain 0.1 makes a raw 125 show as 12.5
        // under F1.
        registers.Add(new Param.CParam(() => DROOP_1_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.RPM, new Param.CParam.Scaling(0, 0.1), 0, 250, "F1", "Droop"));
        registers.Add(new Param.CParam(() => OVERSPEED_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.RPM, new Param.CParam.Scaling(0, 1), 500, 9999, "F0", "Overspeed", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => FUEL_LIMIT_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 1000, "F0", "Fuel Limit", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => CRANK_TERMINATION_RMP_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.RPM, new Param.CParam.Scaling(0, 1), 0, 500, "F0", "Crank termination", Param.CParam.DataType.UShort));
        // The tooltip text Speed repeats the one on register 0. The two entries still differ in
        // Description, which comes from the field name.
        registers.Add(new Param.CParam(() => FIXED_SPEED_1_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.RPM, new Param.CParam.Scaling(0, 1), 0, 9999, "F0", "Speed"));
        registers.Add(new Param.CParam(() => IDLE_RPM_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.PercPerSec, new Param.CParam.Scaling(0, 1), 0, 100, "F0", "Idle speed", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => FLYWHEEL_TEETH_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 50, 255, "F0", "Teeth", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => GAIN_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 100, "F0", "Gain", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => STABILITY_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 100, "F0", "Stability", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => DEADTIME_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 100, "F0", "Derivative", Param.CParam.DataType.UShort));
        // The limits are stored by CParam as minValue and maxValue, and CParam's own conversions
        // do not check values against them.
        registers.Add(new Param.CParam(() => PID_LOOP_TIME_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 4, 250, "F0", "PID Loop Time", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => FILTER_SAMPLES_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.RPM, new Param.CParam.Scaling(0, 1), 0, 64, "F0", "Filter Samples", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => K_DITHER_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 10, "F0", "K_Dither", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => SPECIAL_FUNCTION_FLAGS_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 0, 65535, "F1", "Flags", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => SPEED_P_ADJUST_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 1, 21, "F0", "P", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => SPEED_I_ADJUST_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 1, 21, "F0", "I", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => SPEED_D_ADJUST_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.none, new Param.CParam.Scaling(0, 1), 1, 21, "F0", "D", Param.CParam.DataType.UChar));
        registers.Add(new Param.CParam(() => DROOP_RANGE_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.Per, new Param.CParam.Scaling(0, 1), 1, 100, "F0", "Droop Range", Param.CParam.DataType.UShort));
        registers.Add(new Param.CParam(() => DROOP_SPEED_REGISTER, Param.CParam.ParamAccess.ReadWrite, Param.CParam.Units.Per, new Param.CParam.Scaling(0, 1), 1, 100, "F0", "Droop Speed", Param.CParam.DataType.UShort));
        // Register is assigned before CreateDictionaryofRegisters is called, so that call runs
        // after the full list is in place.
        Register = registers;
        CreateDictionaryofRegisters();

    }

    /// <summary>
    /// Register numbers run from 0 to 26 with no gaps, one for each entry the constructor adds, in
    /// the same order.
    /// </summary>
    public static readonly ushort SPEED_HZ_REGISTER = 0;

    public static readonly ushort DUTY_CYCLE_REGISTER = 1;

    public static readonly ushort CURRENT_REGISTER = 2;

    public static readonly ushort SPEED_RAMP_REGISTER = 3;

    public static readonly ushort VARIABLE_SPEED_PERCENT_REGISTER = 4;

    public static readonly ushort LOCKED_REGISTER = 5;

    public static readonly ushort STARTING_FUEL_START_POINT_REGISTER = 6;

    public static readonly ushort STARTING_FUEL_RAMP_TIME_REGISTER = 7;

    public static readonly ushort DROOP_1_REGISTER = 8;

    public static readonly ushort OVERSPEED_REGISTER = 9;

    public static readonly ushort FUEL_LIMIT_REGISTER = 10;

    public static readonly ushort CRANK_TERMINATION_RMP_REGISTER = 11;

    public static readonly ushort FIXED_SPEED_1_REGISTER = 12;

    public static readonly ushort IDLE_RPM_REGISTER = 13;

    public static readonly ushort FLYWHEEL_TEETH_REGISTER = 14;

    public static readonly ushort GAIN_REGISTER = 15;

    public static readonly ushort STABILITY_REGISTER = 16;

    public static readonly ushort DEADTIME_REGISTER = 17;

    public static readonly ushort PID_LOOP_TIME_REGISTER = 18;

    public static readonly ushort FILTER_SAMPLES_REGISTER = 19;

    public static readonly ushort K_DITHER_REGISTER = 20;

    public static readonly ushort SPECIAL_FUNCTION_FLAGS_REGISTER = 21;

    public static readonly ushort SPEED_P_ADJUST_REGISTER = 22;

    public static readonly ushort SPEED_I_ADJUST_REGISTER = 23;

    public static readonly ushort SPEED_D_ADJUST_REGISTER = 24;

    public static readonly ushort DROOP_RANGE_REGISTER = 25;

    public static readonly ushort DROOP_SPEED_REGISTER = 26;
}
