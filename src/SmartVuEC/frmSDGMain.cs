/*
 * Keeps a single settings form that polls a device's registers, shows them, and writes edits back
 * with a check after each write. Load builds the TextBoxes map from register ID to display
 * controls and wires the edit handlers. After that, every Timer1 tick calls UpdateTextBoxesALL,
 * which refreshes the shared register cache in NsCommon/MyRegs and copies the scaled values into
 * the controls. Edits go through SaveTextBoxValue to SaveValueToUnit, which writes a register and
 * reads it back until the values match. Timer1 is paused around each write so a poll cannot
 * overwrite a box in the middle of a save. Switching to another form goes through CloseMain, which
 * sets the shared quitTemp flag so that closing does not end the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using SmartVuEC;
using TranslateForm;

namespace SmartVuEC
{
    public class frmSDGMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tick counts of the hold timers (500 ms each) at which the step size grows: above 5 ticks
        /// the step is 10, above 10 ticks it is 100.
        /// </summary>
        private const int UpDownTimeHeldStep1 = 5;
        private const int UpDownTimeHeldStep2 = 10;

        /// <summary>
        /// Current step of the calibration that cmdSpeedPot_Click runs over three clicks: IDLE,
        /// then POT_TO_MAX, then POT_CALIB_FINALIZING, then back to IDLE; POT_CALIB_DONE is held
        /// only for a moment inside the third click.
        /// </summary>
        private ePotCalState PotCalState = ePotCalState.IDLE;
        /// <summary>
        /// Incremented on each Shown event.
        /// </summary>
        private int ShownCount = 0;
        /// <summary>
        /// Poll interval that UpdateTextBoxesALL restores once communication is OK again; while the
        /// device is offline it polls every 2000 ms instead.
        /// </summary>
        private int DefaultTimerInterval = 1000;

        /// <summary>
        /// Ticks counted while an up or down button is held; MouseUp sets it back to 0, and the
        /// tick handlers cap it at UpDownTimeHeldStep2 so the 100 step repeats.
        /// </summary>
        private int UpDownTimeHeld = 0;

        /// <summary>
        /// Each array gets one button in MakeControlArrays and stays null until then;
        /// MakeUIEventHandlersActive loops over both arrays.
        /// </summary>
        public System.Windows.Forms.Button[] cmdDN1; // arrays to associate up and down buttons to corresponding textboxes
        public System.Windows.Forms.Button[] cmdUP1;
        /// <summary>
        /// Key is the register ID given to each control in MakeControlArrays. Dictionary.Add throws
        /// on a duplicate key, so MakeControlArrays can run only once per form instance.
        /// </summary>
        private Dictionary<ushort, NsRegisterDisplay.RegisterDisplay> TextBoxes = new Dictionary<ushort, NsRegisterDisplay.RegisterDisplay>();

        /// <summary>
        /// Backing field for Default; the FormClosed handler added in Default sets it back to null.
        /// </summary>
        private static frmSDGMain defaultInstance;

        /// <summary>
        /// Creates the form lazily, and creates it again when the last one was disposed, so callers
        /// such as the speed-monitor or tuning forms can show it again after CloseMain has disposed
        /// it.
        /// </summary>
        public static frmSDGMain Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmSDGMain();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Private, so instances are made through Default. An exception from the designer setup or
        /// from building the register table is shown to the user and not rethrown, so the form can
        /// still be returned half built.
        /// </summary>
        private frmSDGMain()
        {
            try
            {
                //This call is required by the Windows Form Designer

                InitializeComponent();
                // A new register table replaces the shared one on each construction, so cached
                // values from an earlier instance are dropped.
                MyRegs.MyReg = new SDGRegs();
            }
            catch (Exception Excep)
            {
                NsCommon.Common.show_error("Form_Load " + Excep.ToString(), this);
            }

            // Default also stores the new instance after the constructor returns; this assignment
            // only acts when the field is still null.
            if (defaultInstance == null)
            {
                defaultInstance = this;
            }
        }

        /// <summary>
        /// Runs init first, then repeats part of its setup, opens the serial link and builds the
        /// control map. MakeControlArrays must run before adjustCulture, because adjustCulture
        /// loops over TextBoxes to set the description labels. Any failure is shown, and the title
        /// and ScreenColor are still set in finally.
        /// </summary>
        public void frmSDGMain_Load(object eventSender, System.EventArgs eventArgs)
        {
            init();   
            try
            {
                NsCommon.Common.printerArray = new short[4];
                NsCommon.Common.SDGName = "SmartVU - EC";
                NsCommon.Common.openConfigFile();
                NsCommon.Common.InitASMBSERIAL(2000);
                // Fills TextBoxes and wires the edit handlers; a failure before this line leaves
                // the button arrays null.
                MakeControlArrays();
                NsCommon.Common.SyncControl = NsCommon.Common.eComState.SAVE_CONFIG;
                NsCommon.Common.PASSWORD1 = NsCommon.Common.ReadPassword();
                adjustCulture(NsCommon.Common.culture);
                // Makes the first Timer1 tick do a full read, followed by rescaling and firmware
                // and version handling, instead of a partial refresh.
                NsCommon.Common.NeedToUpdateAll = true;
                // TempBox is where focus is parked so that no register box is left active for
                // editing.
                TempBox.Focus();
            }
            catch (Exception excep)
            {
                NsCommon.Common.show_error(excep, this);
            }
            finally
            {
                this.Text = NsCommon.Common.SDGName;
                NsCommon.Common.ScreenColor = new string[5];
            }

        }

        /// <summary>
        /// Lets the next Default access build a new form.
        /// </summary>
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        public void mnuPrint_Click(object eventSender, System.EventArgs eventArgs)
        {
            NsCommon.Common.PrintScreen(this);
        }

        /// <summary>
        /// The XMLConfig object works on the shared register table and gets the device write method
        /// as its writer, so values read from the chosen file are written to the device through
        /// that delegate.
        /// </summary>
        public void mnuFileOpen_Click(object eventSender, System.EventArgs eventArgs)
        {
            NsXMLConfig.XMLConfig configFile = new NsXMLConfig.XMLConfig(MyRegs.MyReg.Registers);
            configFile.MyWrite = new NsXMLConfig.XMLConfig.WriteReg(NsCommon.Common.DeviceComm.WriteRegister);
            configFile.ReadConfigFileDialog();
        }

        /// <summary>
        /// Saving is refused while isRunning is set; UpdateTextBoxesALL sets it when the raw
        /// velocity register is non-zero. Polling stops during the read and the dialog and is
        /// turned back on in both branches.
        /// </summary>
        public void mnuSaveAs_Click(object eventSender, System.EventArgs eventArgs)
        {
            if (NsCommon.Common.isRunning)
            {
                MessageBox.Show("System must be stopped to Save Parameters.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Timer1.Enabled = false;
            NsCommon.Common.NeedToUpdateAll = true;
            // The file is written only if this call returns OK; otherwise an error message is
            // shown and nothing is saved.
            CYNOREN_RS232.BaseComm.eCommStats CommResult = NsCommon.Common.UpdateRegisters(1, 31);

            if (CommResult == CYNOREN_RS232.BaseComm.eCommStats.OK)
            {
                NsXMLConfig.XMLConfig configFile = new NsXMLConfig.XMLConfig(MyRegs.MyReg.Registers);
                configFile.SaveConfigFileDialog();
            }
            else
            {
                MessageBox.Show(this, "Problems reading Regiters", "Error");
            }

            Timer1.Enabled = true;
        }

        /// <summary>
        /// Moves the speed-monitor form to this form's position, then closes and disposes this form
        /// through CloseMain, so the quit prompt and the application exit are skipped.
        /// </summary>
        public void menuSpeedMon_Click(object eventSender, System.EventArgs eventArgs)
        {
            frmScreen.Default.Top = this.Top;
            frmScreen.Default.Left = this.Left;
            CloseMain();
            frmScreen.Default.Show();
        }
        /// <summary>
        /// Setting quitTemp first makes FormClosing skip the quit prompt and FormClosed skip
        /// Application.Exit; FormClosed then clears quitTemp again. Timer1 is stopped before Close
        /// so no poll runs on a form that is being disposed.
        /// </summary>
        public void CloseMain()
        {
            NsCommon.Common.quitTemp = true;
            this.Timer1.Enabled = false;
            this.Close();
            Dispose();
        }
        /// <summary>
        /// With quitTemp false this close goes through the quit prompt in FormClosing.
        /// </summary>
        public void mnuExit_Click(object eventSender, System.EventArgs eventArgs)
        {
            this.Close();
        }

        public void mnuAbout_Click(object eventSender, System.EventArgs eventArgs)
        {
            frmAbout about = new frmAbout();
            about.ShowDialog(this);
        }

        /// <summary>
        /// Selects the whole value only when the control is a TextBox; for other control types
        /// nothing happens. The index must be a key in TextBoxes.
        /// </summary>
        private void selectAll(ushort index)
        {
            if (TextBoxes[index].RegisterVal is TextBox)
            {
                TextBox textBox = TextBoxes[index].RegisterVal as TextBox;
                textBox.SelectionStart = 0;
                textBox.SelectionLength = TextBoxes[index].RegisterVal.Text.Length;
            }
        }

        /// <summary>
        /// quitTemp stays true after the modal dialog closes, until FormClosed clears it, so a
        /// later close of this form skips the quit prompt.
        /// </summary>
        public void menuComm_Click(object eventSender, System.EventArgs eventArgs)
        {
            NsCommon.Common.quitTemp = true;
            new frmCommModbus().ShowDialog(this);
        }

        /// <summary>
        /// Turns file, save and calibration commands on or off with the link state. Only RegTextBox
        /// entries are changed; RegLabel entries only display values and stay as they are.
        /// </summary>
        private void OnLineEnable(bool Enable)
        {
            menuSpeedMon.Enabled = Enable;
            mnuSaveData.Enabled = Enable;
            mnuFileOpen.Enabled = Enable;
            mnuSaveAs.Enabled = Enable;
            btSaveDataToDevice.Enabled = Enable;
            cmdSpeedPot.Enabled = Enable;

            foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes)
            {
                if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
                {
                    NsRegTextBox.RegTextBox regTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
                    regTextBox.Enabled = Enable;
                }
            }           
        }

        /// <summary>
        /// Shows "0" in every mapped control and empties the three bars while the device is
        /// offline. Any exception ends the method quietly, so entries after the failing one keep
        /// their old text.
        /// </summary>
        private void Zerofields()
        {
            try
            {
                foreach (ushort Index in TextBoxes.Keys)
                {
                    TextBoxes[Index].RegisterVal.Text = "0";
                    NsCommon.Common.currentTextVal = "0";
                }
                ProgBarG.Value = 0;
                ProgBarS.Value = 0;
                ProgBarD.Value = 0;
                // lblBuild is set to the placeholder text here; ReadAndDisplayFirmwareInfo writes
                // the real value after the next full read.
                lblBuild.Text = "0 / 0000";
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// UpdateTextBoxesALL calls this on every tick. Removing each handler before adding it
        /// keeps one subscription per control, so a single edit does not save many times. The
        /// active path also copies units text, limits and display format from the register table,
        /// so limits changed by UpdateVersionSpecificItems reach the boxes.
        /// </summary>
        public void MakeUIEventHandlersActive(bool active)
        {
            if (active)
            {
                foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes)
                {
                    if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
                    {
                        NsRegTextBox.RegTextBox regTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
                        regTextBox.SaveHandler -= SaveTextBoxValue;
                        regTextBox.SaveHandler += SaveTextBoxValue;
                        regTextBox.Enter -= Text2_Enter;
                        regTextBox.Enter += Text2_Enter;
                        if (item.Value.Units != null)
                        {
                            item.Value.Units.Text = NsCommon.Common.GetStringValue(MyRegs.Register(regTextBox.Register).unitTypeDisplay);
                        }
                        // These limits replace the double.MinValue and double.MaxValue defaults
                        // set by the designer.
                        regTextBox.MaxValue = MyRegs.Register(regTextBox.Register).maxValue;
                        regTextBox.MinValue = MyRegs.Register(regTextBox.Register).minValue;
                        regTextBox.DisplayFormat = MyRegs.Register(regTextBox.Register).displayformat;
                    }
                    if (item.Value.RegisterVal is NsRegLabel.RegLabel)
                    {
                        NsRegLabel.RegLabel regLabel = (NsRegLabel.RegLabel)item.Value.RegisterVal;
                        if (item.Value.Units != null)
                        {
                            item.Value.Units.Text = NsCommon.Common.GetStringValue(MyRegs.Register(regLabel.Register).unitTypeDisplay);
                        }

                    }
                }
                // The up and down buttons share the same two handlers; cmdUP_MouseDown tells them
                // apart by the button's index in cmdUP1.
                foreach (Button item in cmdDN1)
                {
                    if (item != null)
                    {
                        item.MouseDown -= cmdUP_MouseDown;
                        item.MouseUp -= cmdUP_MouseUp;
                        item.MouseDown += cmdUP_MouseDown;
                        item.MouseUp += cmdUP_MouseUp;
                    }
                }
                foreach (Button item in cmdUP1)
                {
                    if (item != null)
                    {
                        item.MouseDown -= cmdUP_MouseDown;
                        item.MouseUp -= cmdUP_MouseUp;
                        item.MouseDown += cmdUP_MouseDown;
                        item.MouseUp += cmdUP_MouseUp;
                    }
                }
            }
            else
            {
                // The inactive path only removes handlers; units text and limits are left as they
                // are.
                foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes)
                {
                    if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
                    {
                        NsRegTextBox.RegTextBox regTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
                        regTextBox.SaveHandler -= SaveTextBoxValue;
                        regTextBox.Enter -= Text2_Enter;
                    }
                }
                foreach (Button item in cmdDN1)
                {
                    if (item != null)
                    {
                        item.MouseDown -= cmdUP_MouseDown;
                        item.MouseUp -= cmdUP_MouseUp;
                    }
                }
                foreach (Button item in cmdUP1)
                {
                    if (item != null)
                    {
                        item.MouseDown -= cmdUP_MouseDown;
                        item.MouseUp -= cmdUP_MouseUp;
                    }
                }
            }
        }
        /// <summary>
        /// Ties each display control to its register ID, replacing the designer value 65535, and
        /// files it in TextBoxes with its description label and, where there is one, a units label.
        /// _Text2_29 and _Text2_36 are not added; UpdateTextBoxesALL writes _Text2_29 directly.
        /// Adding the same register twice would throw, so this runs once, from Load.
        /// </summary>
        public void MakeControlArrays()
        {
            cmdDN1 = new Button[1];
            cmdUP1 = new Button[1];
            _Text2_0.Register = SDGRegs.XA_CrankTerminationID;
            TextBoxes.Add(_Text2_0.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_0, Label4, Label13));
            _Text2_1.Register = SDGRegs.XA_StartingFuelRampID;
            TextBoxes.Add(_Text2_1.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_1, Label11, Label14));
            _Text2_2.Register = SDGRegs.XA_StartingFuelStartPointID;
            TextBoxes.Add(_Text2_2.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_2, Label12, Label15));
            _Text2_3.Register = SDGRegs.XA_OverspeedID;
            TextBoxes.Add(_Text2_3.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_3, Label2, Label8));
            _Text2_4.Register = SDGRegs.XA_TeethID;
            // The two-argument form has no units label; MakeUIEventHandlersActive checks Units for
            // null before writing to it.
            TextBoxes.Add(_Text2_4.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_4, Label7));
            _Text2_5.Register = SDGRegs.XA_FixedSpeed1ID;
            TextBoxes.Add(_Text2_5.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_5, _Label16_0, _Label23_0));
            _Text2_6.Register = SDGRegs.XA_Droop1ID;
            TextBoxes.Add(_Text2_6.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_6, Label17, _Label22_0));
            _Text2_7.Register = SDGRegs.XA_FixedSpeed2ID;
            TextBoxes.Add(_Text2_7.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_7, Label18, Label25));
            _Text2_8.Register = SDGRegs.XA_Droop2ID;
            TextBoxes.Add(_Text2_8.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_8, Label19, _Label22_2));
            _Text2_9.Register = SDGRegs.XA_FixedSpeed3ID;
            TextBoxes.Add(_Text2_9.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_9, Label20, Label26));
            _Text2_10.Register = SDGRegs.XA_Droop3ID;
            TextBoxes.Add(_Text2_10.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_10, Label21, _Label22_3));
            _Text2_11.Register = SDGRegs.XA_RPMminID;
            TextBoxes.Add(_Text2_11.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_11, Label24, Label31));
            _Text2_12.Register = SDGRegs.XA_RPMmaxID;
            TextBoxes.Add(_Text2_12.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_12, Label27, Label32));
            _Text2_13.Register = SDGRegs.XA_DroopVarSpeedID;
            TextBoxes.Add(_Text2_13.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_13, Label28, _Label22_4));
            _Text2_14.Register = SDGRegs.XA_ADCminID;
            TextBoxes.Add(_Text2_14.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_14, Label29));
            _Text2_15.Register = SDGRegs.XA_ADCmaxID;
            TextBoxes.Add(_Text2_15.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_15, Label30));
            _Text2_16.Register = SDGRegs.XA_GainID;
            TextBoxes.Add(_Text2_16.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_16, Label5, Label1));
            _Text2_17.Register = SDGRegs.XA_StabilityID;
            TextBoxes.Add(_Text2_17.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_17, Label6, Label37));
            _Text2_18.Register = SDGRegs.XA_DerivativeID;
            TextBoxes.Add(_Text2_18.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_18, Label9, Label38));
            _Text2_19.Register = SDGRegs.XA_FuelLimitID;
            TextBoxes.Add(_Text2_19.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_19, Label44, Label46));
            _Text2_20.Register = SDGRegs.XA_SpeedRampUpID;
            TextBoxes.Add(_Text2_20.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_20, Label40, Label42));
            _Text2_21.Register = SDGRegs.XA_SpeedRampDownID;
            TextBoxes.Add(_Text2_21.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_21, Label39, Label41));
            _Text2_26.Register = SDGRegs.XA_VelocityID;
            TextBoxes.Add(_Text2_26.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_26, Label10, Label36));
            _Text2_27.Register = SDGRegs.XA_SpeedRequestID;
            TextBoxes.Add(_Text2_27.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_27, _Label16_1, _Label23_1));
            
            // Index 0 in both arrays is the only up/down pair; cmdUP_MouseDown treats index 0 as
            // the up direction.
            cmdDN1[0] = _cmdDN_0;
            cmdUP1[0] = _cmdUP_0;
            // The controls are wired only after TextBoxes is complete, because the handlers look
            // up entries by register ID.
            MakeUIEventHandlersActive(true); //set event handlers for objects
        }
        /// <summary>
        /// Setup that Load runs before its own try block. Every exception is swallowed here, so a
        /// failure in setupSystem is not reported; the title and ScreenColor are set in any case.
        /// </summary>
        public void init()
        {
            try
            {
                NsCommon.Common.printerArray = new short[4];
                NsCommon.Common.SDGName = "SmartVU - EC";
                NsCommon.Common.openConfigFile();
                NsCommon.Common.SyncControl = NsCommon.Common.eComState.SAVE_CONFIG;
                NsCommon.Common.setupSystem();
            }
            catch
            {

            }
            finally
            {
                this.Text = NsCommon.Common.SDGName;
                NsCommon.Common.ScreenColor = new string[5];
            }
        }

        /// <summary>
        /// Called by a RegTextBox SaveHandler, by the up/down path and by the calibration steps,
        /// and returns true only when the write was confirmed. Polling is paused so a tick cannot
        /// refresh the box during the write. Example: an overspeed of 1400 with a speed request of
        /// 1500 shows the warning, turns polling back on and returns false without writing.
        /// </summary>
        private bool SaveTextBoxValue(NsRegTextBox.RegTextBox sender) //save textbox value to unit
        {
            Timer1.Enabled = false;
            if (sender.Register == SDGRegs.XA_OverspeedID)
            {
                // Both values are parsed from the displayed text with Convert.ToInt16, which
                // accepts only whole-number text in the Int16 range.
                if (Convert.ToInt16(TextBoxes[SDGRegs.XA_OverspeedID].RegisterVal.Text) < Convert.ToInt16(TextBoxes[SDGRegs.XA_SpeedRequestID].RegisterVal.Text))
                {
                    MessageBox.Show("Overspeed cannot be less than Speed Request", "Minimum Exceeded!");
                    Timer1.Enabled = true;
                    return false;
                }
            }
            // The scaled value typed by the user is turned into the device's raw value by the
            // register's ConvertToRaw and then cast to ushort, which drops any fraction.
            CYNOREN_RS232.BaseComm.eCommStats CommResult = SaveValueToUnit(sender.Register, (ushort)MyRegs.Register(sender.Register).ConvertToRaw(Convert.ToDouble(sender.Value)));

            // Focus goes back to the parking box so the edited box leaves its active state.
            TempBox.Focus();
            Timer1.Enabled = true;
            return CommResult == CYNOREN_RS232.BaseComm.eCommStats.OK;
        }


        /// <summary>
        /// Writes a value and reads it back until the two match. Each write gets up to 8 reads
        /// (CheckRetry counts 7 down to 0), and there are up to 3 writes (Retry counts 2 down to
        /// 0), so at most 24 reads. If the values never match, the user sees a message and
        /// WriteError is returned. On a match, the result of the last write is returned.
        /// </summary>
        private CYNOREN_RS232.BaseComm.eCommStats SaveValueToUnit(ushort Register, ushort Value)
        {
            System.Int32 Retry = 2;
            System.Int32 CheckRetry = 7;

            UInt32 RegVal = 0xFFFF;
            // The wait cursor covers all retries and goes back to the default cursor before any
            // message is shown.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CYNOREN_RS232.BaseComm.eCommStats CommResult;
            do
            {
                CommResult = NsCommon.Common.DeviceComm.WriteRegister(Register, Value);
                MyRegs.Register(Register).ConvertToRaw(Value);
                // The read budget is reset for every new write attempt.
                CheckRetry = 7;
                do
                {
                    RegVal = NsCommon.Common.DeviceComm.ReadRegister(Register);
                    
                } while (RegVal != Value && CheckRetry-- > 0);
            } while (RegVal != Value && Retry-- > 0);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (RegVal != Value)
            {
                MessageBoxEx.Show(this, "Value did not save.");
                CommResult = CYNOREN_RS232.BaseComm.eCommStats.WriteError;
            }
            else
            {
                // Only a confirmed value goes into the cache, so the display agrees with the
                // device before the next poll.
                MyRegs.Register(Register).uValueRaw = RegVal;
            }
            return CommResult;
        }

        /// <summary>
        /// Each time the form is activated, focus moves to the parking box so no register box opens
        /// in edit mode.
        /// </summary>
        public void frmSDGMain_Activated(object eventSender, System.EventArgs eventArgs)
        {
            TempBox.Focus();
        }

        public void cmdTuneS_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_STEPPER);
        }

        public void cmdTuneO1_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_REQUEST);
        }

        public void cmdTuneP_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_FUEL_P);
        }

        public void cmdTuneI_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_FUEL_I);
        }

        public void mnuGovP_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_GOV_P);
        }

        public void mnuGovI_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_GOV_I);
        }

        public void mnuGovD_Click(object eventSender, System.EventArgs eventArgs)
        {
            setupTune(NsCommon.Common.ePing.AFR_GOV_D);
        }

        /// <summary>
        /// Stores the chosen tuning item in shared state, moves the step-tuning form to this form's
        /// position, closes this form through CloseMain and shows the tuning form.
        /// </summary>
        private void setupTune(NsCommon.Common.ePing index)
        {
            NsCommon.Common.optsets = index;

            frmStepTune.Default.Top = this.Top;
            frmStepTune.Default.Left = this.Left;
            CloseMain();
            frmStepTune.Default.Show();

        }

        /// <summary>
        /// The next Timer1 tick sees ENGINE_STOP, sets the state back to IDLE and skips that tick's
        /// refresh.
        /// </summary>
        public void cmdStopEng_Click(object eventSender, System.EventArgs eventArgs)
        {
            NsCommon.Common.SyncControl = NsCommon.Common.eComState.ENGINE_STOP;
        }

        /// <summary>
        /// Works only while the second status panel reads exactly "Connected". Click 1 enables the
        /// RPM min box. Click 2 saves RPM min, writes 1 to the ADC-min register, locks min and
        /// unlocks max. Click 3 saves RPM max, writes 1 to the ADC-max register, reports completion
        /// and returns to IDLE. Each step sets NeedToUpdateAll so the next tick rereads everything.
        /// </summary>
        public void cmdSpeedPot_Click(object eventSender, System.EventArgs eventArgs)
        {
            if (StatusBar1.Items[1].Text == "Connected") 
            { //now allow to start calibaration
                if (PotCalState == ePotCalState.IDLE)
                {
                    cmdSpeedPot.Text = "Continue";
                    potCalLabel.Text = "Set Pot to minimum and enter Speed min data";
                    PotCalState = ePotCalState.POT_TO_MAX;
                    TextBoxes[SDGRegs.XA_RPMminID].RegisterVal.Enabled = true;
                    TextBoxes[SDGRegs.XA_RPMminID].RegisterVal.Focus();
                    NsCommon.Common.NeedToUpdateAll = true;
                }//set min speed and calibrate
                else if (PotCalState == ePotCalState.POT_TO_MAX)
                {
                    cmdSpeedPot.Text = "Continue";
                    potCalLabel.Text = "Set Pot to maximum and enter Speed max data";
                    // The speed is saved before the ADC-min register is written, and the RPM min
                    // box is locked afterwards.
                    SaveTextBoxValue((NsRegTextBox.RegTextBox)TextBoxes[SDGRegs.XA_RPMminID].RegisterVal);
                    PotCal(SDGRegs.XA_ADCminID);
                    TextBoxes[SDGRegs.XA_RPMminID].RegisterVal.Enabled = false;
                    TextBoxes[SDGRegs.XA_RPMmaxID].RegisterVal.Enabled = true;
                    TextBoxes[SDGRegs.XA_RPMmaxID].RegisterVal.Focus();
                    PotCalState = ePotCalState.POT_CALIB_FINALIZING;
                    NsCommon.Common.NeedToUpdateAll = true;
                }//set max speed and finish calibration
                else
                {
                    // Only POT_CALIB_FINALIZING does any work here; in any other state this click
                    // only moves focus.
                    if (PotCalState == ePotCalState.POT_CALIB_FINALIZING)
                    {
                        cmdSpeedPot.Text = "Speed Pot Calibration";
                        TextBoxes[SDGRegs.XA_RPMminID].RegisterVal.Enabled = false;
                        TextBoxes[SDGRegs.XA_RPMmaxID].RegisterVal.Enabled = false;
                        SaveTextBoxValue((NsRegTextBox.RegTextBox)TextBoxes[SDGRegs.XA_RPMmaxID].RegisterVal);
                        potCalLabel.Text = "";
                        PotCalState = ePotCalState.POT_CALIB_DONE;
                        PotCal(SDGRegs.XA_ADCmaxID);
                        // Polling is paused while the modal message is open and turned back on
                        // afterwards.
                        Timer1.Enabled = false;
                        MessageBox.Show(this, "Calibration is Complete!", "Speed Pot Calibration");
                        Timer1.Enabled = true;
                        PotCalState = ePotCalState.IDLE;
                        NsCommon.Common.NeedToUpdateAll = true;
                    }
                    TempBox.Focus();
                }
            } //confirm connection
        }


        /// <summary>
        /// Writes the value 1 to the given register. The write result is not checked.
        /// </summary>
        private void PotCal(ushort Register)
        {
            NsCommon.Common.DeviceComm.WriteRegister(Register, 1);
        }

        /// <summary>
        /// KeyPreview is on, so keys typed in any child control reach this handler first. Escape
        /// (27) closes the form, which goes through the quit prompt. Backspace passes through
        /// unchanged, and a zero character is marked as handled.
        /// </summary>
        public void frmSDGMain_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
        {
            char keyascii = eventArgs.KeyChar;
            if (keyascii == 0x08)
            {
                //no op
            }
            else if (keyascii == 27)
            {
                Close();
            }
            eventArgs.KeyChar = keyascii;
            if (keyascii == 0)
                eventArgs.Handled = true;
        }

        /// <summary>
        /// Shows the password dialog modally only when the shared password differs from the stored
        /// one, then checks again and shows a message if it still differs. Nothing is returned.
        /// </summary>
        private void checkPassword()
        {
            if (NsCommon.Common.Password != NsCommon.Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog(this);
                if (NsCommon.Common.Password != NsCommon.Common.PASSWORD1)
                {
                    MessageBox.Show("Sorry thats not the right password");
                }
            }
        }
        /// <summary>
        /// Mouse handler for repeated value changes when button is held down
        /// </summary>
        public void cmdUP_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
            // Stops both hold timers and resumes polling. Any mouse button runs this, so it also
            // resumes polling after a right or middle press, which MouseDown paused and then
            // ignored.
            tmrPIDup.Enabled = false;
            tmrPIDdown.Enabled = false;
            Timer1.Enabled = true;
            ushort myIndex = NsCommon.Common.currentTextBox;
            // The lookup requires currentTextBox to already be a key in TextBoxes, which
            // Text2_Enter ensures once a register box has been entered while the link is
            // connected.
            NsRegTextBox.RegTextBox myText = (NsRegTextBox.RegTextBox)TextBoxes[myIndex].RegisterVal;
            // A new press starts again at the 1 step.
            UpDownTimeHeld = 0;
        }

        /// <summary>
        /// Starts a change of the current register: one immediate step of 1, then repeats through
        /// tmrPIDup or tmrPIDdown. Polling is paused first and stays paused until MouseUp.
        /// </summary>
        public void cmdUP_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            Timer1.Enabled = false;
            // MouseButtons.Left is 0x100000, so shifting right by 20 gives 1; Right gives 2 and
            // Middle gives 4. Only the left button goes on.
            Int16 mouseButton = (short)((int)eventArgs.Button >> 20); // Left 1, Right 2, Middle 4
            ushort index = 0;
            Button button = (Button)eventSender;
            // Only index 0 is treated as up; any other index takes the down path, while the
            // minimum check below runs only when the index is 1.
            index = NsCommon.Common.GetIndex(cmdUP1, button);
            if (mouseButton > 1)
            {
                return;
            }
            ushort currentTextBox = NsCommon.Common.currentTextBox;
            if (index == 0)
            {
                // For gain, derivative and stability, a press at or above the register's maxValue
                // does nothing. The check uses the cached scaled value, not the box text, and only
                // on the press, not on each timer tick.
                if ((currentTextBox == SDGRegs.XA_GainID ||
                        currentTextBox == SDGRegs.XA_DerivativeID ||
                        currentTextBox == SDGRegs.XA_StabilityID) &&
                        MyRegs.Register(currentTextBox).dValueScaled >= MyRegs.Register(currentTextBox).maxValue)
                {
                    return;
                }
            }
            if (index == 1)
            {
                if ((currentTextBox == SDGRegs.XA_GainID ||
                        currentTextBox == SDGRegs.XA_DerivativeID ||
                        currentTextBox == SDGRegs.XA_StabilityID) &&
                        MyRegs.Register(currentTextBox).dValueScaled <= MyRegs.Register(currentTextBox).minValue)
                {
                    return;
                }
            }
            short CurrentVal = Convert.ToInt16(TextBoxes[currentTextBox].RegisterVal.Text);
            // The first step of 1 happens at once; the timer adds further steps every 500 ms while
            // the button is held.
            if (index == 0)
            {
                tmrPIDup.Enabled = true;
                ChangeValueUpDownBox(1);
            }
            else
            {
                tmrPIDdown.Enabled = true;
                ChangeValueUpDownBox(-1);
            }
            // Focus stays on the edited box so its active state stays visible.
            TextBoxes[currentTextBox].RegisterVal.Focus();
        }
        /// <summary>
        /// Copies the box text to the matching progress bar. The text must be an integer between
        /// the bar's Minimum and Maximum; otherwise Convert.ToInt32 or the Value setter throws, and
        /// unlike UpdateTextBoxesALL there is no Math.Min clamp here.
        /// </summary>
        private void UpDateProgress(ushort index)
        {
            if (SDGRegs.XA_GainID == index)
            {
                ProgBarG.Value = Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
            if (SDGRegs.XA_StabilityID == index)
            {
                ProgBarS.Value = Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
            if (SDGRegs.XA_DerivativeID == index)
            {
                ProgBarD.Value = Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
        }
        /// <summary>
        /// Starts polling again. Shown also starts it after the form first appears.
        /// </summary>
        public void cmdStart_Click(object eventSender, System.EventArgs eventArgs)
        {
            Timer1.Enabled = true;
        }

        /// <summary>
        /// Stops polling until Start is pressed or an editing action turns Timer1 back on.
        /// </summary>
        public void cmdStop_Click(object eventSender, System.EventArgs eventArgs)
        {
            Timer1.Enabled = false;
        }
        /// <summary>
        /// Entering a register box makes it the target of the up/down buttons. The buttons are
        /// enabled for gain, stability or derivative and are not disabled for other boxes. While
        /// the link is not connected, focus goes back to TempBox and the previous target stays.
        /// </summary>
        private void Text2_Enter(System.Object sender, System.EventArgs e)
        {
            if (TextBoxes == null)
            {
                return;
            }
            ushort currentTextBox = 0;
            NsRegTextBox.RegTextBox enteredBox = (NsRegTextBox.RegTextBox)sender;
            //get current textbox from index
            currentTextBox = enteredBox.Register;

            if (SDGRegs.XA_GainID == currentTextBox)
            {
                UpDnEnable(true, false);
            }
            if (SDGRegs.XA_StabilityID == currentTextBox || SDGRegs.XA_DerivativeID == currentTextBox)
            {
                UpDnEnable(true, false);
            }

            if (StatusBar1.Items[1].Text != "Connected")
            {
                TempBox.Focus();
                return; // do not proceed 
            }
            // currentTextBox is the shared key that MouseDown, MouseUp and ChangeValueUpDownBox
            // use to find the box they act on.
            NsCommon.Common.currentTextBox = currentTextBox;
            //value to display in status bar
            NsCommon.Common.currentTextVal = TextBoxes[NsCommon.Common.currentTextBox].RegisterVal.Text;
        }

        /// <summary>
        /// Both buttons take the first argument; the second is not read.
        /// </summary>
        private void UpDnEnable(bool index1, bool index2)
        {
            cmdDN1[0].Enabled = index1;
            cmdUP1[0].Enabled = index1;
        }

        /// <summary>
        /// The speed gain is 60 / teeth / (16.777216 / 8), and 16.777216 / 8 is 2.097152. Example:
        /// 100 teeth gives 60 / 100 = 0.6, and 0.6 / 2.097152 ≈ 0.2861. The same gain goes to all
        /// nine speed registers, and a teeth value of 0 gives an infinite double gain.
        /// </summary>
        public void AdjustScaling()
        {
            NsCommon.Common.AFRSpeedScaling = 60 / MyRegs.Register(SDGRegs.XA_TeethID).dValueScaled / (16.777216 / 8);
            MyRegs.Register(SDGRegs.XA_CrankTerminationID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_FixedSpeed2ID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_FixedSpeed3ID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_RPMminID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_RPMmaxID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_VelocityID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_SpeedRequestID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_FixedSpeed1ID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(SDGRegs.XA_OverspeedID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
        }
        /// <summary>
        /// One poll. A full read runs when NeedToUpdateAll is set, and after an OK result it is
        /// followed by rescaling, firmware info and version limits; otherwise a partial read runs
        /// (the true flag). A link failure disables editing, zeroes the display and polls at 2000
        /// ms until the link recovers. On success the cached values are copied into the controls,
        /// and the handlers are rewired every tick.
        /// </summary>
        public void UpdateTextBoxesALL()
        {
            CYNOREN_RS232.BaseComm.eCommStats Result = CYNOREN_RS232.BaseComm.eCommStats.OK;
            try
            {
                // Update all parameters
                if (NsCommon.Common.NeedToUpdateAll)
                {
                    // The flag is cleared only on OK, so a failed full read is retried on the next
                    // tick. AdjustScaling runs after the read so it uses the fresh teeth value,
                    // and before the display so speeds are shown with the new gain.
                    Result = NsCommon.Common.UpdateRegisters(5, 31, false);
                    if (Result == CYNOREN_RS232.BaseComm.eCommStats.OK)
                    {
                        NsCommon.Common.NeedToUpdateAll = false;
                        AdjustScaling();
                        ReadAndDisplayFirmwareInfo();
                        UpdateVersionSpecificItems();
                    }
                }
                else
                {
                    Result = NsCommon.Common.UpdateRegisters(5, 31, true);
                }
                NsCommon.Common.UpdateStatusBarCommStatus(StatusBar1);
                // The check uses the connection's last result, not the local Result, so a failure
                // from any transfer in this tick counts.
                if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK) 
                {
                    OnLineEnable(false);
                    Zerofields();
                    // Setting the flag makes sure that the first good tick after recovery rescales
                    // and reapplies the version limits.
                    NsCommon.Common.NeedToUpdateAll = true;
                    Timer1.Interval = 2000;
                    return;
                }
                else 
                {
                    Timer1.Interval = DefaultTimerInterval;
                    OnLineEnable(true);

                }
                NsCommon.Common.SysTeeth = (ushort)(MyRegs.Register(SDGRegs.XA_TeethID).uValueRaw);

                NsCommon.Common.SysTeeth = (ushort)(MyRegs.Register(SDGRegs.XA_TeethID).uValueRaw);
                try
                {
                    // Any exception in this block is swallowed, so the fields after the failing
                    // line keep their previous text until a later tick gets through.
                    TextBoxes[SDGRegs.XA_CrankTerminationID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_CrankTerminationID).sValueScaled;
                    TextBoxes[SDGRegs.XA_StartingFuelRampID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_StartingFuelRampID).sValueScaled;
                    TextBoxes[SDGRegs.XA_StartingFuelStartPointID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_StartingFuelStartPointID).sValueScaled;
                    TextBoxes[SDGRegs.XA_OverspeedID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_OverspeedID).sValueScaled;
                    TextBoxes[SDGRegs.XA_TeethID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_TeethID).sValueScaled;
                    TextBoxes[SDGRegs.XA_FixedSpeed1ID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_FixedSpeed1ID).sValueScaled;
                    TextBoxes[SDGRegs.XA_Droop1ID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_Droop1ID).sValueScaled;
                    TextBoxes[SDGRegs.XA_FixedSpeed2ID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_FixedSpeed2ID).sValueScaled;
                    TextBoxes[SDGRegs.XA_Droop2ID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_Droop2ID).sValueScaled;
                    TextBoxes[SDGRegs.XA_FixedSpeed3ID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_FixedSpeed3ID).sValueScaled;
                    TextBoxes[SDGRegs.XA_Droop3ID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_Droop3ID).sValueScaled;
                    TextBoxes[SDGRegs.XA_RPMminID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_RPMminID).sValueScaled;
                    TextBoxes[SDGRegs.XA_RPMmaxID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_RPMmaxID).sValueScaled;
                    TextBoxes[SDGRegs.XA_DroopVarSpeedID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_DroopVarSpeedID).sValueScaled;
                    TextBoxes[SDGRegs.XA_ADCminID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_ADCminID).sValueScaled;
                    TextBoxes[SDGRegs.XA_ADCmaxID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_ADCmaxID).sValueScaled;
                    TextBoxes[SDGRegs.XA_GainID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_GainID).sValueScaled;
                    // The bar value is clamped to the bar's Maximum. Example: a gain of 150 with
                    // the 100 limit for older firmware shows a full bar at 100.
                    ProgBarG.Value = Math.Min((int)MyRegs.Register(SDGRegs.XA_GainID).dValueScaled, ProgBarG.Maximum);
                    ((NsRegTextBox.RegTextBox)TextBoxes[SDGRegs.XA_StabilityID].RegisterVal).Value = MyRegs.Register(SDGRegs.XA_StabilityID).dValueScaled;
                    ProgBarS.Value = Math.Min((int)MyRegs.Register(SDGRegs.XA_StabilityID).dValueScaled, ProgBarS.Maximum);
                    ((NsRegTextBox.RegTextBox)TextBoxes[SDGRegs.XA_DerivativeID].RegisterVal).Value = MyRegs.Register(SDGRegs.XA_DerivativeID).dValueScaled;
                    ProgBarD.Value = Math.Min((int)MyRegs.Register(SDGRegs.XA_DerivativeID).dValueScaled, ProgBarD.Maximum);
                    TextBoxes[SDGRegs.XA_FuelLimitID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_FuelLimitID).sValueScaled;
                    TextBoxes[SDGRegs.XA_SpeedRampUpID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_SpeedRampUpID).sValueScaled;
                    TextBoxes[SDGRegs.XA_SpeedRampDownID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_SpeedRampDownID).sValueScaled;
                    TextBoxes[SDGRegs.XA_SpeedRequestID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_SpeedRequestID).sValueScaled;
                    TextBoxes[SDGRegs.XA_VelocityID].RegisterVal.Text = MyRegs.Register(SDGRegs.XA_VelocityID).sValueScaled;
                    // The raw velocity value is shown without scaling, next to the scaled one
                    // above.
                    _Text2_29.Text = MyRegs.Register(SDGRegs.XA_VelocityID).uValueRaw.ToString(); // micro-seconds     
                    // A non-zero raw velocity counts as running. This blocks Save As and locks the
                    // teeth box, so the scaling cannot change while running.
                    NsCommon.Common.isRunning = MyRegs.Register(SDGRegs.XA_VelocityID).uValueRaw != 0;
                    TextBoxes[SDGRegs.XA_TeethID].RegisterVal.Enabled = !NsCommon.Common.isRunning;
                }
                catch { };
                // Rewiring on each tick also copies the units text and limits that
                // UpdateVersionSpecificItems may have just changed.
                MakeUIEventHandlersActive(true);

            }
            catch (Exception excep)
            {
                // Unexpected failure: polling stays off until Start is pressed, editing is
                // disabled and the status bar asks for a restart.
                Timer1.Enabled = false;

                OnLineEnable(false);
                StatusBar1.Items[0].Text = "0000";
                StatusBar1.Items[2].Text = "Unknown problem - please restart";

                // Frames of the current call stack at this catch are listed, not those of excep;
                // excep.ToString() in the next message carries the stack of the thrown exception.
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(true);
                string trace = "";
                int i = 0;

                while (i < stackTrace.FrameCount)
                {
                    System.Diagnostics.StackFrame stackFrame = stackTrace.GetFrame(i);
                    trace += " Method " + stackFrame.GetMethod();
                    trace += " FileName" + stackFrame.GetFileName();
                    trace += "Line Number" + stackFrame.GetFileLineNumber() + Environment.NewLine;
                    i++;
                }
                MessageBox.Show(trace);
                NsCommon.Common.show_error("Timer1_Timer, a modbus error occured " + excep.ToString(), this);
                MakeUIEventHandlersActive(true);
            }
        }
        /// <summary>
        /// An ENGINE_STOP request uses up one tick: the state goes back to IDLE and no refresh
        /// runs. Every other state, SAVE_CONFIG included, runs a poll.
        /// </summary>
        public void Timer1_Tick(System.Object eventSender, System.EventArgs eventArgs)
        {
            switch (NsCommon.Common.SyncControl)
            {
                case NsCommon.Common.eComState.ENGINE_STOP:
                    NsCommon.Common.SyncControl = NsCommon.Common.eComState.IDLE;
                    break;
                default:
                    UpdateTextBoxesALL();
                    break;
            }
        }
        /// <summary>
        /// Clears the Frame11 caption and shows the fuel limit box with its labels.
        /// </summary>
        public void turnOnMainDisplay()
        {
            Frame11.Text = "";   //turn off pop up frame
            TextBoxes[SDGRegs.XA_FuelLimitID].RegisterVal.Visible = true;// turn on objects
            Label44.Visible = true;
            Label46.Visible = true;
            Label56.Visible = true;
            Label57.Visible = true;
        }

        /// <summary>
        /// quitTemp is false when the close did not come from CloseMain or the comm dialog, and
        /// then the whole application exits. The flag is cleared afterwards so the next close of a
        /// new instance asks again.
        /// </summary>
        private void frmSDGMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (NsCommon.Common.quitTemp == false)
            {
                Application.Exit();
            }
            NsCommon.Common.quitTemp = false;
            Timer1.Enabled = false;
            GC.Collect();
        }

        /// <summary>
        /// Asks for confirmation only when quitTemp is false. No cancels the close. Yes ends the
        /// process at once with Environment.Exit(0), so FormClosed does not run. With quitTemp true
        /// the form closes without asking.
        /// </summary>
        private void frmSDGMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult answer;
            if (NsCommon.Common.quitTemp == false)
            {
                answer = MessageBoxEx.Show(this, "Are you sure you want to quit SmartVU? Saving to a configuation file may be important.",
                                                  "Quit SmartVU?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (answer == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    GC.Collect();
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Lets the user choose a file and parses each line as an Int16. Cancelling returns an
        /// empty list. A line that does not parse ends the read through the empty catch, and the
        /// values parsed so far are returned.
        /// </summary>
        private List<Int16> LoadDumpFromFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            List<Int16> values = new List<Int16>();
            try
            {
                dlg.FilterIndex = 1;
                dlg.Filter = "Configuration Files (*.cfg)|*.cfg|All Files (*.*)|*.*";
                dlg.Title = "Open Configuration Files";
                dlg.FileName = "";
                dlg.ShowReadOnly = false;
                dlg.ShowDialog();
                if (dlg.FileName != "")
                {
                    // The chosen path and the previous title are stored in shared state before the
                    // title is reset.
                    NsCommon.Common.sFileName = dlg.FileName;
                    NsCommon.Common.myOldName = this.Text;
                    this.Text = NsCommon.Common.SDGName;
                    System.IO.FileStream fS = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Open);
                    System.IO.TextReader tR = new System.IO.StreamReader(fS);
                    string line = null;
                    while ((line = tR.ReadLine()) != null)
                    {
                        values.Add(Convert.ToInt16(line));
                    }
                    tR.Close();
                    return values;
                }
            }
            catch (Exception e)
            {
                // nothing may be ok     
            }
            return values;
        }

        private void InitComm()
        {
            NsCommon.Common.setupSystem();
        }

        /// <summary>
        /// Points appSettings at an external file, reads HELLO, adds HELLO=WORLD and saves. If
        /// HELLO is missing, the indexer returns null and .Value throws, so the catch shows the
        /// error and ends the application.
        /// </summary>
        private void ReadConfigFile()
        {
            try
            {
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.
                    OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

                //specify the path to the external file containing the settings
                config.AppSettings.File = @"C:\temp1\ProgCongig.xml";

                string Hello = config.AppSettings.Settings["HELLO"].Value;//get the existing value from the specified file, or application configuration file, if not found.

                config.AppSettings.Settings.Add("HELLO", "WORLD");//add a new setting to the colction or change the value of an existing setting
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);//save the configuration 

                System.Configuration.ConfigurationManager.RefreshSection("appSettings");

            }
            catch (Exception x)
            {
                MessageBox.Show("Error: " + x.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Translates the form's own controls, then sets each mapped description label. The
        /// register's Description text is the lookup key in the SmartVuEC.AFR_Registers resources,
        /// and when no translation is found the Description text itself is used. Entries without a
        /// description label are skipped, and any failure is shown and not rethrown.
        /// </summary>
        public void adjustCulture(CultureInfo culture)
        {
            try
            {

                ResourceManager rm = new ResourceManager("SmartVuEC.AFR_Registers", typeof(frmSDGMain).Assembly);
                string translation = null;

                TranslateForm.TranslationHelper.TranslateForm(culture.Name, this, typeof(frmSDGMain));
                // Entries are found through TextBoxes, so before MakeControlArrays has run only
                // the form's own controls are translated.
                foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes)
                {
                    if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
                    {
                        NsRegTextBox.RegTextBox myRegTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
                        if (item.Value.Description != null)
                        {
                            translation = rm.GetString(MyRegs.Register(myRegTextBox.Register).Description, culture);
                            if (translation != null)
                            {
                                item.Value.Description.Text = translation;
                            }
                            else
                            {
                                item.Value.Description.Text = MyRegs.Register(myRegTextBox.Register).Description;
                            }
                        }

                    }
                    if (item.Value.RegisterVal is NsRegLabel.RegLabel)
                    {
                        NsRegLabel.RegLabel myRegLabel = (NsRegLabel.RegLabel)item.Value.RegisterVal;
                        if (item.Value.Description != null)
                        {
                            translation = rm.GetString(MyRegs.Register(myRegLabel.Register).Description, culture);
                            if (translation != null)
                            {
                                item.Value.Description.Text = translation;
                            }
                            else
                            {
                                item.Value.Description.Text = MyRegs.Register(myRegLabel.Register).Description;
                            }
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                MessageBoxEx.Show(this, "Translation Failed " + Exp.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        /// <summary>
        /// Writes one resource-style data line per RegLabel entry, with a fixed placeholder value.
        /// RegTextBox entries are skipped. When an entry has no description label, the line reuses
        /// the description from the previous entry.
        /// </summary>
        public void MakeXMLFile()
        {
            string description = "";
            System.IO.StreamWriter writer = new System.IO.StreamWriter(@"c:\tem1\XMLStuff.txt");
            foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes)
            {
                if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
                {
                    NsRegTextBox.RegTextBox myRegTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
                }
                if (item.Value.RegisterVal is NsRegLabel.RegLabel)
                {
                    NsRegLabel.RegLabel myRegLabel = (NsRegLabel.RegLabel)item.Value.RegisterVal;
                    if (item.Value.Description != null)
                    {
                        description = MyRegs.Register(myRegLabel.Register).Description;
                    }
                    writer.WriteLine("<data name=\"" + description + "\" xml:space=\"preserve\"><value>abcde</value> </data>");
                }
            }
            writer.Close();
        }

        /// <summary>
        /// Stores the culture in shared state so later callers of adjustCulture use it, then
        /// translates at once.
        /// </summary>
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NsCommon.Common.culture = CultureInfo.CreateSpecificCulture("zh-CN");

            adjustCulture(NsCommon.Common.culture);
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NsCommon.Common.culture = CultureInfo.CreateSpecificCulture("en-us");

            adjustCulture(NsCommon.Common.culture);
        }

        /// <summary>
        /// Sleeps 1 s on the UI thread before the first poll, so the window stays unresponsive for
        /// that second, then starts Timer1.
        /// </summary>
        private void frmSDGMain_Shown(object sender, EventArgs e)
        {
            Thread.Sleep(1000);
            Timer1.Enabled = true;
            ShownCount++;
        }

        /// <summary>
        /// Runs every 500 ms while up is held, and stops itself if the last transfer failed. Ticks
        /// 1 to 5 add 1, ticks 6 to 10 add 10, and later ticks add 100, because the count is held
        /// at 10. Example: the press adds 1, and 12 ticks (6 s) add 5×1 + 5×10 + 2×100, so the
        /// value rises by 256 in all.
        /// </summary>
        private void tmrPIDup_Tick(object sender, EventArgs e)
        {
            if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
            {
                tmrPIDup.Enabled = false;
                TempBox.Focus();
                return; // do not proceed 
            }

            UpDownTimeHeld++;
            if (UpDownTimeHeld > UpDownTimeHeldStep2)
            {
                ChangeValueUpDownBox(100);
                // Setting the count back to 10 keeps every later tick above UpDownTimeHeldStep2,
                // so the step stays 100 without the count growing.
                UpDownTimeHeld = UpDownTimeHeldStep2;
            }
            else if (UpDownTimeHeld > UpDownTimeHeldStep1)
            {
                ChangeValueUpDownBox(10);
            }
            else
            {
                ChangeValueUpDownBox(1);
            }
        }
        /// <summary>
        /// Same acceleration as tmrPIDup_Tick, with negative steps of 1, 10 and 100.
        /// </summary>
        private void tmrPIDdown_Tick(object sender, EventArgs e)
        {
            if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
            {
                tmrPIDdown.Enabled = false;
                TempBox.Focus();
                return; // do not proceed 
            }

            UpDownTimeHeld++;
            if (UpDownTimeHeld > UpDownTimeHeldStep2)
            {
                ChangeValueUpDownBox(-100);
                UpDownTimeHeld = UpDownTimeHeldStep2;
            }
            else if (UpDownTimeHeld > UpDownTimeHeldStep1)
            {
                ChangeValueUpDownBox(-10);
            }
            else
            {
                ChangeValueUpDownBox(-1);
            }
        }
        /// <summary>
        /// Adds a delta to the value shown in the current box, then sends it through
        /// SaveTextBoxValue, so each step is written and checked on the device. The text must be
        /// whole-number Int16 text; decimal text such as "12.50" makes Convert.ToInt16 throw. The
        /// Int16 addition wraps in C#'s default unchecked context, so 32767 + 100 gives -32669.
        /// </summary>
        private void ChangeValueUpDownBox(Int16 value)
        {
            Int16 CurrentVal;

            ushort currentTextBox = NsCommon.Common.currentTextBox;
            CurrentVal = Convert.ToInt16(TextBoxes[currentTextBox].RegisterVal.Text);
            CurrentVal += value;
            NsRegTextBox.RegTextBox currTextBox = (NsRegTextBox.RegTextBox)TextBoxes[currentTextBox].RegisterVal;
            currTextBox.Value = CurrentVal;
            // The save re-enables Timer1 when it finishes, so polling can resume between
            // hold-timer steps.
            SaveTextBoxValue((NsRegTextBox.RegTextBox)TextBoxes[NsCommon.Common.currentTextBox].RegisterVal);
            TextBoxes[currentTextBox].RegisterVal.Focus();
            // The bar is updated from the box text after the save.
            UpDateProgress(currentTextBox);
        }
        private void UpdateVersionSpecificItems()
        {
            // Changing Gain, Stability, Derivative range from 1 - 100 to 1 - 1000
            // This depends on Firmware version number
            if (NsCommon.Common.FirmwareVersion > 112)
            {
                // These maxValue settings feed both the up-button limit in cmdUP_MouseDown and,
                // through MakeUIEventHandlersActive, the limits of the boxes.
                MyRegs.Register(SDGRegs.XA_GainID).maxValue = 1000;
                MyRegs.Register(SDGRegs.XA_StabilityID).maxValue = 1000;
                MyRegs.Register(SDGRegs.XA_DerivativeID).maxValue = 1000;

            }
            else
            {
                MyRegs.Register(SDGRegs.XA_GainID).maxValue = 100;
                MyRegs.Register(SDGRegs.XA_StabilityID).maxValue = 100;
                MyRegs.Register(SDGRegs.XA_DerivativeID).maxValue = 100;
            }

            // The bars' maximum values follow the register limits, so UpdateTextBoxesALL clamps
            // them to 100 or 1000.
            ProgBarG.Maximum = Convert.ToInt16(MyRegs.Register(SDGRegs.XA_GainID).maxValue);
            ProgBarS.Maximum = Convert.ToInt16(MyRegs.Register(SDGRegs.XA_StabilityID).maxValue);
            ProgBarD.Maximum = Convert.ToInt16(MyRegs.Register(SDGRegs.XA_DerivativeID).maxValue);
        }

        /// <summary>
        /// Each Ctrl+Z makes the form font one point larger, with no upper limit. KeyPreview lets
        /// it work from any control.
        /// </summary>
        private void frmSDGMain_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Z) && (e.Modifiers == Keys.Control))
            {
                Font myFont = this.Font;
                float newSize = myFont.Size + 1;
                this.Font = new Font(myFont.Name, newSize);
            }
        }

        private void btSaveDataToDevice_Click(object sender, EventArgs e)
        {
            SaveTODevice();
        }

        /// <summary>
        /// Polling is paused, the SAVE command is sent, and the progress form steps through the
        /// values 0 to 22 every 10 ms, about 230 ms in all. DoEvents lets the window repaint
        /// between steps. The progress is timed and does not come from the device, and polling
        /// resumes after the progress form closes.
        /// </summary>
        private void SaveTODevice()
        {
            Timer1.Enabled = false;
            NsCommon.Common.SaveToAPing(AFR201Regs.ePingVal.SAVE);
            frmProgress.Default.Text = "Saving Data to this device";
            frmProgress.Default.Show(this);

            for (int i = 0; i <= 22; i++)
            {
                frmProgress.Default.ProgressBar1.Value = i;
                Thread.Sleep(10);
                Application.DoEvents();
            }

            frmProgress.Default.Close();
            Timer1.Enabled = true;
        }

        private void mnuSaveData_Click(object sender, EventArgs e)
        {
            SaveTODevice();
        }

        /// <summary>
        /// Reads the two registers directly from the device, bypassing the cache, and shows their
        /// numbers without formatting.
        /// </summary>
        private void ReadAndDisplayFirmwareInfo()
        {
            lblSoftVers.Text = NsCommon.Common.DeviceComm.ReadRegister(SDGRegs.XA_SoftwareVersionID).ToString();
            lblBuild.Text = NsCommon.Common.DeviceComm.ReadRegister(SDGRegs.XA_BuildDateID).ToString();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }

        /// <summary>
        /// Designer layout. Each register control starts with Register 65535 and the widest double
        /// limits until MakeControlArrays and MakeUIEventHandlersActive set the real ones. The
        /// gain, stability and derivative boxes are read-only, so they change only through the
        /// up/down buttons. Label56's click opens tuning like mnuGovP, and the hold timers tick
        /// every 500 ms against Timer1's 1000 ms.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSDGMain));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MainMenu1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnubarline4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnubarline = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComm = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpt = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpeedMon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnubarline5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.FrFIXED_SPEED_PARAMETERS = new System.Windows.Forms.GroupBox();
            this._Text2_7 = new NsRegTextBox.RegTextBox();
            this._Text2_9 = new NsRegTextBox.RegTextBox();
            this._Text2_6 = new NsRegTextBox.RegTextBox();
            this._Text2_8 = new NsRegTextBox.RegTextBox();
            this._Text2_10 = new NsRegTextBox.RegTextBox();
            this._Text2_5 = new NsRegTextBox.RegTextBox();
            this.Label59 = new System.Windows.Forms.Label();
            this.Label79 = new System.Windows.Forms.Label();
            this.Label60 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this._Label22_3 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this._Label22_2 = new System.Windows.Forms.Label();
            this._Label23_0 = new System.Windows.Forms.Label();
            this._Label22_0 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this._Label16_0 = new System.Windows.Forms.Label();
            this.FrStartingParameters = new System.Windows.Forms.GroupBox();
            this._Text2_1 = new NsRegTextBox.RegTextBox();
            this._Text2_2 = new NsRegTextBox.RegTextBox();
            this._Text2_0 = new NsRegTextBox.RegTextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.cmdStopEng2 = new System.Windows.Forms.Button();
            this.btSaveDataToDevice = new System.Windows.Forms.Button();
            this.cmdStart = new System.Windows.Forms.Button();
            this.cmdStop = new System.Windows.Forms.Button();
            this.FrENGINE_DATA = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this._Text2_26 = new NsRegLabel.RegLabel();
            this._Text2_27 = new NsRegLabel.RegLabel();
            this._Text2_29 = new NsRegLabel.RegLabel();
            this._Label16_1 = new System.Windows.Forms.Label();
            this._Label23_1 = new System.Windows.Forms.Label();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label45 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.Label41 = new System.Windows.Forms.Label();
            this.Label42 = new System.Windows.Forms.Label();
            this.FrSETUP_SAFETY = new System.Windows.Forms.GroupBox();
            this._Text2_4 = new NsRegTextBox.RegTextBox();
            this._Text2_3 = new NsRegTextBox.RegTextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this._Text2_21 = new NsRegTextBox.RegTextBox();
            this._Text2_20 = new NsRegTextBox.RegTextBox();
            this.fraSystemInfo = new System.Windows.Forms.GroupBox();
            this.lbSoftwareVer = new System.Windows.Forms.Label();
            this.LbBuildDate = new System.Windows.Forms.Label();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lblSoftVers = new System.Windows.Forms.Label();
            this.fraENGINE_RESPONSE_PARAMETERS = new System.Windows.Forms.GroupBox();
            this.fraGovernor = new System.Windows.Forms.GroupBox();
            this.Label9 = new System.Windows.Forms.Label();
            this._cmdUP_0 = new System.Windows.Forms.Button();
            this._cmdDN_0 = new System.Windows.Forms.Button();
            this.Frame11 = new System.Windows.Forms.GroupBox();
            this._Text2_36 = new NsRegTextBox.RegTextBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.Label44 = new System.Windows.Forms.Label();
            this._Text2_19 = new NsRegTextBox.RegTextBox();
            this.Label56 = new System.Windows.Forms.Label();
            this.Label57 = new System.Windows.Forms.Label();
            this.Label43 = new System.Windows.Forms.Label();
            this.ProgBarG = new System.Windows.Forms.ProgressBar();
            this._Text2_16 = new NsRegTextBox.RegTextBox();
            this._Text2_17 = new NsRegTextBox.RegTextBox();
            this._Text2_18 = new NsRegTextBox.RegTextBox();
            this.ProgBarS = new System.Windows.Forms.ProgressBar();
            this.ProgBarD = new System.Windows.Forms.ProgressBar();
            this.Image3 = new System.Windows.Forms.PictureBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.Label34 = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.VARIABLE_SPEED_PARAMETERS = new System.Windows.Forms.GroupBox();
            this._Text2_15 = new NsRegLabel.RegLabel();
            this._Text2_14 = new NsRegLabel.RegLabel();
            this.cmdSpeedPot = new System.Windows.Forms.Button();
            this._Text2_13 = new NsRegTextBox.RegTextBox();
            this._Text2_11 = new NsRegTextBox.RegTextBox();
            this.Label87 = new System.Windows.Forms.Label();
            this.potCalLabel = new System.Windows.Forms.Label();
            this._Label22_4 = new System.Windows.Forms.Label();
            this.Label32 = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this._Text2_12 = new NsRegTextBox.RegTextBox();
            this.StatusBar1 = new System.Windows.Forms.StatusStrip();
            this._StatusBar1_Panel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._StatusBar1_Panel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this._StatusBar1_Panel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.UpDown1 = new System.Windows.Forms.Label();
            this.UpDown2 = new System.Windows.Forms.Label();
            this.TempBox = new System.Windows.Forms.TextBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.CommonDialog1Open = new System.Windows.Forms.OpenFileDialog();
            this.CommonDialog1Save = new System.Windows.Forms.SaveFileDialog();
            this.tmrPIDup = new System.Windows.Forms.Timer(this.components);
            this.tmrPIDdown = new System.Windows.Forms.Timer(this.components);
            this.MainMenu1.SuspendLayout();
            this.FrFIXED_SPEED_PARAMETERS.SuspendLayout();
            this.FrStartingParameters.SuspendLayout();
            this.FrENGINE_DATA.SuspendLayout();
            this.FrSETUP_SAFETY.SuspendLayout();
            this.fraSystemInfo.SuspendLayout();
            this.fraENGINE_RESPONSE_PARAMETERS.SuspendLayout();
            this.fraGovernor.SuspendLayout();
            this.Frame11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Image3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.VARIABLE_SPEED_PARAMETERS.SuspendLayout();
            this.StatusBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu1
            // 
            this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuConf,
            this.menuOpt});
            resources.ApplyResources(this.MainMenu1, "MainMenu1");
            this.MainMenu1.Name = "MainMenu1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpen,
            this.mnuSaveAs,
            this.mnubarline4,
            this.mnuPrint,
            this.mnubarline,
            this.mnuExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Name = "mnuFileOpen";
            resources.ApplyResources(this.mnuFileOpen, "mnuFileOpen");
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Name = "mnuSaveAs";
            resources.ApplyResources(this.mnuSaveAs, "mnuSaveAs");
            this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
            // 
            // mnubarline4
            // 
            this.mnubarline4.Name = "mnubarline4";
            resources.ApplyResources(this.mnubarline4, "mnubarline4");
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            resources.ApplyResources(this.mnuPrint, "mnuPrint");
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnubarline
            // 
            this.mnubarline.Name = "mnubarline";
            resources.ApplyResources(this.mnubarline, "mnubarline");
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // menuConf
            // 
            this.menuConf.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaveData,
            this.menuComm,
            this.languageToolStripMenuItem});
            this.menuConf.Name = "menuConf";
            resources.ApplyResources(this.menuConf, "menuConf");
            // 
            // mnuSaveData
            // 
            this.mnuSaveData.Name = "mnuSaveData";
            resources.ApplyResources(this.mnuSaveData, "mnuSaveData");
            this.mnuSaveData.Click += new System.EventHandler(this.mnuSaveData_Click);
            // 
            // menuComm
            // 
            this.menuComm.Name = "menuComm";
            resources.ApplyResources(this.menuComm, "menuComm");
            this.menuComm.Click += new System.EventHandler(this.menuComm_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            resources.ApplyResources(this.chineseToolStripMenuItem, "chineseToolStripMenuItem");
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            // 
            // menuOpt
            // 
            this.menuOpt.BackColor = System.Drawing.SystemColors.Control;
            this.menuOpt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSpeedMon,
            this.mnubarline5,
            this.mnuAbout});
            this.menuOpt.Name = "menuOpt";
            resources.ApplyResources(this.menuOpt, "menuOpt");
            // 
            // menuSpeedMon
            // 
            this.menuSpeedMon.Name = "menuSpeedMon";
            resources.ApplyResources(this.menuSpeedMon, "menuSpeedMon");
            this.menuSpeedMon.Click += new System.EventHandler(this.menuSpeedMon_Click);
            // 
            // mnubarline5
            // 
            this.mnubarline5.Name = "mnubarline5";
            resources.ApplyResources(this.mnubarline5, "mnubarline5");
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // FrFIXED_SPEED_PARAMETERS
            // 
            this.FrFIXED_SPEED_PARAMETERS.BackColor = System.Drawing.SystemColors.Control;
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Text2_7);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Text2_9);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Text2_6);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Text2_8);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Text2_10);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Text2_5);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label59);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label79);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label60);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label26);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Label22_3);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label25);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Label22_2);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Label23_0);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Label22_0);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label21);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label20);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label19);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label18);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this.Label17);
            this.FrFIXED_SPEED_PARAMETERS.Controls.Add(this._Label16_0);
            resources.ApplyResources(this.FrFIXED_SPEED_PARAMETERS, "FrFIXED_SPEED_PARAMETERS");
            this.FrFIXED_SPEED_PARAMETERS.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.FrFIXED_SPEED_PARAMETERS.Name = "FrFIXED_SPEED_PARAMETERS";
            this.FrFIXED_SPEED_PARAMETERS.TabStop = false;
            // 
            // _Text2_7
            // 
            this._Text2_7.AcceptsReturn = true;
            this._Text2_7.ActiveColor = System.Drawing.Color.Red;
            this._Text2_7.AllowNegative = true;
            this._Text2_7.BackColor = System.Drawing.Color.White;
            this._Text2_7.CheckMinMax = true;
            this._Text2_7.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_7.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_7, "_Text2_7");
            this._Text2_7.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_7.Masked = NsRegTextBox.Mask.None;
            this._Text2_7.MaxValue = double.MaxValue;
            this._Text2_7.MinValue = double.MinValue;
            this._Text2_7.Name = "_Text2_7";
            this._Text2_7.NameTag = "";
            this._Text2_7.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_7.Register = 65535;
            this._Text2_7.Tag = "Fixed Speed 2";
            this._Text2_7.Unit = NsRegTextBox.Units.None;
            this._Text2_7.Value = 0D;
            this._Text2_7.ValueDirty = true;
            // 
            // _Text2_9
            // 
            this._Text2_9.AcceptsReturn = true;
            this._Text2_9.ActiveColor = System.Drawing.Color.Red;
            this._Text2_9.AllowNegative = true;
            this._Text2_9.BackColor = System.Drawing.Color.White;
            this._Text2_9.CheckMinMax = true;
            this._Text2_9.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_9.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_9, "_Text2_9");
            this._Text2_9.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_9.Masked = NsRegTextBox.Mask.None;
            this._Text2_9.MaxValue = double.MaxValue;
            this._Text2_9.MinValue = double.MinValue;
            this._Text2_9.Name = "_Text2_9";
            this._Text2_9.NameTag = "";
            this._Text2_9.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_9.Register = 65535;
            this._Text2_9.Tag = "Fixed Speed 3";
            this._Text2_9.Unit = NsRegTextBox.Units.None;
            this._Text2_9.Value = 0D;
            this._Text2_9.ValueDirty = true;
            // 
            // _Text2_6
            // 
            this._Text2_6.AcceptsReturn = true;
            this._Text2_6.ActiveColor = System.Drawing.Color.Red;
            this._Text2_6.AllowNegative = true;
            this._Text2_6.BackColor = System.Drawing.Color.White;
            this._Text2_6.CheckMinMax = true;
            this._Text2_6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_6.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_6, "_Text2_6");
            this._Text2_6.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_6.Masked = NsRegTextBox.Mask.None;
            this._Text2_6.MaxValue = double.MaxValue;
            this._Text2_6.MinValue = double.MinValue;
            this._Text2_6.Name = "_Text2_6";
            this._Text2_6.NameTag = "";
            this._Text2_6.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_6.Register = 65535;
            this._Text2_6.Tag = "Droop 1";
            this._Text2_6.Unit = NsRegTextBox.Units.None;
            this._Text2_6.Value = 0D;
            this._Text2_6.ValueDirty = true;
            // 
            // _Text2_8
            // 
            this._Text2_8.AcceptsReturn = true;
            this._Text2_8.ActiveColor = System.Drawing.Color.Red;
            this._Text2_8.AllowNegative = true;
            this._Text2_8.BackColor = System.Drawing.Color.White;
            this._Text2_8.CheckMinMax = true;
            this._Text2_8.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_8.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_8, "_Text2_8");
            this._Text2_8.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_8.Masked = NsRegTextBox.Mask.None;
            this._Text2_8.MaxValue = double.MaxValue;
            this._Text2_8.MinValue = double.MinValue;
            this._Text2_8.Name = "_Text2_8";
            this._Text2_8.NameTag = "";
            this._Text2_8.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_8.Register = 65535;
            this._Text2_8.Tag = "Droop 2";
            this._Text2_8.Unit = NsRegTextBox.Units.None;
            this._Text2_8.Value = 0D;
            this._Text2_8.ValueDirty = true;
            // 
            // _Text2_10
            // 
            this._Text2_10.AcceptsReturn = true;
            this._Text2_10.ActiveColor = System.Drawing.Color.Red;
            this._Text2_10.AllowNegative = true;
            this._Text2_10.BackColor = System.Drawing.Color.White;
            this._Text2_10.CheckMinMax = true;
            this._Text2_10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_10.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_10, "_Text2_10");
            this._Text2_10.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_10.Masked = NsRegTextBox.Mask.None;
            this._Text2_10.MaxValue = double.MaxValue;
            this._Text2_10.MinValue = double.MinValue;
            this._Text2_10.Name = "_Text2_10";
            this._Text2_10.NameTag = "";
            this._Text2_10.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_10.Register = 65535;
            this._Text2_10.Tag = "Droop 3";
            this._Text2_10.Unit = NsRegTextBox.Units.None;
            this._Text2_10.Value = 0D;
            this._Text2_10.ValueDirty = true;
            // 
            // _Text2_5
            // 
            this._Text2_5.AcceptsReturn = true;
            this._Text2_5.ActiveColor = System.Drawing.Color.Red;
            this._Text2_5.AllowNegative = true;
            this._Text2_5.BackColor = System.Drawing.Color.White;
            this._Text2_5.CheckMinMax = true;
            this._Text2_5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_5.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_5, "_Text2_5");
            this._Text2_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_5.Masked = NsRegTextBox.Mask.None;
            this._Text2_5.MaxValue = double.MaxValue;
            this._Text2_5.MinValue = double.MinValue;
            this._Text2_5.Name = "_Text2_5";
            this._Text2_5.NameTag = "";
            this._Text2_5.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_5.Register = 65535;
            this._Text2_5.Tag = "Fixed Speed 1";
            this._Text2_5.Unit = NsRegTextBox.Units.None;
            this._Text2_5.Value = 0D;
            this._Text2_5.ValueDirty = true;
            // 
            // Label59
            // 
            resources.ApplyResources(this.Label59, "Label59");
            this.Label59.BackColor = System.Drawing.Color.Transparent;
            this.Label59.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label59.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.Label59.Name = "Label59";
            // 
            // Label79
            // 
            resources.ApplyResources(this.Label79, "Label79");
            this.Label79.BackColor = System.Drawing.Color.Transparent;
            this.Label79.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label79.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.Label79.Name = "Label79";
            // 
            // Label60
            // 
            resources.ApplyResources(this.Label60, "Label60");
            this.Label60.BackColor = System.Drawing.Color.Transparent;
            this.Label60.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label60.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.Label60.Name = "Label60";
            // 
            // Label26
            // 
            resources.ApplyResources(this.Label26, "Label26");
            this.Label26.BackColor = System.Drawing.SystemColors.Control;
            this.Label26.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label26.Name = "Label26";
            // 
            // _Label22_3
            // 
            resources.ApplyResources(this._Label22_3, "_Label22_3");
            this._Label22_3.BackColor = System.Drawing.SystemColors.Control;
            this._Label22_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label22_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label22_3.Name = "_Label22_3";
            // 
            // Label25
            // 
            resources.ApplyResources(this.Label25, "Label25");
            this.Label25.BackColor = System.Drawing.SystemColors.Control;
            this.Label25.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label25.Name = "Label25";
            // 
            // _Label22_2
            // 
            resources.ApplyResources(this._Label22_2, "_Label22_2");
            this._Label22_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label22_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label22_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label22_2.Name = "_Label22_2";
            // 
            // _Label23_0
            // 
            resources.ApplyResources(this._Label23_0, "_Label23_0");
            this._Label23_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label23_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label23_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label23_0.Name = "_Label23_0";
            // 
            // _Label22_0
            // 
            resources.ApplyResources(this._Label22_0, "_Label22_0");
            this._Label22_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label22_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label22_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label22_0.Name = "_Label22_0";
            // 
            // Label21
            // 
            resources.ApplyResources(this.Label21, "Label21");
            this.Label21.BackColor = System.Drawing.SystemColors.Control;
            this.Label21.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label21.Name = "Label21";
            // 
            // Label20
            // 
            resources.ApplyResources(this.Label20, "Label20");
            this.Label20.BackColor = System.Drawing.SystemColors.Control;
            this.Label20.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label20.Name = "Label20";
            // 
            // Label19
            // 
            resources.ApplyResources(this.Label19, "Label19");
            this.Label19.BackColor = System.Drawing.SystemColors.Control;
            this.Label19.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label19.Name = "Label19";
            // 
            // Label18
            // 
            resources.ApplyResources(this.Label18, "Label18");
            this.Label18.BackColor = System.Drawing.SystemColors.Control;
            this.Label18.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label18.Name = "Label18";
            // 
            // Label17
            // 
            resources.ApplyResources(this.Label17, "Label17");
            this.Label17.BackColor = System.Drawing.SystemColors.Control;
            this.Label17.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label17.Name = "Label17";
            // 
            // _Label16_0
            // 
            resources.ApplyResources(this._Label16_0, "_Label16_0");
            this._Label16_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label16_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label16_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label16_0.Name = "_Label16_0";
            // 
            // FrStartingParameters
            // 
            this.FrStartingParameters.BackColor = System.Drawing.SystemColors.Control;
            this.FrStartingParameters.Controls.Add(this._Text2_1);
            this.FrStartingParameters.Controls.Add(this._Text2_2);
            this.FrStartingParameters.Controls.Add(this._Text2_0);
            this.FrStartingParameters.Controls.Add(this.Label15);
            this.FrStartingParameters.Controls.Add(this.Label14);
            this.FrStartingParameters.Controls.Add(this.Label13);
            this.FrStartingParameters.Controls.Add(this.Label12);
            this.FrStartingParameters.Controls.Add(this.Label11);
            this.FrStartingParameters.Controls.Add(this.Label4);
            resources.ApplyResources(this.FrStartingParameters, "FrStartingParameters");
            this.FrStartingParameters.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.FrStartingParameters.Name = "FrStartingParameters";
            this.FrStartingParameters.TabStop = false;
            // 
            // _Text2_1
            // 
            this._Text2_1.AcceptsReturn = true;
            this._Text2_1.ActiveColor = System.Drawing.Color.Red;
            this._Text2_1.AllowNegative = true;
            this._Text2_1.BackColor = System.Drawing.Color.White;
            this._Text2_1.CheckMinMax = true;
            this._Text2_1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_1.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_1, "_Text2_1");
            this._Text2_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_1.Masked = NsRegTextBox.Mask.None;
            this._Text2_1.MaxValue = double.MaxValue;
            this._Text2_1.MinValue = double.MinValue;
            this._Text2_1.Name = "_Text2_1";
            this._Text2_1.NameTag = "";
            this._Text2_1.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_1.Register = 65535;
            this._Text2_1.Tag = "Throttle Ramp Time";
            this._Text2_1.Unit = NsRegTextBox.Units.None;
            this._Text2_1.Value = 0D;
            this._Text2_1.ValueDirty = true;
            // 
            // _Text2_2
            // 
            this._Text2_2.AcceptsReturn = true;
            this._Text2_2.ActiveColor = System.Drawing.Color.Red;
            this._Text2_2.AllowNegative = true;
            this._Text2_2.BackColor = System.Drawing.Color.White;
            this._Text2_2.CheckMinMax = true;
            this._Text2_2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_2.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_2, "_Text2_2");
            this._Text2_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_2.Masked = NsRegTextBox.Mask.None;
            this._Text2_2.MaxValue = double.MaxValue;
            this._Text2_2.MinValue = double.MinValue;
            this._Text2_2.Name = "_Text2_2";
            this._Text2_2.NameTag = "";
            this._Text2_2.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_2.Register = 65535;
            this._Text2_2.Tag = "Throttle Begin Point";
            this._Text2_2.Unit = NsRegTextBox.Units.None;
            this._Text2_2.Value = 0D;
            this._Text2_2.ValueDirty = true;
            // 
            // _Text2_0
            // 
            this._Text2_0.AcceptsReturn = true;
            this._Text2_0.ActiveColor = System.Drawing.Color.Red;
            this._Text2_0.AllowNegative = true;
            this._Text2_0.BackColor = System.Drawing.Color.White;
            this._Text2_0.CheckMinMax = true;
            this._Text2_0.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_0.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_0, "_Text2_0");
            this._Text2_0.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_0.Masked = NsRegTextBox.Mask.None;
            this._Text2_0.MaxValue = double.MaxValue;
            this._Text2_0.MinValue = double.MinValue;
            this._Text2_0.Name = "_Text2_0";
            this._Text2_0.NameTag = "";
            this._Text2_0.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_0.Register = 65535;
            this._Text2_0.Tag = "Crank Termination";
            this._Text2_0.Unit = NsRegTextBox.Units.None;
            this._Text2_0.Value = 0D;
            this._Text2_0.ValueDirty = true;
            // 
            // Label15
            // 
            resources.ApplyResources(this.Label15, "Label15");
            this.Label15.BackColor = System.Drawing.SystemColors.Control;
            this.Label15.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label15.Name = "Label15";
            // 
            // Label14
            // 
            resources.ApplyResources(this.Label14, "Label14");
            this.Label14.BackColor = System.Drawing.SystemColors.Control;
            this.Label14.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label14.Name = "Label14";
            // 
            // Label13
            // 
            resources.ApplyResources(this.Label13, "Label13");
            this.Label13.BackColor = System.Drawing.SystemColors.Control;
            this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label13.Name = "Label13";
            // 
            // Label12
            // 
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.BackColor = System.Drawing.SystemColors.Control;
            this.Label12.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label12.Name = "Label12";
            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Name = "Label11";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Name = "Label4";
            // 
            // cmdStopEng2
            // 
            this.cmdStopEng2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStopEng2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.cmdStopEng2, "cmdStopEng2");
            this.cmdStopEng2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStopEng2.Name = "cmdStopEng2";
            this.cmdStopEng2.UseVisualStyleBackColor = false;
            // 
            // btSaveDataToDevice
            // 
            resources.ApplyResources(this.btSaveDataToDevice, "btSaveDataToDevice");
            this.btSaveDataToDevice.BackColor = System.Drawing.SystemColors.Control;
            this.btSaveDataToDevice.Cursor = System.Windows.Forms.Cursors.Default;
            this.btSaveDataToDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btSaveDataToDevice.Name = "btSaveDataToDevice";
            this.btSaveDataToDevice.UseVisualStyleBackColor = false;
            this.btSaveDataToDevice.Click += new System.EventHandler(this.btSaveDataToDevice_Click);
            // 
            // cmdStart
            // 
            this.cmdStart.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.cmdStart, "cmdStart");
            this.cmdStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.UseVisualStyleBackColor = false;
            this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
            // 
            // cmdStop
            // 
            this.cmdStop.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStop.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.cmdStop, "cmdStop");
            this.cmdStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.UseVisualStyleBackColor = false;
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // FrENGINE_DATA
            // 
            this.FrENGINE_DATA.BackColor = System.Drawing.SystemColors.Control;
            this.FrENGINE_DATA.Controls.Add(this.label52);
            this.FrENGINE_DATA.Controls.Add(this._Text2_26);
            this.FrENGINE_DATA.Controls.Add(this._Text2_27);
            this.FrENGINE_DATA.Controls.Add(this._Text2_29);
            this.FrENGINE_DATA.Controls.Add(this._Label16_1);
            this.FrENGINE_DATA.Controls.Add(this._Label23_1);
            this.FrENGINE_DATA.Controls.Add(this.Label36);
            this.FrENGINE_DATA.Controls.Add(this.Label10);
            this.FrENGINE_DATA.Controls.Add(this.Label45);
            resources.ApplyResources(this.FrENGINE_DATA, "FrENGINE_DATA");
            this.FrENGINE_DATA.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.FrENGINE_DATA.Name = "FrENGINE_DATA";
            this.FrENGINE_DATA.TabStop = false;
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.BackColor = System.Drawing.SystemColors.Control;
            this.label52.Cursor = System.Windows.Forms.Cursors.Default;
            this.label52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label52.Name = "label52";
            // 
            // _Text2_26
            // 
            this._Text2_26.ActiveColor = System.Drawing.Color.Red;
            this._Text2_26.AllowNegative = true;
            this._Text2_26.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this._Text2_26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Text2_26.CheckMinMax = false;
            this._Text2_26.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_26, "_Text2_26");
            this._Text2_26.ForeColor = System.Drawing.Color.Maroon;
            this._Text2_26.Masked = NsRegLabel.Mask.None;
            this._Text2_26.MaxValue = double.MaxValue;
            this._Text2_26.MinValue = double.MinValue;
            this._Text2_26.Name = "_Text2_26";
            this._Text2_26.NameTag = "";
            this._Text2_26.Register = 65535;
            this._Text2_26.Unit = NsRegLabel.Units.None;
            this._Text2_26.Value = 2000D;
            this._Text2_26.ValueDirty = true;
            // 
            // _Text2_27
            // 
            this._Text2_27.ActiveColor = System.Drawing.Color.Red;
            this._Text2_27.AllowNegative = true;
            this._Text2_27.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this._Text2_27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Text2_27.CheckMinMax = false;
            this._Text2_27.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_27, "_Text2_27");
            this._Text2_27.ForeColor = System.Drawing.Color.Maroon;
            this._Text2_27.Masked = NsRegLabel.Mask.None;
            this._Text2_27.MaxValue = double.MaxValue;
            this._Text2_27.MinValue = double.MinValue;
            this._Text2_27.Name = "_Text2_27";
            this._Text2_27.NameTag = "";
            this._Text2_27.Register = 65535;
            this._Text2_27.Unit = NsRegLabel.Units.None;
            this._Text2_27.Value = 0D;
            this._Text2_27.ValueDirty = true;
            // 
            // _Text2_29
            // 
            this._Text2_29.ActiveColor = System.Drawing.Color.Red;
            this._Text2_29.AllowNegative = true;
            this._Text2_29.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this._Text2_29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Text2_29.CheckMinMax = false;
            this._Text2_29.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_29, "_Text2_29");
            this._Text2_29.ForeColor = System.Drawing.Color.Maroon;
            this._Text2_29.Masked = NsRegLabel.Mask.None;
            this._Text2_29.MaxValue = double.MaxValue;
            this._Text2_29.MinValue = double.MinValue;
            this._Text2_29.Name = "_Text2_29";
            this._Text2_29.NameTag = "";
            this._Text2_29.Register = 65535;
            this._Text2_29.Unit = NsRegLabel.Units.None;
            this._Text2_29.Value = 0D;
            this._Text2_29.ValueDirty = true;
            // 
            // _Label16_1
            // 
            resources.ApplyResources(this._Label16_1, "_Label16_1");
            this._Label16_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label16_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label16_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label16_1.Name = "_Label16_1";
            // 
            // _Label23_1
            // 
            resources.ApplyResources(this._Label23_1, "_Label23_1");
            this._Label23_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label23_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label23_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label23_1.Name = "_Label23_1";
            // 
            // Label36
            // 
            resources.ApplyResources(this.Label36, "Label36");
            this.Label36.BackColor = System.Drawing.SystemColors.Control;
            this.Label36.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label36.Name = "Label36";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Name = "Label10";
            // 
            // Label45
            // 
            resources.ApplyResources(this.Label45, "Label45");
            this.Label45.BackColor = System.Drawing.SystemColors.Control;
            this.Label45.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label45.Name = "Label45";
            // 
            // Label39
            // 
            resources.ApplyResources(this.Label39, "Label39");
            this.Label39.BackColor = System.Drawing.SystemColors.Control;
            this.Label39.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label39.Name = "Label39";
            // 
            // Label40
            // 
            resources.ApplyResources(this.Label40, "Label40");
            this.Label40.BackColor = System.Drawing.SystemColors.Control;
            this.Label40.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label40.Name = "Label40";
            // 
            // Label41
            // 
            resources.ApplyResources(this.Label41, "Label41");
            this.Label41.BackColor = System.Drawing.SystemColors.Control;
            this.Label41.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label41.Name = "Label41";
            // 
            // Label42
            // 
            resources.ApplyResources(this.Label42, "Label42");
            this.Label42.BackColor = System.Drawing.SystemColors.Control;
            this.Label42.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label42.Name = "Label42";
            // 
            // FrSETUP_SAFETY
            // 
            this.FrSETUP_SAFETY.BackColor = System.Drawing.SystemColors.Control;
            this.FrSETUP_SAFETY.Controls.Add(this._Text2_4);
            this.FrSETUP_SAFETY.Controls.Add(this._Text2_3);
            this.FrSETUP_SAFETY.Controls.Add(this.Label8);
            this.FrSETUP_SAFETY.Controls.Add(this.Label7);
            this.FrSETUP_SAFETY.Controls.Add(this.Label2);
            this.FrSETUP_SAFETY.Controls.Add(this._Text2_21);
            this.FrSETUP_SAFETY.Controls.Add(this.Label42);
            this.FrSETUP_SAFETY.Controls.Add(this._Text2_20);
            this.FrSETUP_SAFETY.Controls.Add(this.Label41);
            this.FrSETUP_SAFETY.Controls.Add(this.Label40);
            this.FrSETUP_SAFETY.Controls.Add(this.Label39);
            resources.ApplyResources(this.FrSETUP_SAFETY, "FrSETUP_SAFETY");
            this.FrSETUP_SAFETY.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.FrSETUP_SAFETY.Name = "FrSETUP_SAFETY";
            this.FrSETUP_SAFETY.TabStop = false;
            // 
            // _Text2_4
            // 
            this._Text2_4.AcceptsReturn = true;
            this._Text2_4.ActiveColor = System.Drawing.Color.Red;
            this._Text2_4.AllowNegative = true;
            this._Text2_4.BackColor = System.Drawing.Color.White;
            this._Text2_4.CheckMinMax = true;
            this._Text2_4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_4.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_4, "_Text2_4");
            this._Text2_4.ForeColor = System.Drawing.Color.Black;
            this._Text2_4.Masked = NsRegTextBox.Mask.None;
            this._Text2_4.MaxValue = double.MaxValue;
            this._Text2_4.MinValue = double.MinValue;
            this._Text2_4.Name = "_Text2_4";
            this._Text2_4.NameTag = "";
            this._Text2_4.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_4.Register = 65535;
            this._Text2_4.Tag = "Teeth";
            this._Text2_4.Unit = NsRegTextBox.Units.None;
            this._Text2_4.Value = 0D;
            this._Text2_4.ValueDirty = true;
            // 
            // _Text2_3
            // 
            this._Text2_3.AcceptsReturn = true;
            this._Text2_3.ActiveColor = System.Drawing.Color.Red;
            this._Text2_3.AllowNegative = true;
            this._Text2_3.BackColor = System.Drawing.Color.White;
            this._Text2_3.CheckMinMax = true;
            this._Text2_3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_3.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_3, "_Text2_3");
            this._Text2_3.ForeColor = System.Drawing.Color.Black;
            this._Text2_3.Masked = NsRegTextBox.Mask.None;
            this._Text2_3.MaxValue = double.MaxValue;
            this._Text2_3.MinValue = double.MinValue;
            this._Text2_3.Name = "_Text2_3";
            this._Text2_3.NameTag = "";
            this._Text2_3.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_3.Register = 65535;
            this._Text2_3.Tag = "Overspeed";
            this._Text2_3.Unit = NsRegTextBox.Units.None;
            this._Text2_3.Value = 0D;
            this._Text2_3.ValueDirty = true;
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Name = "Label8";
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Name = "Label7";
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Name = "Label2";
            // 
            // _Text2_21
            // 
            this._Text2_21.AcceptsReturn = true;
            this._Text2_21.ActiveColor = System.Drawing.Color.Red;
            this._Text2_21.AllowNegative = true;
            this._Text2_21.BackColor = System.Drawing.Color.White;
            this._Text2_21.CheckMinMax = true;
            this._Text2_21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_21.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_21, "_Text2_21");
            this._Text2_21.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_21.Masked = NsRegTextBox.Mask.None;
            this._Text2_21.MaxValue = double.MaxValue;
            this._Text2_21.MinValue = double.MinValue;
            this._Text2_21.Name = "_Text2_21";
            this._Text2_21.NameTag = "";
            this._Text2_21.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_21.Register = 65535;
            this._Text2_21.Tag = "Speed Ramp Down";
            this._Text2_21.Unit = NsRegTextBox.Units.None;
            this._Text2_21.Value = 0D;
            this._Text2_21.ValueDirty = true;
            // 
            // _Text2_20
            // 
            this._Text2_20.AcceptsReturn = true;
            this._Text2_20.ActiveColor = System.Drawing.Color.Red;
            this._Text2_20.AllowNegative = true;
            this._Text2_20.BackColor = System.Drawing.Color.White;
            this._Text2_20.CheckMinMax = true;
            this._Text2_20.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_20.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_20, "_Text2_20");
            this._Text2_20.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_20.Masked = NsRegTextBox.Mask.None;
            this._Text2_20.MaxValue = double.MaxValue;
            this._Text2_20.MinValue = double.MinValue;
            this._Text2_20.Name = "_Text2_20";
            this._Text2_20.NameTag = "";
            this._Text2_20.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_20.Register = 65535;
            this._Text2_20.Tag = "Speed Ramp Up";
            this._Text2_20.Unit = NsRegTextBox.Units.None;
            this._Text2_20.Value = 0D;
            this._Text2_20.ValueDirty = true;
            // 
            // fraSystemInfo
            // 
            this.fraSystemInfo.BackColor = System.Drawing.SystemColors.Control;
            this.fraSystemInfo.Controls.Add(this.lbSoftwareVer);
            this.fraSystemInfo.Controls.Add(this.LbBuildDate);
            this.fraSystemInfo.Controls.Add(this.lblBuild);
            this.fraSystemInfo.Controls.Add(this.lblSoftVers);
            resources.ApplyResources(this.fraSystemInfo, "fraSystemInfo");
            this.fraSystemInfo.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.fraSystemInfo.Name = "fraSystemInfo";
            this.fraSystemInfo.TabStop = false;
            // 
            // lbSoftwareVer
            // 
            resources.ApplyResources(this.lbSoftwareVer, "lbSoftwareVer");
            this.lbSoftwareVer.BackColor = System.Drawing.SystemColors.Control;
            this.lbSoftwareVer.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbSoftwareVer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSoftwareVer.Name = "lbSoftwareVer";
            // 
            // LbBuildDate
            // 
            this.LbBuildDate.BackColor = System.Drawing.SystemColors.Control;
            this.LbBuildDate.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.LbBuildDate, "LbBuildDate");
            this.LbBuildDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbBuildDate.Name = "LbBuildDate";
            // 
            // lblBuild
            // 
            this.lblBuild.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblBuild.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblBuild, "lblBuild");
            this.lblBuild.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBuild.Name = "lblBuild";
            // 
            // lblSoftVers
            // 
            this.lblSoftVers.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblSoftVers.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lblSoftVers, "lblSoftVers");
            this.lblSoftVers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSoftVers.Name = "lblSoftVers";
            // 
            // fraENGINE_RESPONSE_PARAMETERS
            // 
            this.fraENGINE_RESPONSE_PARAMETERS.BackColor = System.Drawing.SystemColors.Control;
            this.fraENGINE_RESPONSE_PARAMETERS.Controls.Add(this.fraGovernor);
            resources.ApplyResources(this.fraENGINE_RESPONSE_PARAMETERS, "fraENGINE_RESPONSE_PARAMETERS");
            this.fraENGINE_RESPONSE_PARAMETERS.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.fraENGINE_RESPONSE_PARAMETERS.Name = "fraENGINE_RESPONSE_PARAMETERS";
            this.fraENGINE_RESPONSE_PARAMETERS.TabStop = false;
            // 
            // fraGovernor
            // 
            this.fraGovernor.BackColor = System.Drawing.SystemColors.Control;
            this.fraGovernor.Controls.Add(this.Label9);
            this.fraGovernor.Controls.Add(this._cmdUP_0);
            this.fraGovernor.Controls.Add(this._cmdDN_0);
            this.fraGovernor.Controls.Add(this.Frame11);
            this.fraGovernor.Controls.Add(this.ProgBarG);
            this.fraGovernor.Controls.Add(this._Text2_16);
            this.fraGovernor.Controls.Add(this._Text2_17);
            this.fraGovernor.Controls.Add(this._Text2_18);
            this.fraGovernor.Controls.Add(this.ProgBarS);
            this.fraGovernor.Controls.Add(this.ProgBarD);
            this.fraGovernor.Controls.Add(this.Image3);
            this.fraGovernor.Controls.Add(this.Label35);
            this.fraGovernor.Controls.Add(this.Label34);
            this.fraGovernor.Controls.Add(this.Image2);
            this.fraGovernor.Controls.Add(this.Image1);
            this.fraGovernor.Controls.Add(this.Label33);
            this.fraGovernor.Controls.Add(this.Label6);
            this.fraGovernor.Controls.Add(this.Label5);
            this.fraGovernor.Controls.Add(this.Label1);
            this.fraGovernor.Controls.Add(this.Label38);
            this.fraGovernor.Controls.Add(this.Label37);
            resources.ApplyResources(this.fraGovernor, "fraGovernor");
            this.fraGovernor.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.fraGovernor.Name = "fraGovernor";
            this.fraGovernor.TabStop = false;
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Name = "Label9";
            // 
            // _cmdUP_0
            // 
            this._cmdUP_0.BackColor = System.Drawing.SystemColors.Control;
            this._cmdUP_0.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._cmdUP_0, "_cmdUP_0");
            this._cmdUP_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cmdUP_0.Name = "_cmdUP_0";
            this._cmdUP_0.UseVisualStyleBackColor = false;
            // 
            // _cmdDN_0
            // 
            this._cmdDN_0.BackColor = System.Drawing.SystemColors.Control;
            this._cmdDN_0.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._cmdDN_0, "_cmdDN_0");
            this._cmdDN_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cmdDN_0.Name = "_cmdDN_0";
            this._cmdDN_0.UseVisualStyleBackColor = false;
            // 
            // Frame11
            // 
            this.Frame11.BackColor = System.Drawing.SystemColors.Control;
            this.Frame11.Controls.Add(this._Text2_36);
            this.Frame11.Controls.Add(this.Label46);
            this.Frame11.Controls.Add(this.Label44);
            this.Frame11.Controls.Add(this._Text2_19);
            this.Frame11.Controls.Add(this.Label56);
            this.Frame11.Controls.Add(this.Label57);
            this.Frame11.Controls.Add(this.Label43);
            resources.ApplyResources(this.Frame11, "Frame11");
            this.Frame11.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.Frame11.Name = "Frame11";
            this.Frame11.TabStop = false;
            // 
            // _Text2_36
            // 
            this._Text2_36.AcceptsReturn = true;
            this._Text2_36.ActiveColor = System.Drawing.Color.Red;
            this._Text2_36.AllowNegative = true;
            this._Text2_36.BackColor = System.Drawing.Color.White;
            this._Text2_36.CheckMinMax = true;
            this._Text2_36.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_36.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_36, "_Text2_36");
            this._Text2_36.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_36.Masked = NsRegTextBox.Mask.None;
            this._Text2_36.MaxValue = double.MaxValue;
            this._Text2_36.MinValue = double.MinValue;
            this._Text2_36.Name = "_Text2_36";
            this._Text2_36.NameTag = "";
            this._Text2_36.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_36.Register = 65535;
            this._Text2_36.Tag = "Dither";
            this._Text2_36.Unit = NsRegTextBox.Units.None;
            this._Text2_36.Value = 0D;
            this._Text2_36.ValueDirty = true;
            // 
            // Label46
            // 
            resources.ApplyResources(this.Label46, "Label46");
            this.Label46.BackColor = System.Drawing.SystemColors.Control;
            this.Label46.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label46.Name = "Label46";
            // 
            // Label44
            // 
            resources.ApplyResources(this.Label44, "Label44");
            this.Label44.BackColor = System.Drawing.SystemColors.Control;
            this.Label44.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label44.Name = "Label44";
            // 
            // _Text2_19
            // 
            this._Text2_19.AcceptsReturn = true;
            this._Text2_19.ActiveColor = System.Drawing.Color.Red;
            this._Text2_19.AllowNegative = true;
            this._Text2_19.BackColor = System.Drawing.Color.White;
            this._Text2_19.CheckMinMax = true;
            this._Text2_19.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_19.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_19, "_Text2_19");
            this._Text2_19.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_19.Masked = NsRegTextBox.Mask.None;
            this._Text2_19.MaxValue = double.MaxValue;
            this._Text2_19.MinValue = double.MinValue;
            this._Text2_19.Name = "_Text2_19";
            this._Text2_19.NameTag = "";
            this._Text2_19.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_19.Register = 65535;
            this._Text2_19.Tag = "Fuel Limit";
            this._Text2_19.Unit = NsRegTextBox.Units.None;
            this._Text2_19.Value = 0D;
            this._Text2_19.ValueDirty = true;
            // 
            // Label56
            // 
            resources.ApplyResources(this.Label56, "Label56");
            this.Label56.BackColor = System.Drawing.SystemColors.Control;
            this.Label56.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label56.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label56.Name = "Label56";
            this.Label56.Click += new System.EventHandler(this.mnuGovP_Click);
            // 
            // Label57
            // 
            resources.ApplyResources(this.Label57, "Label57");
            this.Label57.BackColor = System.Drawing.SystemColors.Control;
            this.Label57.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label57.Name = "Label57";
            // 
            // Label43
            // 
            resources.ApplyResources(this.Label43, "Label43");
            this.Label43.BackColor = System.Drawing.SystemColors.Control;
            this.Label43.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label43.Name = "Label43";
            // 
            // ProgBarG
            // 
            resources.ApplyResources(this.ProgBarG, "ProgBarG");
            this.ProgBarG.Name = "ProgBarG";
            this.ProgBarG.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // _Text2_16
            // 
            this._Text2_16.AcceptsReturn = true;
            this._Text2_16.ActiveColor = System.Drawing.Color.Red;
            this._Text2_16.AllowNegative = true;
            this._Text2_16.BackColor = System.Drawing.Color.White;
            this._Text2_16.CheckMinMax = true;
            this._Text2_16.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_16.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_16, "_Text2_16");
            this._Text2_16.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_16.Masked = NsRegTextBox.Mask.None;
            this._Text2_16.MaxValue = double.MaxValue;
            this._Text2_16.MinValue = double.MinValue;
            this._Text2_16.Name = "_Text2_16";
            this._Text2_16.NameTag = "";
            this._Text2_16.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_16.ReadOnly = true;
            this._Text2_16.Register = 65535;
            this._Text2_16.Tag = "ENGINE TUNING P";
            this._Text2_16.Unit = NsRegTextBox.Units.None;
            this._Text2_16.Value = 0D;
            this._Text2_16.ValueDirty = true;
            // 
            // _Text2_17
            // 
            this._Text2_17.AcceptsReturn = true;
            this._Text2_17.ActiveColor = System.Drawing.Color.Red;
            this._Text2_17.AllowNegative = true;
            this._Text2_17.BackColor = System.Drawing.Color.White;
            this._Text2_17.CheckMinMax = true;
            this._Text2_17.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_17.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_17, "_Text2_17");
            this._Text2_17.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_17.Masked = NsRegTextBox.Mask.None;
            this._Text2_17.MaxValue = double.MaxValue;
            this._Text2_17.MinValue = double.MinValue;
            this._Text2_17.Name = "_Text2_17";
            this._Text2_17.NameTag = "";
            this._Text2_17.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_17.ReadOnly = true;
            this._Text2_17.Register = 65535;
            this._Text2_17.Tag = "ENGINE TUNING I";
            this._Text2_17.Unit = NsRegTextBox.Units.None;
            this._Text2_17.Value = 0D;
            this._Text2_17.ValueDirty = true;
            // 
            // _Text2_18
            // 
            this._Text2_18.AcceptsReturn = true;
            this._Text2_18.ActiveColor = System.Drawing.Color.Red;
            this._Text2_18.AllowNegative = true;
            this._Text2_18.BackColor = System.Drawing.Color.White;
            this._Text2_18.CheckMinMax = true;
            this._Text2_18.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_18.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_18, "_Text2_18");
            this._Text2_18.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_18.Masked = NsRegTextBox.Mask.None;
            this._Text2_18.MaxValue = double.MaxValue;
            this._Text2_18.MinValue = double.MinValue;
            this._Text2_18.Name = "_Text2_18";
            this._Text2_18.NameTag = "";
            this._Text2_18.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_18.ReadOnly = true;
            this._Text2_18.Register = 65535;
            this._Text2_18.Tag = "ENGINE TUNING D";
            this._Text2_18.Unit = NsRegTextBox.Units.None;
            this._Text2_18.Value = 0D;
            this._Text2_18.ValueDirty = true;
            // 
            // ProgBarS
            // 
            resources.ApplyResources(this.ProgBarS, "ProgBarS");
            this.ProgBarS.Name = "ProgBarS";
            this.ProgBarS.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // ProgBarD
            // 
            resources.ApplyResources(this.ProgBarD, "ProgBarD");
            this.ProgBarD.Name = "ProgBarD";
            this.ProgBarD.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // Image3
            // 
            this.Image3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Image3, "Image3");
            this.Image3.Name = "Image3";
            this.Image3.TabStop = false;
            // 
            // Label35
            // 
            this.Label35.BackColor = System.Drawing.SystemColors.Control;
            this.Label35.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Label35, "Label35");
            this.Label35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label35.Name = "Label35";
            // 
            // Label34
            // 
            this.Label34.BackColor = System.Drawing.SystemColors.Control;
            this.Label34.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Label34, "Label34");
            this.Label34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label34.Name = "Label34";
            // 
            // Image2
            // 
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Image2, "Image2");
            this.Image2.Name = "Image2";
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Image1, "Image1");
            this.Image1.Name = "Image1";
            this.Image1.TabStop = false;
            // 
            // Label33
            // 
            this.Label33.BackColor = System.Drawing.SystemColors.Control;
            this.Label33.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Label33, "Label33");
            this.Label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label33.Name = "Label33";
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Name = "Label6";
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Name = "Label5";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Name = "Label1";
            // 
            // Label38
            // 
            resources.ApplyResources(this.Label38, "Label38");
            this.Label38.BackColor = System.Drawing.SystemColors.Control;
            this.Label38.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label38.Name = "Label38";
            // 
            // Label37
            // 
            resources.ApplyResources(this.Label37, "Label37");
            this.Label37.BackColor = System.Drawing.SystemColors.Control;
            this.Label37.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label37.Name = "Label37";
            // 
            // VARIABLE_SPEED_PARAMETERS
            // 
            this.VARIABLE_SPEED_PARAMETERS.BackColor = System.Drawing.SystemColors.Control;
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this._Text2_15);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this._Text2_14);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.cmdSpeedPot);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this._Text2_13);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this._Text2_11);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label87);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.potCalLabel);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this._Label22_4);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label32);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label31);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label30);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label29);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label28);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label27);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this.Label24);
            this.VARIABLE_SPEED_PARAMETERS.Controls.Add(this._Text2_12);
            resources.ApplyResources(this.VARIABLE_SPEED_PARAMETERS, "VARIABLE_SPEED_PARAMETERS");
            this.VARIABLE_SPEED_PARAMETERS.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
            this.VARIABLE_SPEED_PARAMETERS.Name = "VARIABLE_SPEED_PARAMETERS";
            this.VARIABLE_SPEED_PARAMETERS.TabStop = false;
            // 
            // _Text2_15
            // 
            this._Text2_15.ActiveColor = System.Drawing.Color.Red;
            this._Text2_15.AllowNegative = true;
            this._Text2_15.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this._Text2_15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Text2_15.CheckMinMax = false;
            this._Text2_15.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_15, "_Text2_15");
            this._Text2_15.ForeColor = System.Drawing.Color.Maroon;
            this._Text2_15.Masked = NsRegLabel.Mask.None;
            this._Text2_15.MaxValue = double.MaxValue;
            this._Text2_15.MinValue = double.MinValue;
            this._Text2_15.Name = "_Text2_15";
            this._Text2_15.NameTag = "";
            this._Text2_15.Register = 65535;
            this._Text2_15.Unit = NsRegLabel.Units.None;
            this._Text2_15.Value = 0D;
            this._Text2_15.ValueDirty = true;
            // 
            // _Text2_14
            // 
            this._Text2_14.ActiveColor = System.Drawing.Color.Red;
            this._Text2_14.AllowNegative = true;
            this._Text2_14.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this._Text2_14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Text2_14.CheckMinMax = false;
            this._Text2_14.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_14, "_Text2_14");
            this._Text2_14.ForeColor = System.Drawing.Color.Maroon;
            this._Text2_14.Masked = NsRegLabel.Mask.None;
            this._Text2_14.MaxValue = double.MaxValue;
            this._Text2_14.MinValue = double.MinValue;
            this._Text2_14.Name = "_Text2_14";
            this._Text2_14.NameTag = "";
            this._Text2_14.Register = 65535;
            this._Text2_14.Unit = NsRegLabel.Units.None;
            this._Text2_14.Value = 0D;
            this._Text2_14.ValueDirty = true;
            // 
            // cmdSpeedPot
            // 
            resources.ApplyResources(this.cmdSpeedPot, "cmdSpeedPot");
            this.cmdSpeedPot.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSpeedPot.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSpeedPot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSpeedPot.Name = "cmdSpeedPot";
            this.cmdSpeedPot.UseVisualStyleBackColor = false;
            this.cmdSpeedPot.Click += new System.EventHandler(this.cmdSpeedPot_Click);
            // 
            // _Text2_13
            // 
            this._Text2_13.AcceptsReturn = true;
            this._Text2_13.ActiveColor = System.Drawing.Color.Red;
            this._Text2_13.AllowNegative = true;
            this._Text2_13.BackColor = System.Drawing.Color.White;
            this._Text2_13.CheckMinMax = true;
            this._Text2_13.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_13.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_13, "_Text2_13");
            this._Text2_13.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_13.Masked = NsRegTextBox.Mask.None;
            this._Text2_13.MaxValue = double.MaxValue;
            this._Text2_13.MinValue = double.MinValue;
            this._Text2_13.Name = "_Text2_13";
            this._Text2_13.NameTag = "";
            this._Text2_13.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_13.Register = 65535;
            this._Text2_13.Tag = "Droop Variable Speed";
            this._Text2_13.Unit = NsRegTextBox.Units.None;
            this._Text2_13.Value = 0D;
            this._Text2_13.ValueDirty = true;
            // 
            // _Text2_11
            // 
            this._Text2_11.AcceptsReturn = true;
            this._Text2_11.ActiveColor = System.Drawing.Color.Red;
            this._Text2_11.AllowNegative = true;
            this._Text2_11.BackColor = System.Drawing.Color.White;
            this._Text2_11.CheckMinMax = true;
            this._Text2_11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_11.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_11, "_Text2_11");
            this._Text2_11.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_11.Masked = NsRegTextBox.Mask.None;
            this._Text2_11.MaxValue = double.MaxValue;
            this._Text2_11.MinValue = double.MinValue;
            this._Text2_11.Name = "_Text2_11";
            this._Text2_11.NameTag = "";
            this._Text2_11.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_11.Register = 65535;
            this._Text2_11.Tag = "RPM min";
            this._Text2_11.Unit = NsRegTextBox.Units.None;
            this._Text2_11.Value = 0D;
            this._Text2_11.ValueDirty = true;
            // 
            // Label87
            // 
            resources.ApplyResources(this.Label87, "Label87");
            this.Label87.BackColor = System.Drawing.SystemColors.Control;
            this.Label87.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label87.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.Label87.Name = "Label87";
            // 
            // potCalLabel
            // 
            this.potCalLabel.BackColor = System.Drawing.SystemColors.Control;
            this.potCalLabel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.potCalLabel, "potCalLabel");
            this.potCalLabel.ForeColor = System.Drawing.Color.Blue;
            this.potCalLabel.Name = "potCalLabel";
            // 
            // _Label22_4
            // 
            resources.ApplyResources(this._Label22_4, "_Label22_4");
            this._Label22_4.BackColor = System.Drawing.SystemColors.Control;
            this._Label22_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label22_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label22_4.Name = "_Label22_4";
            // 
            // Label32
            // 
            resources.ApplyResources(this.Label32, "Label32");
            this.Label32.BackColor = System.Drawing.SystemColors.Control;
            this.Label32.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label32.Name = "Label32";
            // 
            // Label31
            // 
            resources.ApplyResources(this.Label31, "Label31");
            this.Label31.BackColor = System.Drawing.SystemColors.Control;
            this.Label31.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label31.Name = "Label31";
            // 
            // Label30
            // 
            resources.ApplyResources(this.Label30, "Label30");
            this.Label30.BackColor = System.Drawing.SystemColors.Control;
            this.Label30.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label30.ForeColor = System.Drawing.Color.Black;
            this.Label30.Name = "Label30";
            this.Label30.Tag = "ADC max";
            // 
            // Label29
            // 
            resources.ApplyResources(this.Label29, "Label29");
            this.Label29.BackColor = System.Drawing.SystemColors.Control;
            this.Label29.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label29.ForeColor = System.Drawing.Color.Black;
            this.Label29.Name = "Label29";
            // 
            // Label28
            // 
            resources.ApplyResources(this.Label28, "Label28");
            this.Label28.BackColor = System.Drawing.SystemColors.Control;
            this.Label28.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label28.Name = "Label28";
            // 
            // Label27
            // 
            resources.ApplyResources(this.Label27, "Label27");
            this.Label27.BackColor = System.Drawing.SystemColors.Control;
            this.Label27.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label27.Name = "Label27";
            // 
            // Label24
            // 
            this.Label24.BackColor = System.Drawing.SystemColors.Control;
            this.Label24.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Label24, "Label24");
            this.Label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label24.Name = "Label24";
            // 
            // _Text2_12
            // 
            this._Text2_12.AcceptsReturn = true;
            this._Text2_12.ActiveColor = System.Drawing.Color.Red;
            this._Text2_12.AllowNegative = true;
            this._Text2_12.BackColor = System.Drawing.Color.White;
            this._Text2_12.CheckMinMax = true;
            this._Text2_12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._Text2_12.DisplayFormat = "F2";
            resources.ApplyResources(this._Text2_12, "_Text2_12");
            this._Text2_12.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Text2_12.Masked = NsRegTextBox.Mask.None;
            this._Text2_12.MaxValue = double.MaxValue;
            this._Text2_12.MinValue = double.MinValue;
            this._Text2_12.Name = "_Text2_12";
            this._Text2_12.NameTag = "";
            this._Text2_12.NotActiveColor = System.Drawing.SystemColors.WindowText;
            this._Text2_12.Register = 65535;
            this._Text2_12.Tag = "RPM max";
            this._Text2_12.Unit = NsRegTextBox.Units.None;
            this._Text2_12.Value = 0D;
            this._Text2_12.ValueDirty = true;
            // 
            // StatusBar1
            // 
            resources.ApplyResources(this.StatusBar1, "StatusBar1");
            this.StatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._StatusBar1_Panel1,
            this._StatusBar1_Panel2,
            this._StatusBar1_Panel3});
            this.StatusBar1.Name = "StatusBar1";
            // 
            // _StatusBar1_Panel1
            // 
            resources.ApplyResources(this._StatusBar1_Panel1, "_StatusBar1_Panel1");
            this._StatusBar1_Panel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this._StatusBar1_Panel1.Margin = new System.Windows.Forms.Padding(0);
            this._StatusBar1_Panel1.Name = "_StatusBar1_Panel1";
            // 
            // _StatusBar1_Panel2
            // 
            resources.ApplyResources(this._StatusBar1_Panel2, "_StatusBar1_Panel2");
            this._StatusBar1_Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._StatusBar1_Panel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this._StatusBar1_Panel2.Margin = new System.Windows.Forms.Padding(0);
            this._StatusBar1_Panel2.Name = "_StatusBar1_Panel2";
            // 
            // _StatusBar1_Panel3
            // 
            resources.ApplyResources(this._StatusBar1_Panel3, "_StatusBar1_Panel3");
            this._StatusBar1_Panel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel3.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this._StatusBar1_Panel3.Margin = new System.Windows.Forms.Padding(0);
            this._StatusBar1_Panel3.Name = "_StatusBar1_Panel3";
            // 
            // UpDown1
            // 
            this.UpDown1.BackColor = System.Drawing.Color.Red;
            this.UpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.UpDown1, "UpDown1");
            this.UpDown1.Name = "UpDown1";
            // 
            // UpDown2
            // 
            this.UpDown2.BackColor = System.Drawing.Color.Red;
            this.UpDown2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.UpDown2, "UpDown2");
            this.UpDown2.Name = "UpDown2";
            // 
            // TempBox
            // 
            resources.ApplyResources(this.TempBox, "TempBox");
            this.TempBox.Name = "TempBox";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // tmrPIDup
            // 
            this.tmrPIDup.Interval = 500;
            this.tmrPIDup.Tick += new System.EventHandler(this.tmrPIDup_Tick);
            // 
            // tmrPIDdown
            // 
            this.tmrPIDdown.Interval = 500;
            this.tmrPIDdown.Tick += new System.EventHandler(this.tmrPIDdown_Tick);
            // 
            // frmSDGMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TempBox);
            this.Controls.Add(this.fraSystemInfo);
            this.Controls.Add(this.FrFIXED_SPEED_PARAMETERS);
            this.Controls.Add(this.FrStartingParameters);
            this.Controls.Add(this.cmdStopEng2);
            this.Controls.Add(this.btSaveDataToDevice);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.cmdStop);
            this.Controls.Add(this.FrENGINE_DATA);
            this.Controls.Add(this.fraENGINE_RESPONSE_PARAMETERS);
            this.Controls.Add(this.StatusBar1);
            this.Controls.Add(this.UpDown1);
            this.Controls.Add(this.UpDown2);
            this.Controls.Add(this.MainMenu1);
            this.Controls.Add(this.VARIABLE_SPEED_PARAMETERS);
            this.Controls.Add(this.FrSETUP_SAFETY);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSDGMain";
            this.Load += new System.EventHandler(this.frmSDGMain_Load);
            this.Shown += new System.EventHandler(this.frmSDGMain_Shown);
            this.Activated += new System.EventHandler(this.frmSDGMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSDGMain_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSDGMain_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSDGMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSDGMain_KeyDown);
            this.MainMenu1.ResumeLayout(false);
            this.MainMenu1.PerformLayout();
            this.FrFIXED_SPEED_PARAMETERS.ResumeLayout(false);
            this.FrFIXED_SPEED_PARAMETERS.PerformLayout();
            this.FrStartingParameters.ResumeLayout(false);
            this.FrStartingParameters.PerformLayout();
            this.FrENGINE_DATA.ResumeLayout(false);
            this.FrENGINE_DATA.PerformLayout();
            this.FrSETUP_SAFETY.ResumeLayout(false);
            this.FrSETUP_SAFETY.PerformLayout();
            this.fraSystemInfo.ResumeLayout(false);
            this.fraSystemInfo.PerformLayout();
            this.fraENGINE_RESPONSE_PARAMETERS.ResumeLayout(false);
            this.fraGovernor.ResumeLayout(false);
            this.fraGovernor.PerformLayout();
            this.Frame11.ResumeLayout(false);
            this.Frame11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Image3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.VARIABLE_SPEED_PARAMETERS.ResumeLayout(false);
            this.VARIABLE_SPEED_PARAMETERS.PerformLayout();
            this.StatusBar1.ResumeLayout(false);
            this.StatusBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        public System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        public System.Windows.Forms.ToolStripSeparator mnubarline4;
        public System.Windows.Forms.ToolStripMenuItem mnuPrint;
        public System.Windows.Forms.ToolStripSeparator mnubarline;
        public System.Windows.Forms.ToolStripMenuItem mnuExit;
        public System.Windows.Forms.ToolStripMenuItem menuFile;
        public System.Windows.Forms.ToolStripMenuItem mnuSaveData;
        public System.Windows.Forms.ToolStripMenuItem menuComm;
        public System.Windows.Forms.ToolStripMenuItem menuConf;
        public System.Windows.Forms.MenuStrip MainMenu1;
        public NsRegTextBox.RegTextBox _Text2_7;
        public NsRegTextBox.RegTextBox _Text2_9;
        public NsRegTextBox.RegTextBox _Text2_6;
        public NsRegTextBox.RegTextBox _Text2_8;
        public NsRegTextBox.RegTextBox _Text2_10;
        public NsRegTextBox.RegTextBox _Text2_5;
        public System.Windows.Forms.Label Label59;
        public System.Windows.Forms.Label Label79;
        public System.Windows.Forms.Label Label60;
        public System.Windows.Forms.Label Label26;
        public System.Windows.Forms.Label _Label22_3;
        public System.Windows.Forms.Label Label25;
        public System.Windows.Forms.Label _Label22_2;
        public System.Windows.Forms.Label _Label23_0;
        public System.Windows.Forms.Label _Label22_0;
        public System.Windows.Forms.Label Label21;
        public System.Windows.Forms.Label Label20;
        public System.Windows.Forms.Label Label19;
        public System.Windows.Forms.Label Label18;
        public System.Windows.Forms.Label Label17;
        public System.Windows.Forms.Label _Label16_0;
        public System.Windows.Forms.GroupBox FrFIXED_SPEED_PARAMETERS;
        public NsRegTextBox.RegTextBox _Text2_1;
        public NsRegTextBox.RegTextBox _Text2_2;
        public NsRegTextBox.RegTextBox _Text2_0;
        public System.Windows.Forms.Label Label15;
        public System.Windows.Forms.Label Label14;
        public System.Windows.Forms.Label Label13;
        public System.Windows.Forms.Label Label12;
        public System.Windows.Forms.Label Label11;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.GroupBox FrStartingParameters;
        /// <summary>
        /// Poll timer. Every write and every modal dialog in this form pauses it and then turns it
        /// back on.
        /// </summary>
        public System.Windows.Forms.Timer Timer1;
        public System.Windows.Forms.Button cmdStopEng2;
        public System.Windows.Forms.Button btSaveDataToDevice;
        public System.Windows.Forms.Button cmdStart;
        public System.Windows.Forms.Button cmdStop;
        public NsRegTextBox.RegTextBox _Text2_21;
        public NsRegTextBox.RegTextBox _Text2_20;
        public System.Windows.Forms.Label _Label16_1;
        public System.Windows.Forms.Label _Label23_1;
        public System.Windows.Forms.Label Label36;
        public System.Windows.Forms.Label Label10;
        public System.Windows.Forms.Label Label45;
        public System.Windows.Forms.Label Label39;
        public System.Windows.Forms.Label Label40;
        public System.Windows.Forms.Label Label41;
        public System.Windows.Forms.Label Label42;
        public System.Windows.Forms.GroupBox FrENGINE_DATA;
        public NsRegTextBox.RegTextBox _Text2_4;
        public NsRegTextBox.RegTextBox _Text2_3;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label7;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.GroupBox FrSETUP_SAFETY;
        public System.Windows.Forms.Label lbSoftwareVer;
        public System.Windows.Forms.Label LbBuildDate;
        public System.Windows.Forms.Label lblBuild;
        public System.Windows.Forms.Label lblSoftVers;
        public System.Windows.Forms.GroupBox fraSystemInfo;
        public NsRegTextBox.RegTextBox _Text2_36;
        public NsRegTextBox.RegTextBox _Text2_19;
        public System.Windows.Forms.Label Label57;
        public System.Windows.Forms.Label Label56;
        public System.Windows.Forms.Label Label43;
        public System.Windows.Forms.Label Label44;
        public System.Windows.Forms.Label Label46;
        public System.Windows.Forms.GroupBox Frame11;
        public System.Windows.Forms.ProgressBar ProgBarG;
        public NsRegTextBox.RegTextBox _Text2_16;
        public NsRegTextBox.RegTextBox _Text2_17;
        public NsRegTextBox.RegTextBox _Text2_18;
        public System.Windows.Forms.ProgressBar ProgBarS;
        public System.Windows.Forms.ProgressBar ProgBarD;
        public System.Windows.Forms.PictureBox Image3;
        public System.Windows.Forms.Label Label35;
        public System.Windows.Forms.Label Label34;
        public System.Windows.Forms.PictureBox Image2;
        public System.Windows.Forms.PictureBox Image1;
        public System.Windows.Forms.Label Label33;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.Label Label5;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label38;
        public System.Windows.Forms.Label Label37;
        public System.Windows.Forms.GroupBox fraGovernor;
        public System.Windows.Forms.GroupBox fraENGINE_RESPONSE_PARAMETERS;
        public System.Windows.Forms.Button cmdSpeedPot;
        public NsRegTextBox.RegTextBox _Text2_13;
        public NsRegTextBox.RegTextBox _Text2_11;
        public NsRegTextBox.RegTextBox _Text2_12;
        public System.Windows.Forms.Label Label87;
        public System.Windows.Forms.Label _Label22_4;
        public System.Windows.Forms.Label Label32;
        public System.Windows.Forms.Label Label31;
        public System.Windows.Forms.Label Label30;
        public System.Windows.Forms.Label Label29;
        public System.Windows.Forms.Label Label28;
        public System.Windows.Forms.Label Label27;
        public System.Windows.Forms.Label Label24;
        public System.Windows.Forms.GroupBox VARIABLE_SPEED_PARAMETERS;
        public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel1;
        public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel2;
        public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel3;
        public System.Windows.Forms.StatusStrip StatusBar1;
        public System.Windows.Forms.Label UpDown1;
        public System.Windows.Forms.Label UpDown2;
        public System.Windows.Forms.OpenFileDialog CommonDialog1Open;
        public System.Windows.Forms.SaveFileDialog CommonDialog1Save;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label potCalLabel;
        public System.Windows.Forms.Button _cmdUP_0;
        public System.Windows.Forms.Button _cmdDN_0;
        private NsRegLabel.RegLabel _Text2_29;
        private NsRegLabel.RegLabel _Text2_26;
        private NsRegLabel.RegLabel _Text2_14;
        private NsRegLabel.RegLabel _Text2_15;
        private NsRegLabel.RegLabel _Text2_27;
        public System.Windows.Forms.Label label52;
        /// <summary>
        /// Focus parking box; moving focus here leaves no register box being edited.
        /// </summary>
        private System.Windows.Forms.TextBox TempBox;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        /// <summary>
        /// Repeat timers for holding the up or down button; only MouseUp or a communication failure
        /// stops them.
        /// </summary>
        private System.Windows.Forms.Timer tmrPIDup;
        private System.Windows.Forms.Timer tmrPIDdown;
        public System.Windows.Forms.ToolStripMenuItem menuOpt;
        public System.Windows.Forms.ToolStripMenuItem menuSpeedMon;
        public System.Windows.Forms.ToolStripSeparator mnubarline5;
        public System.Windows.Forms.ToolStripMenuItem mnuAbout;

        /// <summary>
        /// The numeric order is not the order of the steps: POT_CALIB_FINALIZING (3) comes before
        /// POT_CALIB_DONE (2) in cmdSpeedPot_Click.
        /// </summary>
        public enum ePotCalState : short
        {
            IDLE = 0,
            POT_TO_MAX = 1,
            POT_CALIB_DONE = 2,
            POT_CALIB_FINALIZING = 3,
        }
    }
}
