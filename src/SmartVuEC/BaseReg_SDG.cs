/*
 * Describes a set of numbered device registers, each with an access mode, a unit, a scaling, a
 * value range, a display format and a group label, and indexes them by register number. BaseRegs
 * holds the list and the dictionary built from it. SDGRegs supplies the data: range constants,
 * then register numbers 1 to 33, then a constructor that builds one CParam per number in ascending
 * order and finally calls CreateDictionaryofRegisters. The dictionary is only valid once that last
 * step has run.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;
using Param;

namespace Param
{
	/// <summary>
	/// Base for register tables; a subclass must fill Register before calling
	/// CreateDictionaryofRegisters.
	/// </summary>
	public class BaseRegs
	{
		/// <summary>
		/// Lookup by register number, keyed by each CParam's Register value. Only
		/// CreateDictionaryofRegisters fills it, so items added to Register later are not found
		/// here until that method runs again.
		/// </summary>
		public Dictionary<ushort, CParam> Registers;
		/// <summary>
		/// Ordered source list of parameters; the dictionary is derived from it, never the reverse.
		/// </summary>
		public List<CParam> Register;

		/// <summary>
		/// Must run after Register is assigned; if Register is null the foreach throws
		/// NullReferenceException.
		/// </summary>
		protected void CreateDictionaryofRegisters()
		{
			// A new dictionary replaces any earlier one on each call, so calling again rebuilds
			// from the current list instead of adding to stale entries.
			Registers = new Dictionary<ushort, Param.CParam>();

			// Dictionary.Add throws ArgumentException if two items report the same Register value,
			// so every number in the list must be unique. An empty list gives an empty dictionary.
			foreach (var item in Register)
			Registers.Add(item.Register, item);
		}

		/// <summary>
		/// The item argument is never read; only its compile-time type T matters. With an anonymous
		/// type such as new { XA_TeethID }, T has exactly one property, named XA_TeethID, and that
		/// name is returned.
		/// </summary>
		public static string GetName<T>(T item) where T : class
		{
		  // Reflection returns the public properties of T; a type with none gives an empty array.
		  var properties = typeof(T).GetProperties();
		  // Throws IndexOutOfRangeException when T has no public properties. The result is only
		  // well defined when T has exactly one, since no ordering is applied here.
		  return properties[0].Name;
		}
	}
}

/// <summary>
/// Concrete table of 33 registers; building an instance fills both Register and Registers.
/// </summary>
public class SDGRegs : Param.BaseRegs
{
	//************************************CONSTANTS*****************************************//

	//PROT2 - Database properties                                                                                        
	public const ushort XA_SoftwareVersionMIN = 0;
	/// <summary>
	/// The first four registers allow the full ushort range, 0 to 65535, so the bounds never narrow
	/// the value.
	/// </summary>
	public const ushort XA_SoftwareVersionMAX = 65535;

	public const ushort XA_BuildDateMIN = 0;
	public const ushort XA_BuildDateMAX = 65535;

	public const ushort XA_SerialNumberMIN = 0;
	public const ushort XA_SerialNumberMAX = 65535;

	public const ushort XA_PasswordMIN = 0;
	public const ushort XA_PasswordMAX = 65535;
	
	//XA0 - Configuration
	public const ushort XA_TeethMIN = 50;
	/// <summary>
	/// Unlike most ranges here, the lower bound is not zero: 50 to 250.
	/// </summary>
	public const ushort XA_TeethMAX = 250;

	public const ushort XA_FixedSpeed1MIN = 0;
	/// <summary>
	/// 18000 is shared by the fixed speeds, overspeed, RPM limits, velocity and speed request.
	/// </summary>
	public const ushort XA_FixedSpeed1MAX = 18000;

	public const ushort XA_FixedSpeed2MIN = 0;
	public const ushort XA_FixedSpeed2MAX = 18000;

	public const ushort XA_FixedSpeed3MIN = 0;
	public const ushort XA_FixedSpeed3MAX = 18000;

	public const ushort XA_OverspeedMIN = 0;
	public const ushort XA_OverspeedMAX = 18000;

	public const ushort XA_StabilityMIN = 1;
	/// <summary>
	/// Excludes both 0 and 255, giving 1 to 254.
	/// </summary>
	public const ushort XA_StabilityMAX = 254;

	public const ushort XA_DroopVarSpeedMIN = 0;
	/// <summary>
	/// Passed as raw bounds; the matching row uses format "F1", so the value is shown with one
	/// decimal.
	/// </summary>
	public const ushort XA_DroopVarSpeedMAX = 20;

	public const ushort XA_CrankTerminationMIN = 0;
	/// <summary>
	/// Upper bound 4000, stored like the others as a ushort constant.
	/// </summary>
	public const ushort XA_CrankTerminationMAX = 4000;

	public const ushort XA_StartingFuelRampMIN = 0;
	/// <summary>
	/// These bounds are raw values; the register's scaling factor is not 1, so the displayed value
	/// differs from the raw one.
	/// </summary>
	public const ushort XA_StartingFuelRampMAX = 960;

	public const ushort XA_SpeedRampUpMIN = 0;
	/// <summary>
	/// Same 1791 bound and the same scaling as SpeedRampDown.
	/// </summary>
	public const ushort XA_SpeedRampUpMAX = 1791;

	public const ushort XA_RPMminMIN = 0;
	public const ushort XA_RPMminMAX = 18000;

	public const ushort XA_RPMmaxMIN = 0;
	public const ushort XA_RPMmaxMAX = 18000;

	public const ushort XA_ADCminMIN = 0;
	/// <summary>
	/// ADCmin and ADCmax share the range 0 to 1023.
	/// </summary>
	public const ushort XA_ADCminMAX = 1023;

	public const ushort XA_ADCmaxMIN = 0;
	public const ushort XA_ADCmaxMAX = 1023;

	public const ushort XA_ActuatorCodeMIN = 0;
	/// <summary>
	/// Upper bound 255.
	/// </summary>
	public const ushort XA_ActuatorCodeMAX = 255;

	//XA1 - Gain tuning
	public const ushort XA_Droop1MIN = 0;
	/// <summary>
	/// Droop1 to Droop3 share 0 to 20 with Scaling (0, 5) and format "F1".
	/// </summary>
	public const ushort XA_Droop1MAX = 20;

	public const ushort XA_Droop2MIN = 0;
	public const ushort XA_Droop2MAX = 20;

	public const ushort XA_Droop3MIN = 0;
	public const ushort XA_Droop3MAX = 20;

	public const ushort XA_GainMIN = 0;
	public const ushort XA_GainMAX = 255;

	public const ushort XA_DerivativeMIN = 0;
	/// <summary>
	/// Like Stability, this stops at 254 rather than 255.
	/// </summary>
	public const ushort XA_DerivativeMAX = 254;

	public const ushort XA_FuelLimitMIN = 0;
	/// <summary>
	/// Widest range in the gain group, 0 to 4095.
	/// </summary>
	public const ushort XA_FuelLimitMAX = 4095;

	public const ushort XA_StartingFuelStartPointMIN = 0;
	/// <summary>
	/// Upper bound 255.
	/// </summary>
	public const ushort XA_StartingFuelStartPointMAX = 255;

	public const ushort XA_SpeedRampDownMIN = 0;
	/// <summary>
	/// Must stay in step with SpeedRampUp, which uses the same bound and scaling.
	/// </summary>
	public const ushort XA_SpeedRampDownMAX = 1791;

	//Telemetry Data
	public const ushort XA_VelocityMIN = 0;
	/// <summary>
	/// Telemetry bounds; these registers are ReadOnly in the table below.
	/// </summary>
	public const ushort XA_VelocityMAX = 18000;

	public const ushort XA_SpeedRequestMIN = 0;
	public const ushort XA_SpeedRequestMAX = 18000;

	public const ushort XA_TotalGainMIN = 0;
	public const ushort XA_TotalGainMAX = 255;

	public const ushort XA_ExternalGainMIN = 0;
	public const ushort XA_ExternalGainMAX = 255;

	//Control gain tuning settings
	public const ushort XA_Gain_ENABLE_MIN = 0;
	/// <summary>
	/// The MIN and MAX constants use different spellings; the constructor refers to both names
	/// exactly as written, so renaming one requires changing that row too.
	/// </summary>
	public const ushort XA_Gaine_ENABLE_MAX = 1;
	//******************************************************************************************//

	//***********************************GENERAL REGISTERS**************************************//

	public static readonly ushort XA_SoftwareVersionID = 1;
	/// <summary>
	/// The numbers are static readonly fields, not const, and the constructor reads them through
	/// lambdas. Each number must stay unique or the dictionary build throws.
	/// </summary>
	public static readonly ushort XA_BuildDateID = 2;
	public static readonly ushort XA_SerialNumberID = 3;
	public static readonly ushort XA_PasswordID = 4;

	//XA0 - Configuration
	public static readonly ushort XA_TeethID = 5;
	/// <summary>
	/// Configuration registers run consecutively from 5 to 19.
	/// </summary>
	public static readonly ushort XA_FixedSpeed1ID = 6;
	public static readonly ushort XA_FixedSpeed2ID = 7;
	public static readonly ushort XA_FixedSpeed3ID = 8;
	public static readonly ushort XA_OverspeedID = 9;
	public static readonly ushort XA_StabilityID = 10;
	public static readonly ushort XA_DroopVarSpeedID = 11;
	public static readonly ushort XA_CrankTerminationID = 12;
	public static readonly ushort XA_StartingFuelRampID = 13;
	public static readonly ushort XA_SpeedRampUpID = 14;
	public static readonly ushort XA_RPMminID = 15;
	public static readonly ushort XA_RPMmaxID = 16;
	public static readonly ushort XA_ADCminID = 17;
	public static readonly ushort XA_ADCmaxID = 18;
	public static readonly ushort XA_ActuatorCodeID = 19;

	//XA1 - Gain tuning
	public static readonly ushort XA_Droop1ID = 20;
	/// <summary>
	/// Gain tuning registers run from 20 to 27.
	/// </summary>
	public static readonly ushort XA_Droop2ID = 21;
	public static readonly ushort XA_Droop3ID = 22;
	public static readonly ushort XA_GainID = 23;
	public static readonly ushort XA_DerivativeID = 24;
	public static readonly ushort XA_FuelLimitID = 25;
	public static readonly ushort XA_StartingFuelStartPointID = 26;
	public static readonly ushort XA_SpeedRampDownID = 27;

	//Control gain tuning settings
	public static readonly ushort XA_Gain_ENABLE = 28;

	//Telemetry Data
	public static readonly ushort XA_VelocityID = 29;
	/// <summary>
	/// Telemetry registers run from 29 to 33.
	/// </summary>
	public static readonly ushort XA_SpeedRequestID = 30;
	public static readonly ushort XA_TotalGainID = 31;
	public static readonly ushort XA_ExternalGainID = 32;
	/// <summary>
	/// This register has no MIN/MAX constants; its row passes the literals 0 and 65535 directly.
	/// </summary>
	public static readonly ushort XA_PWM_VALUE = 33;
	//******************************************************************************************//

	public SDGRegs()
	{
		// Each row gives, in order: a lambda returning the register number, the access mode, the
		// unit, the scaling, the min, the max, a fixed-point format string ("F0" or "F1", meaning
		// zero or one decimal place) and a group label. The rows follow ascending register number,
		// 1 to 33. Password and the telemetry rows are ReadOnly; all others are ReadWrite. The
		// first row's group label is "Version ID" and every other row uses "Engine speed".
		Register = new List<CParam>
		{
			//General registers 		                                                                             //Unit  			                          //Scale                                 //Min                                                   //Max                                                                                     //Format		//Group Name
			new CParam((() => SDGRegs.XA_SoftwareVersionID)   , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	            , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_SoftwareVersionMIN      , SDGRegs.XA_SoftwareVersionMAX      	                          , "F0"		 , "Version ID"       ),
			new CParam((() => SDGRegs.XA_BuildDateID)		    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	            , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_BuildDateMIN      	   , SDGRegs.XA_BuildDateMAX      	 , "F0"		 , "Engine speed"       ),
			new CParam((() => SDGRegs.XA_SerialNumberID) 	    , Param.CParam.ParamAccess.ReadWrite   , Param.CParam.Units.RPM    	            , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_SerialNumberMIN      	 , SDGRegs.XA_SerialNumberMAX      , "F0"		 , "Engine speed"       ),
			new CParam((() => SDGRegs.XA_PasswordID) 	  		, Param.CParam.ParamAccess.ReadOnly     , Param.CParam.Units.RPM    	            , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_PasswordMIN      	   , SDGRegs.XA_PasswordMAX      	    , "F0"		 , "Engine speed"       ),

			//XA0 - Configuration
			new CParam((() => SDGRegs.XA_TeethID)   			    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM                , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_TeethMIN               , SDGRegs.XA_TeethMAX             , "F0"		 , "Engine speed"       ),
			new CParam((() => SDGRegs.XA_FixedSpeed1ID)   	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_FixedSpeed1MIN      	 , SDGRegs.XA_FixedSpeed1MAX       , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_FixedSpeed2ID)    	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_FixedSpeed2MIN      	 , SDGRegs.XA_FixedSpeed2MAX       , "F0"       , "Engine speed"		),
			new CParam((() => SDGRegs.XA_FixedSpeed3ID)   	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_FixedSpeed3MIN      	 , SDGRegs.XA_FixedSpeed3MAX       , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_OverspeedID)   		    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_OverspeedMIN      	 , SDGRegs.XA_OverspeedMAX       	 , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_StabilityID)   		    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.none    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_StabilityMIN      	 , SDGRegs.XA_StabilityMAX       	 , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_DroopVarSpeedID)    	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM                , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_DroopVarSpeedMIN    , SDGRegs.XA_DroopVarSpeedMAX     , "F1"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_CrankTerminationID)    	, Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM                , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_CrankTerminationMIN , SDGRegs.XA_CrankTerminationMAX  , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_StartingFuelRampID)      , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.PercPerSec         , new Param.CParam.Scaling (0,0.10416666666666667), SDGRegs.XA_StartingFuelRampMIN     , SDGRegs.XA_StartingFuelRampMAX  , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_SpeedRampUpID)    	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPMperS            , new Param.CParam.Scaling (0,0.05567928730512249),SDGRegs.XA_SpeedRampUpMIN       , SDGRegs.XA_SpeedRampUpMAX       , "F0"       , "Engine speed"		),
			new CParam((() => SDGRegs.XA_RPMminID)   		        , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_RPMminMIN      	     , SDGRegs.XA_RPMminMAX            , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_RPMmaxID)   	        	, Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_RPMmaxMIN      	     , SDGRegs.XA_RPMmaxMAX            , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_ADCminID)   	        	, Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_ADCminMIN      	     , SDGRegs.XA_ADCminMAX            , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_ADCmaxID)   		        , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_ADCmaxMIN      	     , SDGRegs.XA_ADCmaxMAX            , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_ActuatorCodeID)   	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0,1)       , SDGRegs.XA_ActuatorCodeMIN      , SDGRegs.XA_ActuatorCodeMAX      , "F0"		 , "Engine speed"		),

			//XA1 - Gain tuning
			new CParam((() => SDGRegs.XA_Droop1ID) 	            , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 5)      , SDGRegs.XA_Droop1MIN      	     , SDGRegs.XA_Droop1MAX      	     , "F1"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_Droop2ID) 	            , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 5)      , SDGRegs.XA_Droop2MIN      	     , SDGRegs.XA_Droop2MAX      	     , "F1"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_Droop3ID) 	            , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 5)      , SDGRegs.XA_Droop3MIN      	     , SDGRegs.XA_Droop3MAX      	     , "F1"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_GainID) 	                , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.none    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_GainMIN      	         , SDGRegs.XA_GainMAX      	     , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_DerivativeID) 	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.none    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_DerivativeMIN      	 , SDGRegs.XA_DerivativeMAX      	 , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_FuelLimitID) 	        , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_FuelLimitMIN      	 , SDGRegs.XA_FuelLimitMAX      	 , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_StartingFuelStartPointID), Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_StartingFuelStartPointMIN , SDGRegs.XA_StartingFuelStartPointMAX , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_SpeedRampDownID)  	    , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPMperS            , new Param.CParam.Scaling (0,0.05567928730512249)       ,SDGRegs.XA_SpeedRampDownMIN   , SDGRegs.XA_SpeedRampDownMAX    , "F0"       , "Engine speed"		),

			//Control gain tuning settings
			new CParam((() => SDGRegs.XA_Gain_ENABLE) 	        , Param.CParam.ParamAccess.ReadWrite    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_Gain_ENABLE_MIN       , SDGRegs.XA_Gaine_ENABLE_MAX     , "F0"		 , "Engine speed"		),

			//Telemetry Data 
			new CParam((() => SDGRegs.XA_VelocityID)   		    , Param.CParam.ParamAccess.ReadOnly    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_VelocityMIN      	     , SDGRegs.XA_VelocityMAX      	 , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_SpeedRequestID)   	    , Param.CParam.ParamAccess.ReadOnly    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_SpeedRequestMIN       , SDGRegs.XA_SpeedRequestMAX      , "F0"		 , "Engine speed"		),
			new CParam((() => SDGRegs.XA_TotalGainID)  		    , Param.CParam.ParamAccess.ReadOnly    , Param.CParam.Units.RPM    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_TotalGainMIN      	 , SDGRegs.XA_TotalGainMAX      	 , "F0"       , "Engine speed"		),
			new CParam((() => SDGRegs.XA_ExternalGainID)		    , Param.CParam.ParamAccess.ReadOnly    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 1)      , SDGRegs.XA_ExternalGainMIN      	 , SDGRegs.XA_ExternalGainMAX      , "F0"       , "Engine speed"		),
			new CParam((() => SDGRegs.XA_PWM_VALUE)			    , Param.CParam.ParamAccess.ReadOnly    , Param.CParam.Units.Per    	        , new Param.CParam.Scaling (0, 1)      , 0      	     , 65535      	     , "F0"		 , "Engine speed"		),
		};

		// Must come after the list is assigned. If any two rows share a register number,
		// construction fails here with ArgumentException.
		CreateDictionaryofRegisters();
	}
}
