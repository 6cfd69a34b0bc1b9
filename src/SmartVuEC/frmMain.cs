/*
 * Builds the main settings screen for a governor/air-fuel device whose registers are reached
 * through the shared static Common and MyRegs objects. On load, each register edit box or label is
 * tied to a register ID in a dictionary, and their save and button handlers are attached. An
 * edited value is converted to raw form, written to the device and read back until it matches.
 * Timer1 is switched off around each device write or save and switched on again afterwards. Menu
 * and tune actions hand control to other forms by setting shared Common state, closing and
 * disposing this form, and showing the other form. Config loads and saves are not done in the
 * handlers: the handlers set Common.SyncControl and enable Timer1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using CYNOREN_RS232;
using NsCommon;
using NsRegisterDisplay;
using NsRegLabel;
using NsRegNumericUpDown;
using NsRegTextBox;

namespace SmartVuEC
{
    public partial class frmMain : Form
    {
        #region Constructors

        #region Default Instance

        /// <summary>
        /// Lazily creates the single instance, and creates a new one whenever the previous one has
        /// been disposed, so callers always get a usable form after CloseMain.
        /// </summary>
        public static frmMain Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmMain();
                    // Clearing the field on close is what lets the next Default access build a
                    // fresh form instead of returning the closed one.
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        /// <summary>
        /// Runs on FormClosed and drops the static reference so the closed form is not handed out
        /// again.
        /// </summary>
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        #endregion

        /// <summary>
        /// Private so that instances are normally obtained through Default; MyRegs.MyReg must be
        /// set here, before Load, because MakeUIEventHandlersActive later looks up register limits
        /// through MyRegs.Register.
        /// </summary>
        private frmMain()
        {

            try
            {
                InitializeComponent();

                MyRegs.MyReg = new AFR201Regs();
            }
            catch (Exception ex)
            {
                // A failure in InitializeComponent is reported but construction carries on, so
                // later code may meet controls that are null.
                Common.show_error("Form_Load " + ex, this);
            }

            // When constructed through Default this is already the instance; the check only
            // matters if the constructor is reached another way.
            if (defaultInstance == null)
            {
                defaultInstance = this;
            }
        }

        #endregion

        #region Variables

        private ePotCalState PotCalState = ePotCalState.IDLE;

        private int ShownCount = 0;
        private int DefaultTimerInterval = 1000;
        private int UpDownTimeHeld = 0;

        /// <summary>
        /// Keyed by register ID, so each register may appear only once: Dictionary.Add throws on a
        /// repeated ID, and also if MakeControlArrays runs twice on the same form.
        /// </summary>
        private readonly Dictionary<UInt16, RegisterDisplay> TextBoxes = new Dictionary<UInt16, RegisterDisplay>();

        #endregion

        #region Events


        /// <summary>
        /// init runs first and does its own config setup, swallowing errors; the steps below then
        /// repeat part of it. If any step here throws, the rest are skipped and the error is shown,
        /// but the finally block still sets the title.
        /// </summary>
        public void frmMain_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            init();

            try
            {
                Common.printerArray = new short[4];
                Common.SDGName = "SmartVU - EC";
                Common.openConfigFile();
                // Opens the serial link to the device; the argument 2000 is passed through
                // unchanged.
                Common.InitASMBSERIAL(2000);
                // Must run before anything that reads TextBoxes, since it fills the dictionary and
                // attaches the save handlers.
                MakeControlArrays();
                SetupScreenForDevice();

                // Requests a reread of the read/write register group and sets the sync state so
                // that the device values get loaded.
                Common.SaveToAPing(AFR201Regs.ePingVal.REREAD_GROUP_RW_REGISTERS);
                Common.SyncControl = Common.eComState.SAVE_CONFIG;

                cmbMapOpt_Set(Common.ConverionVal);

                // Any unit other than eC selects the Fahrenheit option.
                if (Common.TempUnits == Common.eTempUnit.eC)
                {
                    optC.Checked = true;
                    optF.Checked = false;
                }
                else
                {
                    optC.Checked = false;
                    optF.Checked = true;
                }

                // The stored password is kept in PASSWORD1 and compared with Common.Password in
                // SaveDataToDevice.
                Common.PASSWORD1 = Common.ReadPassword();
                adjustCulture(Common.culture);
                Common.NeedToUpdateAll = true;

                TempBox.Focus();
            }
            catch (Exception errx)
            {
                Common.show_error(errx, this);
            }
            finally
            {
                Text = Common.SDGName;
                Common.ScreenColor = new string[5];
            }
        }

        public void mnuPrint_Click(System.Object eventSender, EventArgs eventArgs)
        {
            Common.PrintScreen(this);
        }

        /// <summary>
        /// Loading is refused while the system runs; otherwise the transfer is only queued through
        /// FileOpen_Click, so failures during the later transfer are not caught by this handler.
        /// </summary>
        public void mnuFileOpen_Click(System.Object eventSender, EventArgs eventArgs)
        {

            if (Common.isRunning)
            {
                MessageBox.Show("System must be stopped to Load Parameters.", "Warning", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

            try
            {
                FileOpen_Click();
            }
            catch (Exception errx)
            {
                Common.show_error("mnuFileOpen_Click " + errx, this);
            }

        }

        /// <summary>
        /// Loads nothing itself: setting WRITE_CONFIG and enabling Timer1 leaves the file-to-device
        /// transfer to the code driven by SyncControl.
        /// </summary>
        private void FileOpen_Click()

        {

            Timer1.Enabled = true;
            Common.SyncControl = Common.eComState.WRITE_CONFIG; //parameters are read and sent to SDG

        }

        /// <summary>
        /// Same pattern as opening a file, but READ_CONFIG queues reading the device parameters for
        /// saving.
        /// </summary>
        public void mnuSaveAs_Click(System.Object eventSender, EventArgs eventArgs)
        {

            if (Common.isRunning)
            {
                MessageBox.Show("System must be stopped to Save Parameters.", "Warning", MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
                return;
            }

            Timer1.Enabled = true;
            Common.SyncControl = Common.eComState.READ_CONFIG;

        }

        /// <summary>
        /// The monitor form takes this form's screen position before this form is closed and
        /// disposed, so the switch does not move the window.
        /// </summary>
        public void menuSpeedMon_Click(System.Object eventSender, EventArgs eventArgs)
        {
            frmScreen.Default.Top = Top;
            frmScreen.Default.Left = Left;
            CloseMain();
            frmScreen.Default.Show(); //show screenform
        }

        /// <summary>
        /// Timer1 is stopped before Close and Dispose because a disabled Timer raises no more Tick
        /// events on the disposed form. Close raises FormClosed, which clears the Default instance.
        /// </summary>
        public void CloseMain()
        {
            Common.quitTemp = true;
            Timer1.Enabled = false;

            Close();
            Dispose();
        }

        /// <summary>
        /// Only closes the form; quitTemp is not set and Timer1 is not stopped here, unlike
        /// CloseMain.
        /// </summary>
        public void mnuExit_Click(System.Object eventSender, EventArgs eventArgs)
        {
            this.Close();
        }

        public void mnuAbout_Click(System.Object eventSender, EventArgs eventArgs)
        {
            var frm = new frmAbout();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Focus goes to TempBox, as it does after each save, so that no register edit box holds
        /// focus when the form is shown again.
        /// </summary>
        public void frmMain_Activated(System.Object eventSender, EventArgs eventArgs)
        {
            TempBox.Focus();
        }


        #endregion

        #region Custom Methods

        /// <summary>
        /// Only controls derived from TextBox have their text selected; labels are skipped. An
        /// index that is not a key in TextBoxes throws KeyNotFoundException.
        /// </summary>
        private void selectAll(UInt16 index)
        {
            if (this.TextBoxes[index].RegisterVal is TextBox)
            {
                var txt = this.TextBoxes[index].RegisterVal as TextBox;
                txt.SelectionStart = 0;
                txt.SelectionLength = this.TextBoxes[index].RegisterVal.Text.Length;
            }
        }

        /// <summary>
        /// quitTemp is set before the modal communications dialog opens; this form stays open
        /// underneath.
        /// </summary>
        public void menuComm_Click(System.Object eventSender, EventArgs eventArgs)
        {
            Common.quitTemp = true;
            var frm = new frmCommModbus();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Enables or disables every device-dependent command. Of the register displays, only
        /// RegTextBox entries are toggled, and read-only RegLabel entries keep their state.
        /// </summary>
        private void OnLineEnable(bool Enable)
        {

            cmdStopEng.Enabled = Enable;
            cmdTuneP.Enabled = Enable;
            cmdTuneI.Enabled = Enable;
            cmdTuneS.Enabled = Enable;
            cmdTuneO1.Enabled = Enable;

            mnuDiag.Enabled = Enable;

            mnuAdvancedSettings.Enabled = Enable;
            governorFunctionsToolStripMenuItem.Enabled = Enable;
            menuSpeedMon.Enabled = Enable;
            mnuReload.Enabled = Enable;
            mnuTune.Enabled = Enable;
            mnuSaveData.Enabled = Enable;
            cmdEDGP.Enabled = Enable;
            cmdEDGI.Enabled = Enable;
            cmdEDGD.Enabled = Enable;
            mnuFileOpen.Enabled = Enable;
            mnuSaveAs.Enabled = Enable;

            btSaveDataToDevice.Enabled = Enable;
            cmdSpeedPot.Enabled = Enable;

            foreach (var rd in this.TextBoxes)
            {
                if (rd.Value.RegisterVal is RegTextBox)
                {
                    rd.Value.RegisterVal.Enabled = Enable;
                }


            }
        }

        /// <summary>
        /// Blanks every register display to "0" and resets the bars and status labels. Any
        /// exception, for example from a progress bar, ends the method quietly and leaves the
        /// remaining controls unchanged.
        /// </summary>
        private void Zerofields()
        {
            try
            {
                foreach (UInt16 register in this.TextBoxes.Keys)
                {
                    this.TextBoxes[register].RegisterVal.Text = "0";

                    // Set on every pass, so after the loop the shared current text is "0" whenever
                    // at least one register exists.
                    Common.currentTextVal = "0";
                }

                ProgBarG.Value = 0;
                ProgBarS.Value = 0;
                ProgBarD.Value = 0;

                ProgBarAFRG.Value = 0;
                ProgBarAFRS.Value = 0;
                ProgBarAFRD.Value = 0;

                ProgBarSTEP.Value = 0;
                ProgBarPOS.Value = 0;
                O2Label.BackColor = Color.FromArgb(128, 0, 0, 15);
                O2Label.Text = @"N/A";
                lblBuild.Text = "0 / 0000";

            }
            catch (Exception errx)
            {
                return;
            }
        }

        /// <summary>
        /// Each add is preceded by a remove of the same handler. Removing a delegate that is not
        /// attached does nothing, so calling with true twice still leaves exactly one subscription.
        /// cmdDN1 and cmdUP1 must already be arrays, because foreach over null throws;
        /// MakeControlArrays creates them first.
        /// </summary>
        public void MakeUIEventHandlersActive(bool active)
        {
            if (active)
            {
                this.numMap.SaveHandler -= this.SaveMapSensorType;
                this.numMap.SaveHandler += this.SaveMapSensorType;

                foreach (var rd in this.TextBoxes)
                {
                    if (rd.Value.RegisterVal is RegTextBox)
                    {

                        RegTextBox textBox = (RegTextBox)rd.Value.RegisterVal;
                        textBox.SaveHandler -= this.SaveTextBoxValue;
                        textBox.SaveHandler += this.SaveTextBoxValue;


                        textBox.Enter -= this.Text2_Enter;
                        textBox.Enter += this.Text2_Enter;

                        // Units can be null; such entries show no unit text but still get their
                        // limits and format.
                        if (rd.Value.Units != null)
                        {
                            rd.Value.Units.Text = Common.GetStringValue(MyRegs.Register(textBox.Register).unitTypeDisplay);
                        }
                        // Min, max and display format come from the register metadata, so the box
                        // checks its input against the same limits as the register definition.
                        textBox.MaxValue = MyRegs.Register(textBox.Register).maxValue;
                        textBox.MinValue = MyRegs.Register(textBox.Register).minValue;
                        textBox.DisplayFormat = MyRegs.Register(textBox.Register).displayformat;
                    }

                    if (rd.Value.RegisterVal is RegLabel)
                    {
                        RegLabel label = (RegLabel)rd.Value.RegisterVal;
                        if (rd.Value.Units != null)
                        {
                            rd.Value.Units.Text = Common.GetStringValue(MyRegs.Register(label.Register).unitTypeDisplay);
                        }

                    }

                }

                // Down buttons are wired to the same cmdUP_MouseDown/MouseUp handlers as the up
                // buttons; null slots are skipped.
                foreach (Button button in cmdDN1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= this.cmdUP_MouseDown;
                        button.MouseUp -= this.cmdUP_MouseUp;
                        button.MouseDown += this.cmdUP_MouseDown;
                        button.MouseUp += this.cmdUP_MouseUp;
                    }
                }

                foreach (Button button in cmdUP1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= this.cmdUP_MouseDown;
                        button.MouseUp -= this.cmdUP_MouseUp;
                        button.MouseDown += this.cmdUP_MouseDown;
                        button.MouseUp += this.cmdUP_MouseUp;
                    }
                }
            }
            else
            {
                this.numMap.SaveHandler -= this.SaveMapSensorType;

                foreach (var rd in this.TextBoxes)
                {
                    if (rd.Value.RegisterVal is RegTextBox)
                    {
                        RegTextBox textBox = (RegTextBox)rd.Value.RegisterVal;
                        textBox.SaveHandler -= this.SaveTextBoxValue;
                        textBox.Enter -= this.Text2_Enter;
                    }
                }

                foreach (Button button in cmdDN1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= this.cmdUP_MouseDown;
                        button.MouseUp -= this.cmdUP_MouseUp;
                    }
                }

                foreach (Button button in cmdUP1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= this.cmdUP_MouseDown;
                        button.MouseUp -= this.cmdUP_MouseUp;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns each edit control its register ID and records it in TextBoxes with its caption
        /// label and, where one exists, a units label. Then it fills the one-element button arrays
        /// and attaches all handlers, in that order, because MakeUIEventHandlersActive reads both.
        /// </summary>
        public void MakeControlArrays()
        {
            cmdDN1 = new Button[1];
            cmdUP1 = new Button[1];

            // The register is set on the control before Add because the dictionary key is read
            // back from the control's Register property.
            _Text2_0.Register = AFR201Regs.XA_CrankTerminationID;
            this.TextBoxes.Add(_Text2_0.Register,
                               new RegisterDisplay(_Text2_0, this.Label4, this.Label13));
            _Text2_1.Register = AFR201Regs.XA_StartingFuelRampID;
            this.TextBoxes.Add(_Text2_1.Register,
                               new RegisterDisplay(_Text2_1, this.Label11, this.Label14));
            _Text2_2.Register = AFR201Regs.XA_StartingFuelStartPointID;
            this.TextBoxes.Add(_Text2_2.Register,
                               new RegisterDisplay(_Text2_2, this.Label12, this.Label15));
            _Text2_3.Register = AFR201Regs.XA_OverspeedID;
            this.TextBoxes.Add(_Text2_3.Register,
                               new RegisterDisplay(_Text2_3, this.Label2, this.Label8));
            _Text2_4.Register = AFR201Regs.XA_TeethID;
            this.TextBoxes.Add(_Text2_4.Register, new RegisterDisplay(_Text2_4, this.Label7));
            _Text2_5.Register = AFR201Regs.XA_FixedSpeed1ID;
            this.TextBoxes.Add(_Text2_5.Register,
                               new RegisterDisplay(_Text2_5, this._Label16_0, this._Label23_0));
            _Text2_6.Register = AFR201Regs.XA_Droop1ID;
            this.TextBoxes.Add(_Text2_6.Register,
                               new RegisterDisplay(_Text2_6, this.Label17, this._Label22_0));
            _Text2_7.Register = AFR201Regs.XA_FixedSpeed2ID;
            this.TextBoxes.Add(_Text2_7.Register,
                               new RegisterDisplay(_Text2_7, this.Label18, this.Label25));
            _Text2_8.Register = AFR201Regs.XA_Droop2ID;
            this.TextBoxes.Add(_Text2_8.Register,
                               new RegisterDisplay(_Text2_8, this.Label19, this._Label22_2));
            _Text2_9.Register = AFR201Regs.XA_FixedSpeed3ID;
            this.TextBoxes.Add(_Text2_9.Register,
                               new RegisterDisplay(_Text2_9, this.Label20, this.Label26));
            _Text2_10.Register = AFR201Regs.XA_Droop3ID;
            this.TextBoxes.Add(_Text2_10.Register,
                               new RegisterDisplay(_Text2_10, this.Label21, this._Label22_3));
            _Text2_11.Register = AFR201Regs.XA_RPMminID;
            this.TextBoxes.Add(_Text2_11.Register,
                               new RegisterDisplay(_Text2_11, this.Label24, this.Label31));
            _Text2_12.Register = AFR201Regs.XA_RPMmaxID;
            this.TextBoxes.Add(_Text2_12.Register,
                               new RegisterDisplay(_Text2_12, this.Label27, this.Label32));
            _Text2_13.Register = AFR201Regs.XA_DroopVarSpeedID;
            this.TextBoxes.Add(_Text2_13.Register,
                               new RegisterDisplay(_Text2_13, this.Label28, this._Label22_4));
            _Text2_14.Register = AFR201Regs.XA_ADCminID;
            this.TextBoxes.Add(_Text2_14.Register, new RegisterDisplay(_Text2_14, this.Label29));
            _Text2_15.Register = AFR201Regs.XA_ADCmaxID;
            this.TextBoxes.Add(_Text2_15.Register, new RegisterDisplay(_Text2_15, this.Label30));
            _Text2_16.Register = AFR201Regs.XA_GainID;
            this.TextBoxes.Add(_Text2_16.Register,
                               new RegisterDisplay(_Text2_16, this.Label5, this.Label1));
            _Text2_17.Register = AFR201Regs.XA_StabilityID;
            this.TextBoxes.Add(_Text2_17.Register,
                               new RegisterDisplay(_Text2_17, this.Label6, this.Label37));
            _Text2_18.Register = AFR201Regs.XA_DerivativeID;
            this.TextBoxes.Add(_Text2_18.Register,
                               new RegisterDisplay(_Text2_18, this.Label9, this.Label38));
            _Text2_19.Register = AFR201Regs.XA_FuelLimitID;
            this.TextBoxes.Add(_Text2_19.Register,
                               new RegisterDisplay(_Text2_19, this.Label44, this.Label46));
            _Text2_20.Register = AFR201Regs.XA_SpeedRampUpID;
            this.TextBoxes.Add(_Text2_20.Register,
                               new RegisterDisplay(_Text2_20, this.Label40, this.Label42));
            _Text2_21.Register = AFR201Regs.XA_SpeedRampDownID;
            this.TextBoxes.Add(_Text2_21.Register,
                               new RegisterDisplay(_Text2_21, this.Label39, this.Label41));
            _Text2_25.Register = AFR201Regs.XA_PasswordID;
            this.TextBoxes.Add(_Text2_25.Register, new RegisterDisplay(_Text2_25, this.Label84));

            _Text2_26.Register = AFR201Regs.XA_VelocityID;
            this.TextBoxes.Add(_Text2_26.Register,
                               new RegisterDisplay(_Text2_26, this.Label10, this.Label36));

            _Text2_27.Register = AFR201Regs.XA_SpeedRequestID;
            this.TextBoxes.Add(_Text2_27.Register,
                               new RegisterDisplay(_Text2_27, this._Label16_1, this._Label23_1));

            _Text2_30.Register = AFR201Regs.XA_Speed_1;
            this.TextBoxes.Add(_Text2_30.Register,
                               new RegisterDisplay(_Text2_30, this.Label58, this.Label49));

            _Text2_32.Register = AFR201Regs.AFR_PID_P;
            this.TextBoxes.Add(_Text2_32.Register,
                               new RegisterDisplay(_Text2_32, this.Label64, this.Label65));

            _Text2_33.Register = AFR201Regs.AFR_PID_I;
            this.TextBoxes.Add(_Text2_33.Register,
                               new RegisterDisplay(_Text2_33, this.Label63, this.Label67));

            _Text2_36.Register = AFR201Regs.XA_Dither;
            this.TextBoxes.Add(_Text2_36.Register,
                               new RegisterDisplay(_Text2_36, this.Label56, this.Label57));

            _Text2_38.Register = AFR201Regs.AFR_Total_Steps;
            this.TextBoxes.Add(_Text2_38.Register,
                               new RegisterDisplay(_Text2_38, this.Label70, this.label23));

            _Text2_39.Register = AFR201Regs.XA_Stepper_Value;
            this.TextBoxes.Add(_Text2_39.Register,
                               new RegisterDisplay(_Text2_39, this.Label72, this.label16));

            _Text2_42.Register = AFR201Regs.AFR_Step_Offset;
            this.TextBoxes.Add(_Text2_42.Register,
                               new RegisterDisplay(_Text2_42, this.Label81, this.label88));

            _Text2_45.Register = AFR201Regs.O2_SENSOR_LOCATION;
            this.TextBoxes.Add(_Text2_45.Register, new RegisterDisplay(_Text2_45, this.Label78));

            _Text2_46.Register = AFR201Regs.MAP_SENSOR_LOCATION;
            this.TextBoxes.Add(_Text2_46.Register, new RegisterDisplay(_Text2_46, this.Label51));

            _Text2_47.Register = AFR201Regs.Cranking_Steps;
            this.TextBoxes.Add(_Text2_47.Register,
                               new RegisterDisplay(_Text2_47, this.lblCrankSteps, this.label22));

            _Text2_48.Register = AFR201Regs.Target_O2_Voltage;
            this.TextBoxes.Add(_Text2_48.Register, new RegisterDisplay(_Text2_48, this.Label77));

            _Text2_49.Register = AFR201Regs.HORSE_POWER_LOCATION;
            this.TextBoxes.Add(_Text2_49.Register,
                               new RegisterDisplay(_Text2_49, this.Label76, this._Label23_3));

            _Text2_50.Register = AFR201Regs.POST_O2_SENSOR;
            this.TextBoxes.Add(_Text2_50.Register, new RegisterDisplay(_Text2_50, this.Label50));

            _Text2_51.Register = AFR201Regs.OIL_PRESSURE_LOCATION;
            this.TextBoxes.Add(_Text2_51.Register, new RegisterDisplay(_Text2_51, this.Label86));



            // Each button array has only one slot, so the up/down handlers go to exactly one
            // button of each kind.
            cmdDN1[0] = _cmdDN_0;

            cmdUP1[0] = _cmdUP_0;

            MakeUIEventHandlersActive(true);

        }

        /// <summary>
        /// Errors in config loading or system setup are swallowed so that frmMain_Load can go on;
        /// the title is still set in finally.
        /// </summary>
        public void init()
        {

            try
            {
                Common.printerArray = new short[4];
                Common.SDGName = "SmartVU - EC";
                Common.openConfigFile();

                // SAVE_CONFIG is set before setupSystem runs; frmMain_Load sets it again later.
                Common.SyncControl = Common.eComState.SAVE_CONFIG;

                Common.setupSystem();

            }
            catch (Exception errx)
            {

            }
            finally
            {
                Text = Common.SDGName;
                Common.ScreenColor = new string[5];

            }
        }


        /// <summary>
        /// The selector value indexes MapScaling directly, while the two table flag bits are coded
        /// from the value minus one. Value 1 gives 0 and clears bits 8 and 9; value 2 gives 1 and
        /// sets bit 8 only; value 4 gives 3 and sets both. A value with no MapScaling entry throws
        /// before any bit is written.
        /// </summary>
        private BaseComm.eCommStats SaveMapSensorType(RegNumericUpDown sender)
        {
            BaseComm.eCommStats ret = BaseComm.eCommStats.OK;
            Timer1.Enabled = false;

            Common.ConverionVal = Common.MapScaling[Convert.ToInt16(sender.Value)];
            // KPAMAX is the pressure reached at 5 on the sensor scale, (5 + offset) / gain,
            // rounded into a short.
            Common.KPAMAX = Convert.ToInt16((5 + Common.ConverionVal.offset) / Common.ConverionVal.gain);
            // '-' binds tighter than '&', so this tests bit 0 of (value - 1).
            if ((Convert.ToInt16(sender.Value) - 1 & 1) == 1)
            {
                Common.Write_Bit(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 8, true);//bit 8
            }
            else
            {
                Common.Write_Bit(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 8, false);//bit 8
            }
            if ((Convert.ToInt16(sender.Value) - 1 & 2) == 2)
            {
                Common.Write_Bit(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 9, true);//bit 9
            }
            else
            {
                Common.Write_Bit(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 9, false);//bit 9
            }

            // The bits are changed in the local copy first; this call then sends that one flags
            // register to the device.
            ret = Common.UpdateRegisters(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 1, false);

            Timer1.Enabled = true;
            return ret;
        }

        /// <summary>
        /// Overspeed may not be set below the Speed Request currently shown; for example 1800
        /// against a request of 1850 is rejected with a message and nothing is written. Both texts
        /// are parsed as Int16, so text that is not a number throws. Returns true only when the
        /// write was verified.
        /// </summary>
        private bool SaveTextBoxValue(RegTextBox sender)
        {
            Timer1.Enabled = false;
            if (sender.Register == AFR201Regs.XA_OverspeedID)
            {
                if (Convert.ToInt16(TextBoxes[AFR201Regs.XA_OverspeedID].RegisterVal.Text) < Convert.ToInt16(TextBoxes[AFR201Regs.XA_SpeedRequestID].RegisterVal.Text))
                {
                    MessageBox.Show("Overspeed cannot be less than Speed Request", "Minimum Exceeded!");
                    Timer1.Enabled = true;
                    return false;
                }
            }

            // The entered value is converted to the device's raw units by the register's own
            // metadata and narrowed to the UInt16 that the register write takes.
            var ret = SaveValueToUnit(sender.Register, (UInt16)MyRegs.Register(sender.Register).ConvertToRaw(Convert.ToDouble(sender.Value)));
            TempBox.Focus();
            Timer1.Enabled = true;
            return ret == BaseComm.eCommStats.OK;
        }

        /// <summary>
        /// Success is judged only by reading the register back, not by the write status. Each pass
        /// writes once and then reads up to 8 times (Tries 7 down to 0); there are up to 3 passes
        /// (Regretry 2 down to 0), so at most 3 writes and 24 reads happen before failure is
        /// reported.
        /// </summary>
        private BaseComm.eCommStats SaveValueToUnit(UInt16 Register, UInt16 Value)
        {
            int Regretry = 2;
            int Tries = 7;
            // Starts at 0xFFFF, so the value differs from the target until a real read has been
            // made.
            UInt32 ReadValue = 0xFFFF;
            Cursor.Current = Cursors.WaitCursor;
            BaseComm.eCommStats ret;

            do
            {
                ret = Common.DeviceComm.WriteRegister(Register, Value);

                MyRegs.Register(Register).ConvertToRaw(Value);
                Tries = 7;
                do
                {
                    ReadValue = Common.DeviceComm.ReadRegister(Register);
                    if (ReadValue != Value)
                    {
                        Tries--;
                    }
                    else
                    {
                        break;
                    }

                } while (Tries >= 0);

                // Only a read loop that ended without a match counts against the write retries; a
                // match ends both loops.
                if (ReadValue != Value)
                {
                    Regretry--;
                }
                else
                {
                    break;
                }
            } while (Regretry >= 0);

            Cursor.Current = Cursors.Default;
            // On failure the result is forced to WriteError even if the last write call reported
            // OK. On success the verified raw value is cached in the register metadata.
            if (ReadValue != Value)
            {
                MessageBoxEx.Show(this, "Value did not save.");
                ret = BaseComm.eCommStats.WriteError;
            }
            else
            {
                MyRegs.Register(Register).uValueRaw = ReadValue;
            }
            return ret;
        }


        #endregion

        public void cmdSave_Click(System.Object eventSender, EventArgs eventArgs)
        {
            SaveDataToDevice();
        }

        #region Functions for reuse

        /// <summary>
        /// Each tune button or governor menu item only picks which ping setupTune stores; the rest
        /// of the switch is shared.
        /// </summary>
        public void cmdTuneS_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_STEPPER);
        }

        public void cmdTuneO1_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_REQUEST);
        }

        public void cmdTuneP_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_FUEL_P);
        }

        public void cmdTuneI_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_FUEL_I);
        }

        public void mnuGovP_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_GOV_P);
        }

        public void mnuGovI_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_GOV_I);
        }

        public void mnuGovD_Click(System.Object eventSender, EventArgs eventArgs)
        {
            setupTune(Common.ePing.AFR_GOV_D);
        }

        /// <summary>
        /// The chosen ping is stored in shared Common.optsets before this form closes, so it is
        /// still there after this form has been disposed.
        /// </summary>
        private void setupTune(Common.ePing index)
        {
            Common.optsets = index;

            frmStepTune.Default.Top = Top;
            frmStepTune.Default.Left = Left;
            CloseMain();
            frmStepTune.Default.Show();
        }


        /// <summary>
        /// The EDG6000 variant skips the password. Otherwise the dialog opens only when the current
        /// password differs from PASSWORD1, and the check is made again after the dialog. The save
        /// runs only when the second status-bar item reads exactly "Connected".
        /// </summary>
        public void SaveDataToDevice()
        {
            if (Common.myName != "EDG6000")
            {
                if (Common.Password != Common.PASSWORD1)
                {
                    frmPassword.Default.ShowDialog(this);
                }
            }

            if (Common.Password == Common.PASSWORD1 || Common.myName == "EDG6000")
            {
                if (StatusBar1.Items[1].Text == @"Connected")
                {
                    Timer1.Enabled = false;
                    SaveToSDG(AFR201Regs.ePingVal.SAVE);
                    Timer1.Enabled = true;
                }
            }
        }

        public void mnuSaveData_Click(System.Object eventSender, EventArgs eventArgs)
        {
            SaveDataToDevice();
        }

        /// <summary>
        /// Sends the ping, then shows a progress form stepping 0 to 22, which is 23 steps. With the
        /// SAVE delay of 650 ms this blocks for about 15 s; other values wait 10 ms per step, about
        /// 0.23 s. DoEvents keeps the window repainting during the waits.
        /// </summary>
        public void SaveToSDG(AFR201Regs.ePingVal value)
        {
            int stepDelay;
            Timer1.Enabled = false;


            Common.SaveToAPing(value);
            stepDelay = 10;

            if (value == AFR201Regs.ePingVal.SAVE)
            {

                stepDelay = 650;
                frmProgress.Default.Text = @"Saving Data to this device";
            }

            // Only SAVE and RESTORE_SYSTEM_DEFAULTS set a title; other values keep whatever text
            // the progress form already has.
            if (value == AFR201Regs.ePingVal.RESTORE_SYSTEM_DEFAULTS)
            {
                frmProgress.Default.Text = @"Sending Reload to this device";
            }

            frmProgress.Default.Show(this);
            // The loop sets the bar up to 22, so ProgressBar1.Maximum must be at least 22 or
            // setting Value throws.
            for (short step = 0; step <= 22; step++)
            {
                frmProgress.Default.ProgressBar1.Value = step;
                Thread.Sleep(stepDelay);
                Application.DoEvents();
            }
            frmProgress.Default.Close();
            Timer1.Enabled = true;
        }
        #endregion

    }

}
