/*
 * Keeps the program's shared state and helpers for one serial Modbus device. openConfigFile reads
 * the port, framing, node and device name from a text file into static fields. setupSystem and
 * InitASMBSERIAL then open the ModBus instance held in DeviceComm. The ping, register, password
 * and device-info helpers all use that one connection and pick registers by the device name in
 * myName, so the file must be read before setupSystem and both must run before any register call.
 * Each transfer's outcome is read back from DeviceComm.Result afterwards. The rest are
 * conversions, bit helpers, text-box range checks and error, password and print dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using CYNOREN_RS232;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using NsMapClass;
using NsModbus;
using Param;
using SmartVuEC;
using System.Runtime.InteropServices;

namespace NsCommon
{
    /// <summary>
    /// All members are static. One copy of each field is shared by every form and helper, so
    /// setting a field in one place changes it for all later callers.
    /// </summary>
    public sealed class Common
    {
        public const string VersionNumber="3.0.1.4";

        public const string sHomePageURL = "http://www.engine-controls.example";
        public const int COMTIMEOUT = 0x7d0;
        public const ushort STEPMEMORYLOC = 0x20;
        public const ushort TIMERSMEMORYLOC = 50;
        public const int MEMORYLOC = 0;
        /// <summary>
        /// Item count copied into SECMemQTY by setupSystem for the AFR and EDG device names; the
        /// ICM200 branch uses 10 instead.
        /// </summary>
        public const short MEMORYQTY = 0x3b;
        public const short FIELDMAXAFR = 0x33;
        public const short FIELDMAXICM = 0x1a;
        public const double DROOPVAL = 10.0;
        /// <summary>
        /// Column count for every MapTable field below. Each tuning table is built as TOTALROWS by
        /// TOTALCOLS, so 8 by 7.
        /// </summary>
        public const ushort TOTALCOLS = 7;
        public const short TOTALROWS = 8;
        public const double OxygenSensorNoScaling = 0.9765625;
        public const double OxygenSensorMulitplier = 1.6666666666666667;
        public const short UPPERTIM = 0;
        public const short LOWERTIM = 1;
        public const short EVENTS_INDEX = 2;
        public const short EVENTS = 3;
        public const short EVENTS_ID = 4;
        public const ushort SDGCONTROL = 1;
        public const ushort AFRCONTROL = 3;
        public const ushort O2INSTALLD = 7;
        public const short SEC_SerialNumberID = 3;
        public const ushort SEC_PasswordID = 4;
        public const short SEC_Gain_ENABLE = 28;
        public const short AFR_Empty_2 = 0x31;
        public const short AFR_UPPERTIM = 50;
        public const short AFR_LOWERTIM = 0x33;
        public const short AFR_EVENTS_INDEX = 0x34;
        public const short AFR_EVENTS = 0x35;
        public const short AFR_EVENTS_ID = 0x36;
        public const short AFR_Configuration = 0x37;
        public const short AFR_Post_Oxygen_Sensor = 0x38;
        public const int ICMMEMORYLOC = 0x9c41;
        public const int STEPICMMEMORYLOC = 0x9c6b;
        public const short IGNTIME = 4;
        public const ushort ICM_RESTORE_DEF = 0xff;
        /// <summary>
        /// The IAM... strings are compared against myName, which is the device-name line of the
        /// configuration file. They select the code path in setupSystem and the registers used by
        /// the ping and password helpers, so they must match that line exactly, including case.
        /// </summary>
        public const string IAMAFR200 = "AFR2X0";
        public const string IAMAFR201 = "AFR2X1";
        public const string IAMEDG = "EDG6000";
        public const string IAMDPG = "DPG";
        public const string IAMSDG = "SDG5XX";
        public const string IAMICM200 = "ICM200";
        public const string PASSWORD2 = "passwordset";
        public const string PASSWORD3 = "passwordreset";
        /// <summary>
        /// Set by ReadDevInfo. It is false only for an ICM200 whose firmware is below 200 or whose
        /// date registers read as zero, and true for every other successful seven-register read.
        /// </summary>
        public static bool CheckForPassword=true;
        /// <summary>
        /// Scaling pairs keyed 1 to 3. The same keys are used by MapConversion, so a key looks up
        /// the matching entry in both maps.
        /// </summary>
        public static Dictionary<int, CParam.Scaling> MapScaling = new Dictionary<int, CParam.Scaling>() 
        {
            {1,new CParam.Scaling(114.166800,0.09051084319901525846924875243065)},
            {2,new CParam.Scaling(41.7384,0.1916700208920322816473827324156)},
            {3,new CParam.Scaling(3.66234,0.3017028106633841820852200347075)}
        };
        /// <summary>
        /// Per-device serial setting looked up by device-name string. Each entry uses the node-only
        /// CommSetting constructor, so baud, data bits, parity and stop bits take that
        /// constructor's defaults.
        /// </summary>
        public static Dictionary<string, CommSetting> DevComSettings = new Dictionary<string, CommSetting>()
        {
            {Common.IAMAFR200,new CommSetting(2)},
            {Common.IAMAFR201,new CommSetting(2)},
            {Common.IAMEDG,new CommSetting(2)},
            {Common.IAMICM200,new CommSetting(3)}
        };
        /// <summary>
        /// Conversion takes scaling first and offset second, so the first entry has Scaling 0.054
        /// and Offset 0.558.
        /// </summary>
        public static Dictionary<int, Conversion> MapConversion = new Dictionary<int, Conversion>()
        {
            {1,new Conversion(0.054,0.558) /*New T-MAP sensor.*/},
            {2,new Conversion(0.0255,0.204) /*Standard 15 PSI MAP Sensor.*/},
            {3,new Conversion(0.0162,0.0179) /*Old 15 PSI MAP Sensor.*/}
        };
        /// <summary>
        /// Fixed culture object for parsing and formatting numbers the same way regardless of the
        /// machine's regional settings.
        /// </summary>
        public static CultureInfo culture = CultureInfo.CreateSpecificCulture("en-us");
        public static Common.eTempUnit TempUnits = eTempUnit.eC;

        [DllImport("kernel32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int GetTickCount();
        /// <summary>
        /// Here the arguments are passed as 0.558 then 0.054, the reverse order of MapConversion
        /// entry 1; the meaning of each position comes from the CParam.Scaling constructor.
        /// </summary>
        public static Param.CParam.Scaling ConverionVal = new CParam.Scaling(0.558,0.054);
        public static ushort currentTextBox = 0;
        /// <summary>
        /// Holds a text box's previous value. CheckMax and CheckMin write it back into the box when
        /// the new entry is out of range, so callers must set it before validating.
        /// </summary>
        public static string currentTextVal;
        public static string SDGName;
        public static bool ShowSplash;
        public static Common.eComState SyncControl;
        public static bool LinBinSkip;
        public static ushort FirmwareVersion = 0;
        public static ushort speedteeth;
        public static short speedlock;
        public static short speedHeight;
        public static short highGrid;
        public static short highScale;
        public static bool ConnectShow;
        public static short CommPort;
        public static string CommSetup;
        public static string CommNode;
        public static short CommMode;
        /// <summary>
        /// -1 until UpdateStatusBarCommStatus first runs; after that it holds the last
        /// DeviceComm.Result shown on the status bar.
        /// </summary>
        public static short CommStatus = -1;
        /// <summary>
        /// Read by PrintScreen after the print dialog closes: element 0 is the printer index,
        /// element 1 the copy count and element 2 the orientation.
        /// </summary>
        public static short[] printerArray;
        public static bool answerPrintScreen;
        public static short SECMemQTY;
        public static short menu1Save;
        public static short ScreenWide;
        public static string EngineSetting;
        public static bool stopbool;
        public static bool isRunning = false;
        public static short myColorTab;
        public static bool ScreenSize;
        public static string myOldName;
        public static short myVersion;
        public static string sFileName;
        public static ushort SysTeeth;
        public static string DialogSelect;
        public static string Password = "";
        /// <summary>
        /// Set to true by UpdateStatusBarCommStatus and UpdateRegisters whenever a transfer fails,
        /// so later code can tell that the cached register values may be stale.
        /// </summary>
        public static bool NeedToUpdateAll;
        public static string[] ScreenColor;
        public static ushort SECConfig;
        public static short[] LdDCArray;
        public static Common.ePing optsets;
        public static string myName;
        public static string[,] diagStrings = new string[2, 2];
        public static bool quitTemp;
        public static string ResWidth;
        public static string ResHeight;
        public static string ResColor;
        /// <summary>
        /// Full stepper travel used by PercentToSteps and StepsToPercent. It must be set to a
        /// nonzero count before either method is called.
        /// </summary>
        public static uint AFRStepperSteps;
        public static double AFRSpeedScaling;

        /// <summary>
        /// Each tuning table is created once, at the fixed 8 by 7 size, when the class is first
        /// used and is shared by all forms; ActiveTable is left null until code assigns one of
        /// them.
        /// </summary>
        public static MapTable tuneICMMapArray1 = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneICMMapArray2 = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneStepArray = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneGovPArray = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneAFRPArray = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneGovIArray = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneGovDArray = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneAFRIArray = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneHP = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable tuneO21Array = new MapTable(Common.TOTALROWS, Common.TOTALCOLS);
        public static MapTable ActiveTable;

        public static ushort CoilNumber;
        public static short KPAMAX=304;
        public static short KPAMIN=15;
        /// <summary>
        /// Starts at OxygenSensorNoScaling; OxygenSensorMulitplier is the other ready-made value
        /// for it.
        /// </summary>
        public static double OxygenSensorScaling=OxygenSensorNoScaling;
        public static short ICMCylinderCount;
        public static string PASSWORD1 = "";
        public static ushort ICM_mb_succ_Synch = 0;
        public static ushort ICM_mb_fail_Synch = 0;
        /// <summary>
        /// Number of password characters exchanged with the device. ReadPassword always fetches
        /// five registers, so this value must not be greater than 5.
        /// </summary>
        public static ushort DevicePasswordSize = 5;
        public static string CommConfigFile = "configuration.txt";
        /// <summary>
        /// Assigned only by InitASMBSERIAL. Every register helper in this class dereferences it, so
        /// none of them may run before a connection is set up.
        /// </summary>
        public static ModBus DeviceComm;
        /// <summary>
        /// ICM_LOAD and POT_CALIB_FINALIZING both have the value 100, so a SyncControl value of 100
        /// matches both names and ToString can return either one.
        /// </summary>
        public enum eComState : short
        {
            FWCAM = 20,
            GAIN_CHANGED = 1,
            IDLE = 0,
            LEADLAG = 0x16,
            POT_CALIB_DONE = 4,
            POT_CALIB_FINALIZING = 100,
            POT_TO_MAX = 3,
            POT_TO_MIN = 2,
            SAVE_COILS2 = 0xc9,
            SAVE_CONFIG = 10,
            SAVE_DATA = 5,
            SAVE_EXTRAMISS = 0xcb,
            SAVE_EXTRAMISS2 = 0xd3,
            SAVE_FIELD = 11,
            SAVE_FIELD_PID = 13,
            SAVE_FIELDS = 14,
            SAVE_FLY1 = 220,
            SAVE_FLY2 = 0xdd,
            SAVE_GAIN = 7,
            SAVE_LEADLAG1 = 0xde,
            SAVE_LEADLAG2 = 0xdf,
            SAVE_OFFLINE = 8,
            SAVE_POTANGLE = 0xcf,
            SAVE_SPDSRC1 = 0xca,
            SAVE_SPDSRC2 = 210,
            SAVE_STATIC = 0xd0,
            SAVE_TOSDG = 15,
            SAVE_WASTE = 0xd4,
            ICM_LOAD = 100,
            ENGINE_STOP=6,
            LOAD_DEFAULT=9,
            ICM_MAP_SET=16,
            READ_CONFIG=300,
            WRITE_CONFIG=301,
        }

        /// <summary>
        /// Local has no explicit value, so it takes the next value after ICM_TABLE_2_VALUE, which
        /// is 0xcb.
        /// </summary>
        public enum ePing : ushort
        {
            AFR_STEPPER = 5,
            AFR_REQUEST = 6,
            AFR_FUEL_P = 7,
            AFR_FUEL_I = 8,
            AFR_GOV_P = 12,
            AFR_GOV_I = 13,
            AFR_GOV_D = 14,
            AFR_HP = 0x10,
            ICM_TABLE_1_LOAD = 100,
            ICM_TABLE_1_ERPM = 0x65,
            ICM_TABLE_1_VALUE = 0x66,
            ICM_TABLE_2_LOAD = 200,
            ICM_TABLE_2_ERPM = 0xc9,
            ICM_TABLE_2_VALUE = 0xca,
            Local
        }

        public enum eTempUnit : int
        {
            eC = 0,
            eF = 1
        }

        #region "Common Setup and Shutdown"
        /// <summary>
        /// Opens the connection and prepares the main form for the device named in myName. The
        /// AFR200, AFR201 and EDG names take the same path: memory count, serial open, timer and
        /// speed menu enabled, status text cleared. ICM200 only sets a count of 10 and opens the
        /// port. Any other name, SDG and DPG included, returns without opening anything, so
        /// DeviceComm stays unset.
        /// </summary>
        public static void setupSystem()
        {
            string deviceName = myName;

            if (deviceName == (Common.IAMAFR200))
            {
                SECMemQTY = MEMORYQTY;
                InitASMBSERIAL(COMTIMEOUT);
                frmMain.Default.Timer1.Enabled = true;
                frmMain.Default.menuSpeedMon.Enabled = true;
                frmMain.Default.StatusBar1.Items[2].Text = "";
            }
            else
            {
                if (deviceName == (Common.IAMAFR201))
                {
                    SECMemQTY = MEMORYQTY;
                    InitASMBSERIAL(COMTIMEOUT);
                    frmMain.Default.Timer1.Enabled = true;
                    frmMain.Default.menuSpeedMon.Enabled = true;
                    frmMain.Default.StatusBar1.Items[2].Text = "";
                }
                else
                {
                    if (deviceName == (Common.IAMEDG))
                    {
                        SECMemQTY = MEMORYQTY;
                        InitASMBSERIAL(COMTIMEOUT);
                        frmMain.Default.Timer1.Enabled = true;
                        frmMain.Default.menuSpeedMon.Enabled = true;
                        frmMain.Default.StatusBar1.Items[2].Text = "";
                    }
                    else
                    {
                        if (deviceName == (Common.IAMICM200))
                        {
                            SECMemQTY = 10;
                            InitASMBSERIAL(COMTIMEOUT);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configures and opens the shared driver from CommPort, CommSetup and CommNode, so
        /// openConfigFile must have filled them first. CommSetup is
        /// "baud,parity,databits,stopbits". For example "19200,E,8,1" gives 19200 baud, even
        /// parity, 8 data bits and StopBits.One. A string with fewer than four parts throws
        /// IndexOutOfRangeException, and non-numeric parts throw FormatException.
        /// </summary>
        public static void InitASMBSERIAL(short timeout)
        {
            DeviceComm = ModBus.Instance;
            string PortName = "COM" + Common.CommPort.ToString();
            #region "Port Configuration Adjustments"
            string[] Configuration = Common.CommSetup.Split(',');
            int Baud = Convert.ToInt32(Configuration[0]);
            Parity CommParity = Parity.None;
            // Only "N", "E" and "O" are recognised; any other letter, including lower case, falls
            // to the default branch and gives odd parity.
            switch (Configuration[1])
            {
                case "N":
                    CommParity = Parity.None;
                    break;
                case "E":
                    CommParity = Parity.Even;
                    break;
                case "O":
                    CommParity = Parity.Odd;
                    break;
                default:
                    CommParity = Parity.Odd;
                    break;
            }
            int dBits = Convert.ToInt32(Configuration[2]);
            // The number is cast straight to the StopBits enum, so 0 is None, 1 is One, 2 is Two
            // and 3 is OnePointFive.
            StopBits SBits = (StopBits)Convert.ToInt32(Configuration[3]);
            #endregion
            DeviceComm.SetupDriver(PortName, Baud, dBits, CommParity, SBits, 200, 200, Handshake.None);
            // The node text becomes the Modbus slave address; non-numeric text or a value above
            // 65535 throws here, before the port is opened.
            DeviceComm.Address = Convert.ToUInt16(Common.CommNode);
            DeviceComm.OpenDriver();
        }
        #endregion "Common Setup and Shutdown"

        #region "Aping"
        /// <summary>
        /// Both narrower overloads cast to ushort and call the main overload; a uint above 65535
        /// keeps only its low 16 bits, so 70000 is sent as 4464.
        /// </summary>
        public static ushort SaveToAPing(AFR201Regs.ePingVal value)
        {
            return SaveToAPing((ushort)value);
        }

        public static ushort SaveToAPing(uint value)
        {
            return SaveToAPing((ushort)value);
        }

        /// <summary>
        /// Writes value to the device's ping register and returns what that register reads back
        /// afterwards. The register is 42 for ICM200, AFR201Regs.PING for the AFR and EDG names and
        /// SDGRegs.XA_ActuatorCodeID for SDG. Any other name leaves pingreg at 0. If the write
        /// throws, an error dialog is shown and 0 is returned without reading.
        /// </summary>
        public static ushort SaveToAPing(ushort value)
        {
            ushort pingreg = 0;
            try
            {
                switch (Common.myName)
                {
                    case Common.IAMICM200:
                        pingreg = 42;
                        break;

                    case Common.IAMAFR200:
                    case Common.IAMAFR201:
                    case Common.IAMEDG:
                        pingreg = AFR201Regs.PING;
                        break;

                    case Common.IAMSDG:
                        pingreg = SDGRegs.XA_ActuatorCodeID;
                        break;
                    default:
                        break;
                }
                DeviceComm.WriteRegister(pingreg, value);
            }
            catch (Exception ex)
            {
                show_error("SaveToAPing - COMMON call" + ex.ToString());
                return 0;
            }
            return DeviceComm.ReadRegister(pingreg);
        }
        #endregion

        #region "Error Show"
        /// <summary>
        /// The four overloads all show the same modal error form; only the two taking myform reset
        /// the wait cursor first, and only the Owner overload parents the dialog to a form.
        /// </summary>
        public static void show_error(string routine,Form myform)
        {
            Cursor.Current = Cursors.Default;
            Form MyErr = new SmartVuEC.frmError(routine);
            MyErr.ShowDialog();
        }
        public static void show_error(Exception ex, Form myform)
        {
            Cursor.Current = Cursors.Default;
            Form MyErr = new SmartVuEC.frmError(ex);
            MyErr.ShowDialog();
        }
        public static void show_error(string routine)
        {
            Form MyErr = new SmartVuEC.frmError(routine);
            MyErr.ShowDialog();
        }
        public static void show_error(Form Owner, string routine)
        {
            Form MyErr = new SmartVuEC.frmError(routine);
            MyErr.ShowDialog(Owner);
        }

        #endregion

        #region "Config File"
        public static bool openConfigFile()
        {
            bool functionReturnValue = true;
            System.IO.StreamReader txtFile = null;
            List<string> Lines = new List<string>();

            //Open the file in the default document path
            string SaveFileFoler = Common.GetDefaultDocumentPath(false);
            try
            {
                txtFile = System.IO.File.OpenText(SaveFileFoler + @"\" + Common.CommConfigFile);
            }
            catch
            {
                functionReturnValue = false;
            }
            if (txtFile == null)
            {
                functionReturnValue = false;
            }
            else
            {
                // Reset before the line count is checked, so a nine-line failure still leaves
                // myVersion at 0 and SDGName at the bare prefix.
                Common.myVersion = 0;
                Common.SDGName = "SmartVU - ";
                while (!txtFile.EndOfStream)
                {
                    Lines.Add(txtFile.ReadLine());
                }
                txtFile.Close();
                if (Lines.Count == 9)
                {
                    Common.myName = Lines[7];
                    Common.SECConfig = ushort.Parse(Lines[8]);
                    Common.SDGName = Common.SDGName + Lines[7];
                    Common.CommPort = System.Convert.ToInt16(Lines[0]);
                    Common.CommSetup = Lines[2] + "," + Lines[4] + "," + Lines[3] + "," + Lines[5];
                    Common.CommNode = Lines[1];
                    Common.CommMode = Convert.ToInt16(Lines[6]);
                }
                else
                {
                    functionReturnValue = false;
                }
            }
            return functionReturnValue;
        }
        #endregion

        #region "Common Subs Functions"
        /// <summary>
        /// Returns the position of the first control whose Name equals BoxToFind.Name. Null slots
        /// are skipped but still counted, so positions match array indexes. If no name matches, the
        /// result equals Boxes.Length; for three boxes with no match it is 3.
        /// </summary>
        public static ushort GetIndex(Control[] Boxes, Control BoxToFind)
        {
            ushort index = 0;
            foreach (Control box in Boxes)
            {
                if (box != null)
                {
                    if (box.Name == BoxToFind.Name)
                        break;
                }
                index = (ushort)(index+1);
            }
            return index;
        }


        /// <summary>
        /// Prints a capture of the form's screen area after the print dialog confirms. The capture
        /// reads the screen pixels under the form's bounds, so the form is refreshed first to
        /// repaint it after the dialog closes. Each copy is a separate job because EndDoc runs
        /// inside the loop. Any exception closes the message box form and reports the failure
        /// instead of propagating.
        /// </summary>
        public static void PrintScreen(System.Windows.Forms.Form myForm)
        {

            Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6.Printer destPrinter =new Printer();
            try
            {
                Microsoft.VisualBasic.MyServices.ClipboardProxy clipboard = new Microsoft.VisualBasic.Devices.Computer().Clipboard;
                clipboard.Clear();
                frmPrintScreen.Default.ShowDialog();
                myForm.Refresh();
                if (answerPrintScreen)
                {
                    destPrinter = GlobalModule.Printers[printerArray[0]];
                    short nCopies = printerArray[1];
                    destPrinter.Orientation=printerArray[2];
                    //Create a bitmap to hold the screenshot
                    using (System.Drawing.Bitmap screenshot =new Bitmap(myForm.Width,myForm.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb))
                    //Create a graphics object from the bitmap
                    using (System.Drawing.Graphics gfxScreenshot = Graphics.FromImage(screenshot))
                    {
                        //Get the current screen of the form
                        gfxScreenshot.CopyFromScreen(myForm.Bounds.X, myForm.Bounds.Y, 0, 0, myForm.Bounds.Size, CopyPixelOperation.SourceCopy);
                        for (short i = 1; i<= nCopies ; i+=1)
                        {
                            // The image is placed with a one-eighth margin and scaled to three
                            // quarters of the page: on a page 12000 units wide it starts at 1500
                            // and is 9000 wide.
                            destPrinter.PaintPicture(screenshot, destPrinter.Width / 8,destPrinter.Height / 8,destPrinter.Width * 3 / 4,destPrinter.Height * 3 / 4,0,0, destPrinter.Width + 1000, destPrinter.Height);
                            destPrinter.EndDoc();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                SmartVuEC.frmMsgBox.Default.Close();
                MessageBox.Show("Printing has failed " + ex.ToString());
            }
        }

        /// <summary>
        /// Parses a hexadecimal string, case-insensitive, from the last character backwards,
        /// multiplying each digit by 16 to the power of its position. For "1A": A gives 10, then 1
        /// gives 16, total 26. An empty string or any non-hex character makes the whole result 0
        /// rather than throwing.
        /// </summary>
        public static short CHexToVar(string sVal)
        {
            short functionReturnValue = 0;
            short i = 0, j = 0;
            string digit;
            try
            {
                if (sVal == "")
                    throw new Exception("Sval = ");
                sVal = sVal.ToUpper();
                functionReturnValue = 0;
                j = 0;
                for (i = (short)sVal.Length; i >= 1; i = (short)(i - 1))
                {
                    digit = sVal.Substring(i - 1, 1);
                    switch (digit)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "9":
                            {
                                functionReturnValue = (short)(functionReturnValue + short.Parse(digit) * System.Math.Pow(16.0, j));
                                break;
                            }
                        case "A":
                            {
                                functionReturnValue = (short)(functionReturnValue + (short)(10.0 * System.Math.Pow(16.0, j)));
                                break;
                            }
                        case "B":
                            {
                                functionReturnValue = (short)(functionReturnValue + (short)(11.0 * System.Math.Pow(16.0, j)));
                                break;
                            }
                        case "C":
                            {
                                functionReturnValue = (short)(functionReturnValue + (short)(12.0 * System.Math.Pow(16.0, j)));
                                break;
                            }
                        case "D":
                            {
                                functionReturnValue = (short)(functionReturnValue + (short)(13.0 * System.Math.Pow(16.0, j)));
                                break;
                            }
                        case "E":
                            {
                                functionReturnValue = (short)(functionReturnValue + (short)(14.0 * System.Math.Pow(16.0, j)));
                                break;
                            }
                        case "F":
                            {
                                functionReturnValue = (short)(functionReturnValue + (short)(15.0 * System.Math.Pow(16.0, j)));
                                break;
                            }
                        default:
                            {
                                throw new Exception("Invalid SDigit ");
                            }
                    }
                    j = (short)(j + 1);
                }
            }
            catch (Exception)
            {
                functionReturnValue = 0;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Walks sVal from its last character to its first, parses each as a decimal digit, adds 5
        /// and appends the sum as text. For "12": '2' gives "7", then '1' gives "6", result "76"; a
        /// digit of 5 or more gives two characters, so '9' gives "14". An empty string or any
        /// non-digit returns "0".
        /// </summary>
        public static string CHexToVent(string sVal)
        {
            string functionReturnValue = null;
            string ss = "";
            ss = null;
            double aa;
            short j = 0, k = 0, m = 0;
            string zz = "";
            try
            {
                if (sVal == "")
                    throw new Exception("Sval = ");
                sVal = sVal.ToUpper();
                aa = 0;
                ss = aa.ToString();
                j = 0;
                int _loopto = sVal.Length;
                for (int i = 1; i <= _loopto; i++)
                {
                    ss = sVal.Substring(sVal.Length - i, 1);
                    k = System.Convert.ToInt16(sVal.Substring(sVal.Length - i, 1));
                    m = (short)(k + 00005);
                    j = (short)(j + 1);
                    ss = m.ToString();
                    m = (short)(20 + j);
                    zz = zz + ss;
                }
                functionReturnValue = zz;
            }

            catch (Exception)
            {
                aa = 0;
                functionReturnValue = aa.ToString();
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Bit numbers here start at 1, unlike SetBit, ClearBit, GetBit and Write_Bit, which start
        /// at 0. For MyByte 6 and MyBit 2 the mask is 2 and the result is true.
        /// </summary>
        public static bool ExamineBit(int MyByte, int MyBit)
        {
            int value = System.Convert.ToInt32(System.Math.Pow(2, MyBit - 1));
            return (MyByte & value) > 0;
        }

        /// <summary>
        /// Writes all 32 bits, most significant first, then trims leading zeros. For example 10
        /// gives "1010" and 0 gives "0"; a negative number keeps all 32 characters because its top
        /// bit is 1.
        /// </summary>
        public static string GetIntBinaryStringRemoveZeros(int n)
        {
            char[] b = new char[32]; int pos = 31; int i = 0;
            while (i<32)
            {
                if ((n & (1<<i)) != 0)
                {
                    b[pos] = '1';
                }
                else
                {
                    b[pos] = '0';
                }
                pos--;
                i++;
            }
            string str = new string(b).TrimStart('0');
            if (str == "")
            {
                str = "0";
            }

            return str;
        }

        /// <summary>
        /// Read-modify-write of one bit, numbered from 0, in a device register. The write happens
        /// only if the first read succeeded, and a successful write is followed by a read-back. It
        /// returns the first nonzero comm status seen, or 0 when the read and write both succeed.
        /// For register value 0x0004, BitNumber 0 and Value true, 0x0005 is written.
        /// </summary>
        public static ushort Write_Bit(ushort Register, ushort BitNumber, bool Value)
        {
            // '****************************************************************
            // 'Write a bit
            // '****************************************************************
            ushort Holding = 0;
            ushort err = 0;
            Holding = DeviceComm.ReadRegister(Register);
            err = (ushort)DeviceComm.Result;
            ushort NewByte = 0;
            if (Value)
            {
                NewByte = (ushort)(Holding | (ushort)(1 << BitNumber));
            }
            else
            {
                NewByte = (ushort)(Holding & ~(1 << BitNumber));
            }
            if ((err == 0))
            {
                DeviceComm.WriteRegister(Register,NewByte);
                if (DeviceComm.Result == CYNOREN_RS232.BaseComm.eCommStats.OK)
                {
                    Holding = DeviceComm.ReadRegister(Register);
                    if (DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
                    {
                        Holding = 0;
                        err = (ushort)DeviceComm.Result;
                    }
                }
                else
                {
                    Holding = 0;
                    err = (ushort)DeviceComm.Result;
                }
            }
            else
            {
                Holding = 0;
            }
            return err;
        }
        #endregion
        #region "Max & Min"
        /// <summary>
        /// On an empty list each FindMax and FindMin overload returns its starting sentinel, the
        /// type's MinValue for max and MaxValue for min, so callers must check for that before
        /// using the result as a real point.
        /// </summary>
        public static double FindMax(List<PointF> Points)
        {
            double Maxval = double.MinValue;
            foreach (PointF P in Points)
            {
                if (P.Y > Maxval)
                {
                    Maxval = P.Y;
                }
            }
            return Maxval;
        }

        public static double FindMin(List<PointF> Points)
        {
            double Minval = double.MaxValue;
            foreach (PointF P in Points)
            {
                if (P.Y < Minval)
                {
                    Minval = P.Y;
                }
            }
            return Minval;
        }

        public static short FindMax(List<short> Points)
        {
            short Maxval = short.MinValue;
            foreach (short P in Points)
            {
                if (P > Maxval)
                {
                    Maxval = P;
                }
            }
            return Maxval;
        }

        public static short FindMin(List<short> Points)
        {
            short Minval = short.MaxValue;
            foreach (short P in Points)
            {
                if (P < Minval)
                {
                    Minval = P;
                }
            }
            return Minval;
        }
        #endregion

        /// <summary>
        /// Closes the shared driver; DeviceComm must already be set by InitASMBSERIAL, otherwise
        /// this throws NullReferenceException.
        /// </summary>
        public static void DisconnectModbus()
        {
            DeviceComm.CloseDriver();
        }

        #region "Transaction Log Viewer"

        /// <summary>
        /// Shows an open-file dialog starting in the application's document folder and returns the
        /// chosen path, or an empty string when the user cancels.
        /// </summary>
        private static string GetFilePath(bool CreateIfMissing)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            string SaveFileFoler = Common.GetDefaultDocumentPath(CreateIfMissing);
            openDlg.InitialDirectory = SaveFileFoler;
            openDlg.Filter = "TransactionFile (*.*)|*.*";
            string functionReturnValue;
            if (!(openDlg.ShowDialog() == DialogResult.Cancel))
            {
                functionReturnValue = openDlg.FileName;
            }
            else
            {
                functionReturnValue = "";
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Builds the path Documents\AppSubDir and creates that folder only when CreateIfMissing is
        /// true. Any exception, for example from CreateDirectory, returns an empty string, so
        /// callers that append a file name must allow for a path that then has no folder part.
        /// </summary>
        public static string GetDefaultDocumentPath(string AppSubDir, bool CreateIfMissing)
        {
            string documentPath;
            try
            {
                documentPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                documentPath = documentPath + @"\" + AppSubDir;
                if (CreateIfMissing && !Directory.Exists(documentPath))
                {
                    Directory.CreateDirectory(documentPath);
                }
            }
            catch
            {
                return "";
            }
            return documentPath;
        }

        /// <summary>
        /// Uses the application's product name as the subfolder, which is the folder openConfigFile
        /// reads its settings from.
        /// </summary>
        public static string GetDefaultDocumentPath(bool CreateIfMissing)
        {
            return GetDefaultDocumentPath(Application.ProductName, CreateIfMissing);
        }

        #endregion
        // End of the code for the Transaction Log Viewer

        #region "CONVERTIONS"
        public static double ConvertCtoF(uint TempC)
        {
            // For example 100 gives 212. The argument is unsigned, so temperatures below 0 C
            // cannot be passed in.
            return Math.Round(TempC * 9.0 / 5 + 32);
        }

        public static double ConvertFtoC(double TempF)
        {
            // For example 212 gives 100. Math.Round uses round-half-to-even, so a result of
            // exactly x.5 goes to the nearest even whole number.
            return Math.Round((TempF - 32) * 5 / 9);
        }
        public static ushort PercentToSteps(double percent)
        {
            // For example 50 percent of 400 steps gives 200. Convert.ToUInt16 also rounds half to
            // even and throws OverflowException for a negative result or one above 65535.
            return System.Convert.ToUInt16(percent / 100 * AFRStepperSteps);
        }

        public static double StepsToPercent(short steps)
        {
            // The inverse of PercentToSteps: 200 steps of 400 gives 50, rounded to a whole
            // percent.
            return Math.Round(steps * 100.0 / AFRStepperSteps);
        }
        #endregion

        /// <summary>
        /// Shows the last transfer's status in the first two status-bar items and stores it in
        /// CommStatus. Code 0 shows Connected with a normal background. Codes 1 to 6 show a Modbus
        /// exception, and 256 or any other code shows a timeout, both in red. Every nonzero code
        /// also sets NeedToUpdateAll.
        /// </summary>
        public static short UpdateStatusBarCommStatus(StatusStrip StatusBar)
        {
            short result = (short)(DeviceComm.Result);
            switch (result)
            {
                case 0:
                    StatusBar.Items[1].Text = "Connected";
                    StatusBar.Items[0].Text = "OK";
                    StatusBar.Items[1].BackColor = System.Drawing.SystemColors.Control;
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    StatusBar.Items[0].Text = result.ToString();
                    StatusBar.Items[1].BackColor = System.Drawing.Color.Red;
                    StatusBar.Items[1].Text = "Modbus exception";
                    NeedToUpdateAll = true;
                    break;

                case 256:
                    StatusBar.Items[0].Text = result.ToString();
                    StatusBar.Items[1].BackColor = System.Drawing.Color.Red;
                    StatusBar.Items[1].Text = "Modbus Timeout";
                    NeedToUpdateAll = true;
                    break;
                default:
                    StatusBar.Items[0].Text =result.ToString();
                    StatusBar.Items[1].BackColor = System.Drawing.Color.Red;
                    StatusBar.Items[1].Text = "Modbus Timeout";
                    NeedToUpdateAll = true;
                    break;
            }
            CommStatus = result;
            return result;
        }
        /// <summary>
        /// Bit numbers start at 0: SetBit(5, 1) returns 7 and ClearBit(7, 1) returns 5. The mask
        /// comes from Math.Pow, so Bit must be a small whole number within the type's width.
        /// </summary>
        public static short SetBit(short InByte, short Bit)
        {
            return (short)(InByte | (short)System.Math.Pow(2, Bit));
        }

        public static ushort SetBit(ushort InByte, ushort Bit)
        {
            return (ushort)(InByte | (ushort)System.Math.Pow(2, Bit));
        }
        public static short ClearBit(short InByte, short Bit)
        {
            return (short)(InByte & ~(short)System.Math.Pow(2, Bit));
        }

        public static ushort ClearBit(ushort InByte, ushort Bit)
        {
            return (ushort)(InByte & ~(ushort)System.Math.Pow(2, Bit));
        }
        /// <summary>
        /// True only when the masked bit is set, with Bit numbered from 0: GetBit(6, 2) is true and
        /// GetBit(6, 0) is false.
        /// </summary>
        public static bool GetBit(short InByte, short Bit)
        {
            bool functionReturnValue;
            if ((InByte & (short)System.Math.Pow(2, Bit)) == (short)System.Math.Pow(2, Bit))
            {
                functionReturnValue = true;
            }
            else
            {
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        public static bool GetBit(ushort InByte, ushort Bit)
        {
            bool functionReturnValue;
            if ((InByte & (ushort)System.Math.Pow(2, Bit)) == (ushort)System.Math.Pow(2, Bit))
            {
                functionReturnValue = true;
            }
            else
            {
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        public static string VersionCompiled()
        {
            System.Version MyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            return String.Format("{0}", MyVersion);
        }
        /// <summary>
        /// The date comes from the assembly version numbers: Build is the day count after 1 January
        /// 2000 and Revision counts two-second steps into that day. Only the day, month and year
        /// are returned.
        /// </summary>
        public static string DateCompiled()
        {
            System.Version MyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            DateTime Bornon = default(DateTime);
            DateTime BornonDate = new DateTime(2000, 1, 1);
            BornonDate = BornonDate.AddDays(MyVersion.Build);
            Bornon = BornonDate.AddSeconds(MyVersion.Revision * 2);
            // double seconds for revision gives us 0 to 131,070 possible values.
            return String.Format("{0:MM/dd/yyyy}", Bornon);
        }

        public static string VersionDateCompiled()
        {
            return String.Format("V:{0}  {1:MM/dd/yyyy}", VersionCompiled(), DateCompiled());
        }

        #region "Max min"
        public static bool CheckMax(double maxnum, System.Windows.Forms.Control TextBoxCtrl)
        {
            if (Convert.ToDouble(TextBoxCtrl.Text) > maxnum)
            {
                TextBoxCtrl.Focus();

                DialogResult myanswer = MessageBoxEx.Show("The maximum value for " + TextBoxCtrl.Tag + " cannot be greater than" + Convert.ToString(maxnum), "Maximum Exceeded!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (myanswer == System.Windows.Forms.DialogResult.Cancel)
                {
                    Common.currentTextVal = '0'.ToString();
                    return false;
                }
                else
                {
                    TextBoxCtrl.Text = Common.currentTextVal;
                    if (double.Parse(Common.currentTextVal) == 0)
                    {
                        Common.currentTextVal = System.Convert.ToString(maxnum - 1);
                    }
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Lower-bound counterpart of CheckMax. It calls Tag.ToString, so the control's Tag must
        /// not be null, and on failure the control gets back the text stored in currentTextVal.
        /// </summary>
        public static bool CheckMin(double minnum, System.Windows.Forms.Control TextBoxCtrl)//whenever I call it, I must pass the tag of the control 
        {
            if (Convert.ToDouble(TextBoxCtrl.Text) < minnum)
            {
                MessageBoxEx.Show("The minimum value for " + TextBoxCtrl.Tag.ToString() + " cannot be less than " + minnum.ToString(), "Minimum Exceeded!");
                TextBoxCtrl.Text = Common.currentTextVal;
                TextBoxCtrl.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Busy-waits on Environment.TickCount until more than Delay milliseconds have passed. The
        /// calling thread, and with it the UI, is blocked and keeps a CPU busy for the whole wait.
        /// </summary>
        public static void Wait(int Delay)
            //Waits for "Delay" milliseconds
        {
            int pauseTime = 0;
            int StartTime = Environment.TickCount;
            do
            {
                pauseTime = Environment.TickCount;
            } while (pauseTime <= StartTime + Delay);
        }

        public static bool PasswordOK()
        {
            bool functionReturnValue = Password == PASSWORD1;
            return functionReturnValue;
        }

        /// <summary>
        /// Shows the password dialog only when Password differs from PASSWORD1, then checks again,
        /// so the result reflects whatever the dialog left in Password.
        /// </summary>
        public static bool EnterAndPasswordOK(Form Owner)
        {
            bool functionReturnValue;
            if(Password != PASSWORD1)
            {
                frmPassword.Default.ShowDialog(Owner);
            }
            functionReturnValue = PasswordOK();
            return functionReturnValue;
        }
        #region "Info"
        /// <summary>
        /// Reads seven registers from FirstRegister. Register 0 is the firmware number, shown
        /// divided by 100, so 301 becomes "3.01". Registers 2 to 6 each hold two characters, high
        /// byte first, used to build BuildDate. An ICM200 with firmware below 200, or with
        /// registers 3 to 6 all zero, gets a different byte order and turns off CheckForPassword.
        /// Version and BuildDate change only when all seven registers arrive.
        /// </summary>
        public static CYNOREN_RS232.BaseComm.eCommStats ReadDevInfo(ushort FirstRegister, ref string Version, ref string BuildDate)
        {
            List<ushort> read = DeviceComm.ReadMultiRegisters(FirstRegister, 7);
            if (DeviceComm.Result == BaseComm.eCommStats.OK)
            {
                if (read.Count == 7)
                {

                    Version = (read[0] / 100.0).ToString("F2");
                    FirmwareVersion = read[0];
                    if (myName == Common.IAMICM200 
                        && (FirmwareVersion < 200 
                        || (read[6] == 0 && read[5] == 0 && read[4] == 0 && read[3]==0)))
                    {
                        BuildDate = string.Concat((char)(read[3] >> 8), (char)(read[3] & 0xFF), (char)(read[2] & 0xFF), " ", (char)(read[4] >> 8), (char)(read[4] & 0xFF), ",", (char)(read[6] >> 8), (char)(read[6] & 0xFF), (char)(read[5] >> 8), (char)(read[5] & 0xFF));
                        CheckForPassword = false;
                    }
                    else
                    {
                        BuildDate = string.Concat((char)(read[2] >> 8), (char)(read[2] & 0xFF), (char)(read[3] >> 8), (char)(read[3] & 0xFF), " ", (char)(read[4] >> 8), (char)(read[4] & 0xFF), ",", (char)(read[5] >> 8), (char)(read[5] & 0xFF), (char)(read[6] >> 8), (char)(read[6] & 0xFF));
                        CheckForPassword = true;
                    }
                }
            }
            return DeviceComm.Result;
        }
        #endregion

        /// <summary>
        /// Recurses into GroupBox children without changing the GroupBox itself. When enabling, a
        /// control is enabled only if its Tag converts to 0 or 1 (a null Tag counts as 0); Tag "2"
        /// gives 3 after the OR and stays disabled. When disabling, every control is disabled.
        /// </summary>
        public static void EnableAllControlls(System.Windows.Forms.Control myform, bool Enable)
        {
            foreach (System.Windows.Forms.Control control in myform.Controls)
            {
                if (control is System.Windows.Forms.GroupBox)
                {
                    EnableAllControlls(control, Enable);
                }
                else
                {
                    control.Enabled = Enable == true ? ((System.Convert.ToInt16(control.Tag) | 1) == 1) : false;
                }
            }
        }
        /// <summary>
        /// Reads five registers starting at the device's password register (62 for ICM200,
        /// MB_PW_ENTRY_1 otherwise) and turns each value into one character. It stops at the first
        /// 65535 or 0, so registers holding 'a', 'b', 65535 give "ab", and five 65535 values give
        /// an empty string.
        /// </summary>
        public static string ReadPassword()
        {
            ushort BaseReg;
            List<ushort> Password;
            string passWord = "";
            int i = 0;
            switch (myName)
            {
                case Common.IAMAFR200:
                case Common.IAMAFR201:
                case Common.IAMEDG:
                    BaseReg = AFR201Regs.MB_PW_ENTRY_1;
                    break;

                case Common.IAMICM200:
                    BaseReg = 62;
                    break;
                default:
                    BaseReg = AFR201Regs.MB_PW_ENTRY_1;
                    break;
                    
            }
            Password = DeviceComm.ReadMultiRegisters(BaseReg, 5);
            
            if (Password.Count > 0)
            {
                for (i = 0; i < DevicePasswordSize; i++)
                {
                    if ((Password[i] == 65535) || (Password[i] == 0))
                    {
                        break; 
                    }
                    passWord = passWord + (char)Password[i];
                }
            }
            return passWord;
        }

        /// <summary>
        /// Writes exactly DevicePasswordSize registers: one character code per register, padded
        /// with 65535, which ReadPassword treats as the end. "ab" is sent as 'a', 'b', 65535,
        /// 65535, 65535, and characters past the fifth are dropped. Returns true when the
        /// transfer's result is OK.
        /// </summary>
        public static bool WritePassword(string Password)
        {
            List<ushort> Passwd = new List<ushort>(DevicePasswordSize);
            ushort BaseReg;
            switch (myName)
            {
                case Common.IAMAFR200:
                case Common.IAMAFR201:
                case Common.IAMEDG:
                    BaseReg = AFR201Regs.MB_PW_ENTRY_1;
                    break;

                case Common.IAMICM200:
                    BaseReg = 62;
                    break;
                default:
                    BaseReg = AFR201Regs.MB_PW_ENTRY_1;
                    break;
            }
            for (ushort i = 0; i < DevicePasswordSize; i += 1)
            {
                if (i < Password.Length)
                {
                    Passwd.Add(Password[i]);
                }
                else
                {
                    Passwd.Add(65535);
                } 
            }
            DeviceComm.WriteMulitRegisters(BaseReg, Passwd);
            return BaseComm.eCommStats.OK == DeviceComm.Result;
        }

        /// <summary>
        /// Writes 65535 to all five password registers, which ReadPassword then reads back as an
        /// empty string.
        /// </summary>
        public static void ResetPassword()
        // Resets the device password to an empty password.
        {
            List<ushort> Password = new List<ushort>(DevicePasswordSize);
            ushort BaseReg;
            switch (myName)
            {
                case Common.IAMAFR200:
                case Common.IAMAFR201:
                case Common.IAMEDG:
                    BaseReg = AFR201Regs.MB_PW_ENTRY_1;
                    break;
                case Common.IAMICM200:
                    BaseReg = 62;
                    break;
                default:
                    BaseReg = AFR201Regs.MB_PW_ENTRY_1;
                    break;
                
            }
            for (ushort i = 0; i < DevicePasswordSize; i += 1)
            {
                Password.Add(65535);
            }
            DeviceComm.WriteMulitRegisters(BaseReg, Password);
        }
        /// <summary>
        /// Linear search for the first entry whose value equals value, in the dictionary's
        /// enumeration order. If none matches it returns default(K), such as 0 or null, which
        /// callers cannot tell apart from a real key with that value.
        /// </summary>
        public static K GetMapKey<K, V>(Dictionary<K, V> map, V value)
        {
            foreach (KeyValuePair<K, V> entry in map)
            {
                if (EqualityComparer<V>.Default.Equals(entry.Value, value))
                {
                    return entry.Key;
                }
            }
            return default(K);
        }

        /// <summary>
        /// Returns the member's Description attribute if present, otherwise its name. The value
        /// must be a single named member: a combination of flags or an undefined number has no
        /// matching field, so GetField returns null.
        /// </summary>
        public static string GetStringValue(System.Enum value)
        {
            string output = null; // Name of enum
            System.Type type = value.GetType(); // Locate fieldname
            FieldInfo fi = type.GetField(value.ToString());
            // get attribute
            DescriptionAttribute[] attrs = fi.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            if (attrs.Length > 0)
            {
                output = attrs[0].Description;
            }
            else
            {
                output = value.ToString();
            }
            return output;
        }

        /// <summary>
        /// With ReadOnly false this reads the whole range at once. With ReadOnly true it keeps only
        /// addresses that are known registers marked ReadOnly or Tunable, then reads each run of
        /// consecutive addresses in one request. For kept addresses 10, 11, 12 and 20 it reads 10
        /// to 12, then 20 alone. It stops and returns at the first failed run.
        /// </summary>
        public static BaseComm.eCommStats UpdateRegisters(ushort MinReg, ushort HowMany, bool ReadOnly)
        {
            SortedList Regs = new SortedList();
            ushort lMin = 0;
            ushort lMax = 0;
            CYNOREN_RS232.BaseComm.eCommStats error = CYNOREN_RS232.BaseComm.eCommStats.OK;
            if (ReadOnly)
            {
                for (ushort i = MinReg; i < MinReg + HowMany; i++)
                {
                    if (SmartVuEC.MyRegs.MyReg.Registers.ContainsKey(i)
                        && ((SmartVuEC.MyRegs.Register(i).dataAccess & Param.CParam.ParamAccess.ReadOnly) == Param.CParam.ParamAccess.ReadOnly
                        || (SmartVuEC.MyRegs.Register(i).dataAccess & Param.CParam.ParamAccess.Tunable) == Param.CParam.ParamAccess.Tunable))
                    {
                        Regs.Add(i, SmartVuEC.MyRegs.Register(i));
                    }
                }
                for (ushort i = 0; i < Regs.Count; i++)
                {
                    lMin = System.Convert.ToUInt16( Regs.GetKey(i));
                    lMax = System.Convert.ToUInt16(Regs.GetKey(i));
                    for (int j = i; j < Regs.Count - 1; j++)
                    {
                        if ((System.Convert.ToUInt16(Regs.GetKey(j + 1)) - System.Convert.ToUInt16(Regs.GetKey(j))) == 1)
                        {
                            lMax = System.Convert.ToUInt16(Regs.GetKey(j + 1));
                            // Advancing the outer index here skips the addresses already merged
                            // into this run, so the next pass starts at the first address after
                            // the gap.
                            i++;
                        }
                        else
                        {
                            //jump out of the FOR loop
                            break;
                        }
                    }
                    error = UpdateRegisters(lMin, Convert.ToUInt16(lMax - lMin + 1));
                    if (error != BaseComm.eCommStats.OK)
                    {
                        return error;
                    }
                }
            }
            else
            {
                error = UpdateRegisters(MinReg, HowMany);
            }
            return error;
        }
        /// <summary>
        /// Reads HowMany registers from MinReg and stores each raw value into the matching register
        /// object. On a failed transfer or any exception, for example an address missing from the
        /// register map, it sets NeedToUpdateAll. It returns the driver's last result, not a status
        /// for the exception.
        /// </summary>
        public static BaseComm.eCommStats UpdateRegisters(ushort MinReg, ushort HowMany)
        {
            List<ushort> data;
            try
            {
                data = DeviceComm.ReadMultiRegisters(MinReg, HowMany);
                if (DeviceComm.Result == BaseComm.eCommStats.OK)
                {
                    for (ushort i = MinReg; i < MinReg + HowMany; i++)
                    {
                        SmartVuEC.MyRegs.Register(i).uValueRaw = data[i - MinReg];
                    }
                }
                else
                {
                    NeedToUpdateAll = true;
                }
            }
            catch
            {
                NeedToUpdateAll = true;
            }
            return DeviceComm.Result;
        }
        #region "Scaling struct"

        /// <summary>
        /// The constructor takes scaling first and offset second, the reverse of the field order,
        /// which is the order the MapConversion entries use.
        /// </summary>
        public struct Conversion
        {
            public double Offset;
            public double Scaling;
            public Conversion(double tScaling, double tOffset)
            {
                this.Offset = tOffset;
                this.Scaling = tScaling;
            }
        }
        /// <summary>
        /// All fields are private and have no accessors, so a value is fixed at construction. The
        /// node-only constructor fills in 19200 baud, 8 data bits, "None" parity and 1 stop bit.
        /// </summary>
        public struct CommSetting
        {
            private short msBaudRate;
            private short msbDataBits;
            private string msParity;
            private short msStopBits;
            private short msNode;
            public CommSetting(short tsBaudRate, short tsDataBits, string tsParity, short tsStopBits, short tsNode)
            {
                msBaudRate = tsBaudRate;
                msbDataBits = tsDataBits;
                msParity = tsParity;
                msStopBits = tsStopBits;
                msNode = tsNode;
            }
            public CommSetting(short tsNode)
                :
                this(19200, 8, "None", 1, tsNode)
            {
            }
        }
        #endregion
    }
}
