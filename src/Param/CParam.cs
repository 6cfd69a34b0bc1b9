/*
 * Models one device parameter as a register number, a stored raw unsigned value and a linear
 * scaling that turns the raw value into a displayed number and back. Reads go through
 * ConvertToScaled and then, for text, displayformat. Writes parse text in sValueScaled, pass it to
 * dValueScaled and store it through ConvertToRaw. The register number and Description come from a
 * lambda naming a ushort member. The constructor overloads chain, each adding tooltip text or a
 * data type on top of the previous one.
 */
using System.Linq.Expressions;
using System;


namespace Param
{
    public class CParam
    {
        public ushort Register;

        public string Description;

        public string ToolTipText;

        public struct Scaling
        {
            public double offset;
            public double gain;

            public Scaling(double offset, double gain)
            {
                this.offset = offset;
                this.gain = gain;
            }
        }

        public Scaling scaling;
        /// <summary>
        /// These static defaults feed the one-argument constructor. Because they are mutable
        /// statics, changing one affects every CParam built afterwards.
        /// </summary>
        public static double DefaultMax = 255;
        public static double DefaultMin = 0;
        public static string DefaultFormat = "N0";

        public static Scaling DefaultScaling = new Scaling(0, 1);

        public static double DefaultOffset = 0;

        public double minValue;
        public double maxValue;
        public ParamAccess dataAccess;

        /// <summary>
        /// This is the only stored value; every scaled or text form is computed from it on each
        /// read.
        /// </summary>
        uint uvalueRaw;


        public string displayformat;
        private Units unitTypeDefault = DefaultUnits;
        public Units unitTypeDisplay;

        public static Units DefaultUnits = Units.tC;

        private DataType dataType = DefaultDataType;


        public static CParam.DataType DefaultDataType = DataType.UnSigned;


        public CParam(Expression<Func<ushort>> t_Register)
            : this(t_Register, ParamAccess.ReadOnly, DefaultUnits, DefaultScaling, DefaultMin, DefaultMax, DefaultFormat)
        { }

        /// <summary>
        /// The lambda is compiled and invoked once to read the number. Its body is cast to
        /// MemberExpression to get the member name, so anything other than a plain field or
        /// property access throws InvalidCastException.
        /// </summary>
        public CParam(Expression<Func<ushort>> t_Register, ParamAccess t_DataAccess, Units t_unitTypeDefault, Scaling t_scaling, double t_minValue, double t_maxValue, string t_displayformat)
        {
            Register = t_Register.Compile()();
            Description = ((MemberExpression)t_Register.Body).Member.Name;

            unitTypeDefault = t_unitTypeDefault;
            scaling = t_scaling;
            displayformat = t_displayformat;
            minValue = t_minValue;
            maxValue = t_maxValue;
            dataAccess = t_DataAccess;
            unitTypeDisplay = unitTypeDefault;
            ToolTipText = "";
            // This resets the data type, so only the nine-argument overload, which sets it after
            // chaining, ends with a different one.
            dataType = DefaultDataType;

        }


        public CParam(Expression<Func<ushort>> t_Register, ParamAccess t_DataAccess, Units t_unitTypeDefault, Scaling t_scaling, double t_minValue, double t_maxValue, string t_displayformat, string t_ToolTipText) : this(t_Register, t_DataAccess, t_unitTypeDefault, t_scaling, t_minValue, t_maxValue, t_displayformat)
        {
            ToolTipText = t_ToolTipText;
        }

        public CParam(Expression<Func<ushort>> t_Register, ParamAccess t_DataAccess, Units t_unitTypeDefault, Scaling t_scaling, double t_minValue, double t_maxValue, string t_displayformat, string t_ToolTipText, DataType t_dataType) : this(t_Register, t_DataAccess, t_unitTypeDefault, t_scaling, t_minValue, t_maxValue, t_displayformat, t_ToolTipText)
        {
            dataType = t_dataType;
        }

        /// <summary>
        /// For Signed, the cast keeps the low 16 bits, so raw 0xFFFF with offset 0 and gain 1 reads
        /// as -1. Other types use the full unsigned value, so raw 1234 with gain 0.01 gives 12.34.
        /// </summary>
        public double ConvertToScaled()
        {
            if (dataType == DataType.Signed)
            {
                return ((short)uvalueRaw + scaling.offset) * scaling.gain;
            }
            else
            {
                return ((uvalueRaw) + scaling.offset) * scaling.gain;
            }
        }

        /// <summary>
        /// This inverts ConvertToScaled: 12.34 / 0.01 - 0 rounds to 1234. Math.Round uses its
        /// default midpoint-to-even rule. A negative result wraps through the long-to-uint cast, so
        /// -1 is stored as 0xFFFFFFFF, whose low 16 bits read back as -1 for Signed.
        /// </summary>
        public uint ConvertToRaw(double dValueScaled)
        {
            return (uint)(long)Math.Round(dValueScaled / scaling.gain - scaling.offset);
        }

        public double dValueScaled
        {
            get { return ConvertToScaled(); }
            set { uvalueRaw = ConvertToRaw(value); }
        }

        /// <summary>
        /// The getter formats with displayformat under the current culture. The setter parses
        /// trimmed text with double.TryParse and leaves the value unchanged when parsing fails.
        /// </summary>
        public string sValueScaled
        {
            get
            {
                return ConvertToScaled().ToString(displayformat);
            }
            set
            {
                double result;
                if (double.TryParse(value.Trim(), out result))
                {
                    dValueScaled = result;
                }
            }
        }

        public uint uValueRaw
        {
            get { return uvalueRaw; }
            set { uvalueRaw = value; }
        }

        public DataType MyDataType
        {
            get { return dataType; }
            set { dataType = value; }
        }


        /// <summary>
        /// UShort and UInt16 share the value 2, so they compare equal.
        /// </summary>
        public enum DataType
        {
            UChar = 1,
            UShort = 2,
            UInt16 = 2,
            Signed = 3,
            UnSigned = 4,
            Combo = 5,
        }

        public enum ParamAccess
        {
            ReadOnly = 0x01,
            WriteOnly = 0x02,
            ReadWrite = 0x04,
            NeedUpdates = 0x08,
            Tunable = 0x10,
        }


        public enum Units
        {
            [System.ComponentModel.Description("F")]
            tF,
            [System.ComponentModel.Description("C")]
            tC,
            [System.ComponentModel.Description("Psi")]
            pP1,
            [System.ComponentModel.Description("Bar")]
            pP2,
            [System.ComponentModel.Description("kPa")]
            pPkPa,
            [System.ComponentModel.Description("%")]
            Per,
            [System.ComponentModel.Description("RPM")]
            RPM,
            [System.ComponentModel.Description("RPM/s")]
            RPMperS,
            [System.ComponentModel.Description("Hz")]
            HZ,
            [System.ComponentModel.Description("sec")]
            sec,
            [System.ComponentModel.Description("msec")]
            msec,
            [System.ComponentModel.Description("A")]
            Amps,
            [System.ComponentModel.Description("%/s")]
            PercPerSec,
            [System.ComponentModel.Description("hp")]
            hp,
            [System.ComponentModel.Description("V")]
            Volt,
            [System.ComponentModel.Description("mV")]
            mVolt,
            [System.ComponentModel.Description("")]
            none,
        }
    }
}
