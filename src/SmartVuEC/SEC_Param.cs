/*
 * Holds one parameter's raw 16-bit reading and converts it to and from a scaled value with scaled
 * = (raw + offset) * gain and the inverse raw = scaled / gain - offset. The raw value is the only
 * stored number. dValueScaled and sValueScaled compute from it on every read and overwrite it on
 * every write, while the description, limits, type and unit fields are carried alongside without
 * being applied by these conversions.
 */
using System;

namespace SEC_Param
{
    class Param
    {
        ///////////////////////////////////////////////////////////////////////////////
        //
        //	Param - encapsulate scaling info for a parameter
        //
        ///////////////////////////////////////////////////////////////////////////////
        public static double DefaultMax = 255.0;
        /// <summary>
        /// The one-argument constructor reads these public static defaults each time it runs, so
        /// changing them affects only parameters built afterwards.
        /// </summary>
        public static double DefaultMin = 0.0;
        public static string DefaultFormat = "N0";
        public static Scaling DefaultScaling = new Scaling(0, 1);
        public static double DefaultOffset = 0.0;
        public static Units DefaultUnits = Units.tC;

        
        public enum ParamType
        {	
            /// <summary>
            /// Read only value i.e. can't change
            /// </summary>
	        ReadOnly, 
            /// <summary>
            /// Write only value
            /// </summary>
	        WriteOnly, 
            /// <summary>
            /// writable
            /// </summary>
	        ReadWrite
        
        };
        
		public enum Units
		{
		    tF,		// unit = F (fahrenheit)
		    tC,		// unit = C (celcius)
		    pP1,	// unit = psi (pounds per square inch)
		    pP2,	// unit = mbar
		    Per,	// unit = %
            none,    // unit= #
		};

	    public struct Scaling 
	    {
          public Scaling(double offset, double gain)
          {
              this.offset = offset;
              this.gain = gain;
          }
          public double offset;
          public double gain;
	    };


        public string Description;
        public Scaling scaling;
        public double minValue;
        public double maxValue;
        public ParamType dataType;
        private ushort uvalueRaw; 
        private string displayformat;
        private Units unitTypeDefault;
        public Units unitTypeDisplay;

        public Param(string t_Description) :this(t_Description,ParamType.ReadOnly,DefaultUnits,DefaultScaling,DefaultMin,DefaultMax,DefaultFormat)
        {
        }
        public Param(string t_Description,ParamType t_DataType,Units t_unitTypeDefault,Scaling t_scaling,double t_minValue,double t_maxValue,string t_displayformat)
      {
        Description = t_Description;
        unitTypeDefault = t_unitTypeDefault ;
        scaling = t_scaling;
        displayformat = t_displayformat;
        minValue = t_minValue;
        maxValue = t_maxValue;
        dataType = t_DataType;
        // The display unit starts equal to the default unit, and it is the only unit field that
        // can change later.
        unitTypeDisplay = unitTypeDefault;
      }

      private double ConvertToScaled()
        {
            return (uvalueRaw + scaling.offset) * scaling.gain;
        }

      private UInt16 ConvertToRaw(double dValueScaled)
      {
          // Convert.ToUInt16 rounds to the nearest integer and throws OverflowException for
          // results outside 0 to 65535. With offset -40 and gain 0.5, a scaled 30 gives 30 / 0.5 +
          // 40 = 100, and ConvertToScaled maps 100 back to (100 - 40) * 0.5 = 30.
          return (uvalueRaw = Convert.ToUInt16(dValueScaled / scaling.gain - scaling.offset));
      }
      
        public double dValueScaled
        {
            get
            {
                return  ConvertToScaled();
            }
            set
            {
                uvalueRaw = ConvertToRaw(value);
            }
        }
        public string sValueScaled
        {
            get
            {
                return (ConvertToScaled().ToString(displayformat));
            }
            set
            {
                double dvalue;
                // Text that does not parse under the current culture leaves the raw value
                // unchanged without reporting anything; null text throws at Trim.
                if (double.TryParse(value.Trim(), out dvalue))
                {
                    this.dValueScaled = dvalue;
                }
            }

        }
        public UInt16 uValueRaw
        {
            get
            {
                return uvalueRaw;
            }
            set
            {
                this.uvalueRaw = value;
            }
        }

    }

}
