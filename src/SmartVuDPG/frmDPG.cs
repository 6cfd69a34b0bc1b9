/*
 * Runs a Windows Forms window that talks to a device over a serial port named "COM" plus
 * Common.CommPort, shows its registers and lets the user edit them. On load it opens the link,
 * maps each register number to its on-screen controls and starts a 300 ms timer. Each tick,
 * ReadRegisters reads the flywheel-teeth register first, rescales the speed registers from it,
 * then refreshes the controls, the check boxes, the progress bars and the scrolling chart. Edits
 * go through SaveValueToUnit, which writes a value and reads it back. The register table in
 * MyRegs.MyReg and the Common.NeedToUpdateAll flag are shared across every method.
 */
namespace SmartVuDPG
{
    using CYNOREN_RS232;
    using Microsoft.VisualBasic.CompilerServices;
    using NsCommon;
    using NsDPGComm;
    using NsRegisterDisplay;
    using NsRegLabel;
    using NsRegTextBox;
    using NsXMLConfig;
    using SmartVuEC;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    [DesignerGenerated]
    public class frmDPG : Form
    {
        /// <summary>
        /// Serial link to the device, created in frmDPG_Load. Every read and write goes through it,
        /// and its Result holds the status of the most recent operation.
        /// </summary>
        private DPGComm DPG;
        /// <summary>
        /// Down-step buttons, filled by MakeControlArrays. The array has one slot, holding
        /// _cmdDN_0.
        /// </summary>
        public Button[] cmdDN1;
        /// <summary>
        /// Up-step buttons, filled by MakeControlArrays. The array has one slot, holding _cmdUP_0.
        /// </summary>
        public Button[] cmdUP1;
        /// <summary>
        /// Set to true while InitCheckBoxes sets the check boxes from the device, so
        /// CheckBoxesSpecial_CheckedChanged does not write those changes back.
        /// </summary>
        private bool startUp;
        /// <summary>
        /// Instance returned by Default. It is cleared when that form closes.
        /// </summary>
        private static frmDPG defaultInstance;
        private Label _Lunit_04;
        private Label _Label_04;
        private Label _Lunit_26;
        private Label _Label_26;
        private Timer TmrSerialUpdate;
        public RegTextBox _Text_04;
        public RegTextBox _Text_26;
        private Chart chart1;
        public GroupBox FrStartingParameters;
        public RegTextBox _Text_07;
        public RegTextBox _Text_06;
        public RegTextBox _Text_11;
        public Label _Lunit_06;
        public Label _Lunit_07;
        public Label _Lunit_11;
        public Label _Label_06;
        public Label _Label_07;
        public Label _Label_11;
        public GroupBox FrSETUP_SAFETY;
        public RegTextBox _Text_14;
        public RegTextBox _Text_09;
        public Label _Lunit_09;
        public Label _Label_14;
        public Label _Label_09;
        public Label _Lunit_03;
        public RegTextBox _Text_03;
        public Label _Label_03;
        public GroupBox FrFIXED_SPEED_PARAMETERS;
        public RegTextBox _Text_13;
        public RegTextBox _Text_08;
        public RegTextBox _Text_12;
        public Label _Lunit_13;
        public Label _Lunit_12;
        public Label _Lunit_08;
        public Label _Label_13;
        public Label _Label_08;
        public Label _Label_12;
        public GroupBox fraENGINE_RESPONSE_PARAMETERS;
        public GroupBox FrENGINE_DATA;
        public Label _Label_02;
        public Label _Lunit_02;
        private RegLabel _Text_02;
        public Label _Lunit_00;
        public Label _Lunit_01;
        public Label _Label_00;
        public Label _Label_01;
        private RegLabel _Text_01;
        private RegLabel _Text_00;
        public RegTextBox _Text_18;
        public Label _Lunit_18;
        public Label _Label_18;
        private GroupBox groupBox6;
        private CheckBox cbSpecialFunct2;
        private CheckBox cbSpecialFunct3;
        private CheckBox cbSpecialFunct1;
        private CheckBox cbSpecialFunct0;
        public RegTextBox _Text_19;
        public Label _Label_19;
        public GroupBox groupBox1;
        public RegTextBox _Text_25;
        public Label _Label_17;
        public Label Label33;
        public GroupBox Frame11;
        public RegTextBox _Text_20;
        public Label _Lunit_10;
        public Label _Label_10;
        public RegTextBox _Text_10;
        public Label _Label_20;
        public Label _Lunit_20;
        private GroupBox groupBox3;
        public RegTextBox _Text_22;
        public RegTextBox _Text_23;
        public Label _Label_24;
        public Label _Label_23;
        public RegTextBox _Text_24;
        public Label _Label_22;
        public Label _Label_15;
        public Button _cmdUP_0;
        public Label _Label_16;
        public PictureBox Image1;
        public Button _cmdDN_0;
        public PictureBox Image2;
        public Label Label34;
        public ProgressBar ProgBarG;
        public Label Label35;
        public PictureBox Image3;
        public RegTextBox _Text_15;
        public ProgressBar ProgBarD;
        public ProgressBar ProgBarS;
        public RegTextBox _Text_16;
        public RegTextBox _Text_17;
        public StatusStrip StatusBar1;
        public ToolStripStatusLabel _StatusBar1_Panel1;
        public ToolStripStatusLabel _StatusBar1_Panel2;
        public ToolStripStatusLabel _StatusBar1_Panel3;
        private Label _Label_25;
        public ToolStripMenuItem menuFile;
        public ToolStripMenuItem mnuFileOpen;
        public ToolStripMenuItem mnuSaveAs;
        public ToolStripSeparator mnubarline4;
        public ToolStripMenuItem mnuPrint;
        public ToolStripSeparator mnubarline;
        public ToolStripMenuItem mnuExit;
        public ToolStripMenuItem menuConf;
        public ToolStripMenuItem mnuSaveData;
        public ToolStripMenuItem menuComm;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem chineseToolStripMenuItem;
        public ToolStripMenuItem menuOpt;
        public ToolStripSeparator mnubarline5;
        public ToolStripMenuItem mnuAbout;
        public MenuStrip MainMenu1;
        public RegTextBox TempBox;
        private Label _Lunit_25;
        /// <summary>
        /// Maps a register number to the value control, caption label and unit label that show it.
        /// ReadRegisters, OnLineEnable and the edit handlers all work from this map.
        /// </summary>
        private Dictionary<ushort, RegisterDisplay> TextBoxes = new Dictionary<ushort, RegisterDisplay>();
        /// <summary>
        /// Maps a bit index in the special-function flags register to its check box. Keys 4 to 7
        /// have no check box, so they hold null.
        /// </summary>
        private Dictionary<ushort, CheckBox> CheckBoxesSpecial = new Dictionary<ushort, CheckBox>();
        /// <summary>
        /// X position of the newest chart point. UpdateChart keeps the speed axis maximum from
        /// falling below it.
        /// </summary>
        private int pointIndex = 0;
        private IContainer components;

        public frmDPG()
        {
            // MyRegs.MyReg is assigned here, before Load runs. frmDPG_Load hands it to DPGComm,
            // and MakeControlArrays looks registers up in it.
            InitializeComponent();
            MyRegs.MyReg = new DPGRegs();
        }

        public static frmDPG Default
        {
            get
            {
                // A new form is built when none exists, or when the last one was disposed. This
                // way a closed window is never handed back.
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmDPG();
                    // The handler clears defaultInstance, so the next access builds a fresh form.
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Speed registers are scaled in proportion to the flywheel tooth count. ReadRegisters
        /// calls this after reading the teeth register and before it formats any speed value.
        /// </summary>
        private void AdjustScaling()
        {
            // For example, 120 teeth gives 60 / 120 = 0.5. With doubles, a tooth count of 0 gives
            // an infinite gain rather than an exception.
            double gain = 60d / MyRegs.Register(DPGRegs.FLYWHEEL_TEETH_REGISTER).dValueScaled;
            MyRegs.Register(DPGRegs.SPEED_HZ_REGISTER).scaling.gain = gain;
            MyRegs.Register(DPGRegs.DROOP_SPEED_REGISTER).scaling.gain = gain;
            MyRegs.Register(DPGRegs.OVERSPEED_REGISTER).scaling.gain = gain;
            MyRegs.Register(DPGRegs.CRANK_TERMINATION_RMP_REGISTER).scaling.gain = gain;
            MyRegs.Register(DPGRegs.SPEED_RAMP_REGISTER).scaling.gain = gain;
            MyRegs.Register(DPGRegs.FIXED_SPEED_1_REGISTER).scaling.gain = gain;
            MyRegs.Register(DPGRegs.IDLE_RPM_REGISTER).scaling.gain = gain;
            // The droop range gets its own fixed gain, which does not depend on the tooth count.
            MyRegs.Register(DPGRegs.DROOP_RANGE_REGISTER).scaling.gain = 0.6171875;
        }

        /// <summary>
        /// Builds the register-to-control map and the check-box map, then labels each control from
        /// the register table. It must run only once per form, because Dictionary.Add throws on a
        /// key that already exists.
        /// </summary>
        public void MakeControlArrays()
        {
            cmdDN1 = new Button[1];
            cmdUP1 = new Button[1];
            TextBoxes.Add(DPGRegs.SPEED_HZ_REGISTER, new RegisterDisplay(_Text_00, _Label_00, _Lunit_00));
            TextBoxes.Add(DPGRegs.DUTY_CYCLE_REGISTER, new RegisterDisplay(_Text_01, _Label_01, _Lunit_01));
            TextBoxes.Add(DPGRegs.CURRENT_REGISTER, new RegisterDisplay(_Text_02, _Label_02, _Lunit_02));
            TextBoxes.Add(DPGRegs.SPEED_RAMP_REGISTER, new RegisterDisplay(_Text_03, _Label_03, _Lunit_03));
            TextBoxes.Add(DPGRegs.VARIABLE_SPEED_PERCENT_REGISTER, new RegisterDisplay(_Text_04, _Label_04, _Lunit_04));
            TextBoxes.Add(DPGRegs.STARTING_FUEL_START_POINT_REGISTER, new RegisterDisplay(_Text_06, _Label_06, _Lunit_06));
            TextBoxes.Add(DPGRegs.STARTING_FUEL_RAMP_TIME_REGISTER, new RegisterDisplay(_Text_07, _Label_07, _Lunit_07));
            TextBoxes.Add(DPGRegs.DROOP_1_REGISTER, new RegisterDisplay(_Text_08, _Label_08, _Lunit_08));
            TextBoxes.Add(DPGRegs.OVERSPEED_REGISTER, new RegisterDisplay(_Text_09, _Label_09, _Lunit_09));
            TextBoxes.Add(DPGRegs.FUEL_LIMIT_REGISTER, new RegisterDisplay(_Text_10, _Label_10, _Lunit_10));
            TextBoxes.Add(DPGRegs.CRANK_TERMINATION_RMP_REGISTER, new RegisterDisplay(_Text_11, _Label_11, _Lunit_11));
            TextBoxes.Add(DPGRegs.FIXED_SPEED_1_REGISTER, new RegisterDisplay(_Text_12, _Label_12, _Lunit_12));
            TextBoxes.Add(DPGRegs.IDLE_RPM_REGISTER, new RegisterDisplay(_Text_13, _Label_13, _Lunit_13));
            // These entries pass fewer controls, so the missing Units or Description fields stay
            // null. The loop below checks for null before using them.
            TextBoxes.Add(DPGRegs.FLYWHEEL_TEETH_REGISTER, new RegisterDisplay(_Text_14, _Label_14));
            TextBoxes.Add(DPGRegs.GAIN_REGISTER, new RegisterDisplay(_Text_15));
            TextBoxes.Add(DPGRegs.STABILITY_REGISTER, new RegisterDisplay(_Text_16));
            TextBoxes.Add(DPGRegs.DEADTIME_REGISTER, new RegisterDisplay(_Text_17));
            TextBoxes.Add(DPGRegs.PID_LOOP_TIME_REGISTER, new RegisterDisplay(_Text_18, _Label_18, _Lunit_18));
            TextBoxes.Add(DPGRegs.FILTER_SAMPLES_REGISTER, new RegisterDisplay(_Text_19, _Label_19));
            TextBoxes.Add(DPGRegs.K_DITHER_REGISTER, new RegisterDisplay(_Text_20, _Label_20, _Lunit_20));
            TextBoxes.Add(DPGRegs.SPEED_P_ADJUST_REGISTER, new RegisterDisplay(_Text_22));
            TextBoxes.Add(DPGRegs.SPEED_I_ADJUST_REGISTER, new RegisterDisplay(_Text_23));
            TextBoxes.Add(DPGRegs.SPEED_D_ADJUST_REGISTER, new RegisterDisplay(_Text_24));
            TextBoxes.Add(DPGRegs.DROOP_RANGE_REGISTER, new RegisterDisplay(_Text_25, _Label_25, _Lunit_25));
            TextBoxes.Add(DPGRegs.DROOP_SPEED_REGISTER, new RegisterDisplay(_Text_26, _Label_26, _Lunit_26));

            // RegisterVal is either a RegTextBox or a RegLabel. Each branch tells the control
            // which register it shows, then fills the unit text and the caption from that
            // register's definition.
            foreach (KeyValuePair<ushort, RegisterDisplay> pair in TextBoxes)
            {
                RegTextBox textBox = pair.Value.RegisterVal as RegTextBox;
                if (textBox != null)
                {
                    textBox.Register = pair.Key;
                    if (pair.Value.Units != null)
                    {
                        pair.Value.Units.Text = Common.GetStringValue(MyRegs.Register(textBox.Register).unitTypeDisplay);
                    }
                    if (pair.Value.Description != null)
                    {
                        pair.Value.Description.Text = MyRegs.Register(textBox.Register).ToolTipText;
                    }
                }
                RegLabel label = pair.Value.RegisterVal as RegLabel;
                if (label != null)
                {
                    label.Register = pair.Key;
                    if (pair.Value.Units != null)
                    {
                        pair.Value.Units.Text = Common.GetStringValue(MyRegs.Register(label.Register).unitTypeDisplay);
                    }
                    if (pair.Value.Description != null)
                    {
                        pair.Value.Description.Text = MyRegs.Register(label.Register).ToolTipText;
                    }
                }
            }

            CheckBoxesSpecial.Add(0, cbSpecialFunct0);
            CheckBoxesSpecial.Add(1, cbSpecialFunct1);
            CheckBoxesSpecial.Add(2, cbSpecialFunct2);
            CheckBoxesSpecial.Add(3, cbSpecialFunct3);
            // Bits 4 to 7 have no check box. They are still added so that the bit counter in
            // InitCheckBoxes moves past them.
            CheckBoxesSpecial.Add(4, null);
            CheckBoxesSpecial.Add(5, null);
            CheckBoxesSpecial.Add(6, null);
            CheckBoxesSpecial.Add(7, null);
            foreach (KeyValuePair<ushort, CheckBox> pair in CheckBoxesSpecial)
            {
                if (pair.Value != null)
                {
                    pair.Value.CheckedChanged += new EventHandler(CheckBoxesSpecial_CheckedChanged);
                }
            }

            cmdDN1[0] = _cmdDN_0;
            cmdUP1[0] = _cmdUP_0;
            // Each progress bar's maximum comes from its register's maximum, narrowed to Int16 by
            // Convert.
            ProgBarG.Maximum = Convert.ToInt16(MyRegs.Register(DPGRegs.GAIN_REGISTER).maxValue);
            ProgBarS.Maximum = Convert.ToInt16(MyRegs.Register(DPGRegs.STABILITY_REGISTER).maxValue);
            ProgBarD.Maximum = Convert.ToInt16(MyRegs.Register(DPGRegs.DEADTIME_REGISTER).maxValue);
            // Handlers are attached only after the control arrays and register numbers are set,
            // because the handlers rely on both.
            MakeUIEventHandlersActive(true);
        }

        /// <summary>
        /// Reads the flag word once and sets each check box from its own bit. startUp blocks the
        /// CheckedChanged handler from writing each bit straight back.
        /// </summary>
        private void InitCheckBoxes()
        {
            uint flags = DPG.ReadRegister(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER);
            MyRegs.Register(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER).uValueRaw = flags;
            startUp = true;
            // The bit counter goes up once per dictionary entry. It matches the key only while the
            // entries come back in the order keys 0 to 7 were added.
            short bit = 0;
            foreach (KeyValuePair<ushort, CheckBox> pair in CheckBoxesSpecial)
            {
                if (pair.Value != null)
                {
                    // For example, flags = 5 (binary 0101) checks boxes 0 and 2 and clears boxes 1
                    // and 3.
                    pair.Value.Checked = (flags & (1u << bit)) > 0;
                }
                bit++;
            }
            startUp = false;
        }

        private void CheckBoxesSpecial_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // Looks up the bit number from the dictionary key that holds this check box.
            ushort bit = Common.GetMapKey<ushort, CheckBox>(CheckBoxesSpecial, checkBox);
            if (startUp)
            {
                return;
            }
            if (checkBox.Checked)
            {
                // Only the one bit changes on the device. The other flags in the register are left
                // alone.
                DPG.Write_Bit(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER, bit, true);
            }
            else
            {
                DPG.Write_Bit(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER, bit, false);
            }
        }

        /// <summary>
        /// Does one polling pass and returns the link status. Editing handlers are taken off while
        /// values are written into the controls, so these updates are not treated as user edits.
        /// </summary>
        public BaseComm.eCommStats ReadRegisters()
        {
            try
            {
                MakeUIEventHandlersActive(false);
                // The teeth register is read first. It shows whether the device answers at all,
                // and AdjustScaling needs it before any speed value is formatted.
                MyRegs.Register(DPGRegs.FLYWHEEL_TEETH_REGISTER).uValueRaw = DPG.ReadRegister(DPGRegs.FLYWHEEL_TEETH_REGISTER);
                if (DPG.Result != BaseComm.eCommStats.OK)
                {
                    // If the device does not answer, the edit controls are disabled and the pass
                    // stops.
                    OnLineEnable(false);
                    return DPG.Result;
                }
                OnLineEnable(true);
                AdjustScaling();

                foreach (KeyValuePair<ushort, RegisterDisplay> pair in TextBoxes)
                {
                    RegTextBox textBox = pair.Value.RegisterVal as RegTextBox;
                    // Normally only read-only registers are polled. When NeedToUpdateAll is set,
                    // every mapped register is read once.
                    if (textBox != null && (Common.NeedToUpdateAll || MyRegs.Register(textBox.Register).dataAccess == Param.CParam.ParamAccess.ReadOnly))
                    {
                        MyRegs.Register(textBox.Register).uValueRaw = DPG.ReadRegister(textBox.Register);
                        if (DPG.Result != BaseComm.eCommStats.OK)
                        {
                            return DPG.Result;
                        }
                        textBox.Text = MyRegs.Register(textBox.Register).sValueScaled;
                    }
                    RegLabel label = pair.Value.RegisterVal as RegLabel;
                    if (label != null && (Common.NeedToUpdateAll || MyRegs.Register(label.Register).dataAccess == Param.CParam.ParamAccess.ReadOnly))
                    {
                        MyRegs.Register(label.Register).uValueRaw = DPG.ReadRegister(label.Register);
                        if (DPG.Result != BaseComm.eCommStats.OK)
                        {
                            return DPG.Result;
                        }
                        label.Text = MyRegs.Register(label.Register).sValueScaled;
                    }
                }

                // A raw speed of 0 counts as stopped. While the speed is not 0, the tooth count
                // cannot be edited.
                Common.isRunning = MyRegs.Register(DPGRegs.SPEED_HZ_REGISTER).uValueRaw != 0u;
                TextBoxes[DPGRegs.FLYWHEEL_TEETH_REGISTER].RegisterVal.Enabled = !Common.isRunning;
                // The flag register, the locked register and the tuning progress bars are read
                // only on a full refresh.
                if (Common.NeedToUpdateAll)
                {
                    InitCheckBoxes();
                    MyRegs.Register(DPGRegs.LOCKED_REGISTER).uValueRaw = DPG.ReadRegister(DPGRegs.LOCKED_REGISTER);
                    ProgBarG.Value = Convert.ToInt32(MyRegs.Register(DPGRegs.GAIN_REGISTER).dValueScaled);
                    ProgBarD.Value = Convert.ToInt32(MyRegs.Register(DPGRegs.DEADTIME_REGISTER).dValueScaled);
                    ProgBarS.Value = Convert.ToInt32(MyRegs.Register(DPGRegs.STABILITY_REGISTER).dValueScaled);
                }
                UpdateChart();
                MakeUIEventHandlersActive(true);
                // The flag is cleared only after a full pass has finished. An early return leaves
                // it set, so the next tick tries the full read again.
                if (Common.NeedToUpdateAll)
                {
                    Common.NeedToUpdateAll = false;
                }
            }
            catch
            {
                MakeUIEventHandlersActive(true);
                return BaseComm.eCommStats.IllegalDataValue;   // a value read that the window cannot show
            }
            return DPG.Result;
        }

        /// <summary>
        /// Runs every 300 ms, set by Interval in InitializeComponent. It polls, then shows the
        /// resulting status.
        /// </summary>
        private void TmrSerialUpdate_Tick(object sender, EventArgs e)
        {
            ReadRegisters();
            UpdateStatusBarCommStatus();
        }

        /// <summary>
        /// The timer is enabled before the maps are built. Its Tick is raised on this UI thread, so
        /// the first poll cannot happen until this handler returns.
        /// </summary>
        private void frmDPG_Load(object sender, EventArgs e)
        {
            Common.printerArray = new short[4];
            DPG = new DPGComm("COM" + Common.CommPort.ToString(), MyRegs.MyReg);
            // Forces the first poll to read every register.
            Common.NeedToUpdateAll = true;
            // TempBox sits outside the visible client area. Giving it focus keeps focus off every
            // real edit box.
            TempBox.Focus();
            TmrSerialUpdate.Enabled = true;
            MakeControlArrays();
            InitChart();
        }

        /// <summary>
        /// Attaches or detaches the handlers for editing and for the step buttons. Before each add,
        /// the same handler is removed, so calling this on every poll never subscribes a handler
        /// twice. Removing a handler that is not attached does nothing.
        /// </summary>
        public void MakeUIEventHandlersActive(bool active)
        {
            if (active)
            {
                foreach (KeyValuePair<ushort, RegisterDisplay> pair in TextBoxes)
                {
                    RegTextBox textBox = pair.Value.RegisterVal as RegTextBox;
                    if (textBox != null)
                    {
                        textBox.SaveHandler -= new RegTextBox.OnSaveHandler(SaveTextBoxValue);
                        textBox.SaveHandler += new RegTextBox.OnSaveHandler(SaveTextBoxValue);
                        textBox.Enter -= new EventHandler(Text2_Enter);
                        textBox.Enter += new EventHandler(Text2_Enter);
                        if (pair.Value.Units != null)
                        {
                            pair.Value.Units.Text = Common.GetStringValue(MyRegs.Register(textBox.Register).unitTypeDisplay);
                        }
                        // Limits and display format are copied from the register table each time.
                        // This picks up any scaling change AdjustScaling made on the last poll.
                        textBox.MaxValue = MyRegs.Register(textBox.Register).maxValue;
                        textBox.MinValue = MyRegs.Register(textBox.Register).minValue;
                        textBox.DisplayFormat = MyRegs.Register(textBox.Register).displayformat;
                    }
                }
                // The up buttons and the down buttons share cmdUP_MouseDown, which tells the
                // direction from the button's index.
                foreach (Button button in cmdDN1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= new MouseEventHandler(cmdUP_MouseDown);
                        button.MouseUp -= new MouseEventHandler(cmdUP_MouseUp);
                        button.MouseDown += new MouseEventHandler(cmdUP_MouseDown);
                        button.MouseUp += new MouseEventHandler(cmdUP_MouseUp);
                    }
                }
                foreach (Button button in cmdUP1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= new MouseEventHandler(cmdUP_MouseDown);
                        button.MouseUp -= new MouseEventHandler(cmdUP_MouseUp);
                        button.MouseDown += new MouseEventHandler(cmdUP_MouseDown);
                        button.MouseUp += new MouseEventHandler(cmdUP_MouseUp);
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<ushort, RegisterDisplay> pair in TextBoxes)
                {
                    RegTextBox textBox = pair.Value.RegisterVal as RegTextBox;
                    if (textBox != null)
                    {
                        textBox.SaveHandler -= new RegTextBox.OnSaveHandler(SaveTextBoxValue);
                        textBox.Enter -= new EventHandler(Text2_Enter);
                    }
                }
                foreach (Button button in cmdDN1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= new MouseEventHandler(cmdUP_MouseDown);
                        button.MouseUp -= new MouseEventHandler(cmdUP_MouseUp);
                    }
                }
                foreach (Button button in cmdUP1)
                {
                    if (button != null)
                    {
                        button.MouseDown -= new MouseEventHandler(cmdUP_MouseDown);
                        button.MouseUp -= new MouseEventHandler(cmdUP_MouseUp);
                    }
                }
            }
        }

        /// <summary>
        /// Called by a RegTextBox when the user commits a value. It converts the scaled value to a
        /// raw register value and saves it, then returns true only when the device kept the value.
        /// </summary>
        private bool SaveTextBoxValue(RegTextBox sender)
        {
            BaseComm.eCommStats result = SaveValueToUnit(sender.Register, (ushort)MyRegs.Register(sender.Register).ConvertToRaw(sender.Value));
            // Moving focus away ends editing in the box that was just saved.
            TempBox.Focus();
            return result == BaseComm.eCommStats.OK;
        }

        /// <summary>
        /// Writes a value, stores it on the device, then checks it by reading it back. The check is
        /// a plain comparison of the read value with Value. The outer loop runs at most 3 times
        /// (writeRetries counts 2, 1, 0). Each inner loop reads up to 8 times (1 read, then
        /// readRetries counts down from 7). The search stops as soon as the read value matches.
        /// </summary>
        private BaseComm.eCommStats SaveValueToUnit(ushort Register, ushort Value)
        {
            int writeRetries = 2;
            int readRetries = 7;
            // Starts at 65535 so the loop conditions hold before the first read.
            uint readBack = 65535u;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            BaseComm.eCommStats result;
            do
            {
                result = DPG.WriteRegister(Register, Value);
                // Serial_save is called after every write attempt, not only the last one.
                DPG.Serial_save();
                MyRegs.Register(Register).ConvertToRaw(Value);
                readRetries = 7;
                do
                {
                    readBack = DPG.ReadRegister(Register);
                }
                while (readBack != Value && readRetries-- > 0);
            }
            while (readBack != Value && writeRetries-- > 0);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if (readBack == Value)
            {
                // Only a confirmed value is copied into the register table.
                MyRegs.Register(Register).uValueRaw = readBack;
            }
            else
            {
                MessageBox.Show(this, "Value did not save.");
                result = DPG.Result == BaseComm.eCommStats.OK ? BaseComm.eCommStats.IllegalDataValue : DPG.Result;   // not kept, or no answer
            }
            return result;
        }

        /// <summary>
        /// Records the register and text of the box that just got focus. cmdUP_MouseDown and
        /// ChangeValueUpDownBox act on that box.
        /// </summary>
        private void Text2_Enter(object sender, EventArgs e)
        {
            if (TextBoxes == null)
            {
                return;
            }
            RegTextBox textBox = (RegTextBox)sender;
            ushort register = textBox.Register;
            // The step buttons are turned on only for the gain, stability and deadtime boxes.
            if (register == DPGRegs.GAIN_REGISTER || register == DPGRegs.STABILITY_REGISTER || register == DPGRegs.DEADTIME_REGISTER)
            {
                UpDnEnable(true, false);
            }
            Common.currentTextBox = register;
            Common.currentTextVal = TextBoxes[Common.currentTextBox].RegisterVal.Text;
        }

        /// <summary>
        /// Same save path for a RegCheckBoxListBox. This version returns the link status instead of
        /// a bool.
        /// </summary>
        private BaseComm.eCommStats SaveTextBoxValue(global::RegCheckBoxListBox.RegCheckBoxListBox sender)
        {
            return SaveValueToUnit(sender.Register, Convert.ToUInt16(MyRegs.Register(sender.Register).ConvertToRaw(sender.Value)));
        }

        /// <summary>
        /// Sets the axis titles and fills each series with 100 zeros, so the trace scrolls from the
        /// start. ChartAreas 0 and 1 are the "Speed" and "DutyCycle" areas, added in that order in
        /// InitializeComponent.
        /// </summary>
        public void InitChart()
        {
            chart1.ChartAreas[0].AxisY.Title = "Speed";
            chart1.ChartAreas[1].AxisY.Title = "DutyCycle";
            chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
            for (int i = 0; i < 100; i++)
            {
                chart1.Series[0].Points.AddY(0d);
                chart1.Series[1].Points.AddY(0d);
                chart1.Invalidate();
            }
        }

        /// <summary>
        /// Adds one speed point and one duty-cycle point per poll. Both series are trimmed
        /// together, so they always hold the same number of points.
        /// </summary>
        public void UpdateChart()
        {
            int maxPoints = 100;
            double speed = MyRegs.Register(DPGRegs.SPEED_HZ_REGISTER).dValueScaled;
            double dutyCycle = MyRegs.Register(DPGRegs.DUTY_CYCLE_REGISTER).dValueScaled;
            chart1.ResetAutoValues();
            if (chart1.ChartAreas["Speed"].AxisX.Maximum < pointIndex)
            {
                chart1.ChartAreas["Speed"].AxisX.Maximum = pointIndex;
            }
            // After InitChart there are 100 points. On the first update the count is not above
            // 100, so pointIndex becomes 100 and a point is added, giving 101. From then on each
            // call removes the oldest point from each series before adding, so 101 points stay on
            // the chart.
            if (chart1.Series[0].Points.Count > maxPoints)
            {
                while (chart1.Series[0].Points.Count > maxPoints)
                {
                    chart1.Series[0].Points.RemoveAt(0);
                    chart1.Series[1].Points.RemoveAt(0);
                }
            }
            else
            {
                pointIndex = chart1.Series[0].Points.Count;
            }
            chart1.Series[0].Points.AddY(speed);
            chart1.Series[1].Points.AddY(dutyCycle);
            chart1.Invalidate();
        }

        public void cmdUP_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Steps the selected tuning value by one on a left click. Index 0 steps up and stops at
        /// the register's maximum. Index 1 steps down and stops at the minimum. Registers other
        /// than gain, stability and deadtime are ignored.
        /// </summary>
        public void cmdUP_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (eventArgs.Button != MouseButtons.Left)
            {
                return;
            }
            Button button = (Button)eventSender;
            ushort index = Common.GetIndex(cmdUP1, button);
            ushort register = Common.currentTextBox;
            bool isTuningBox = register == DPGRegs.GAIN_REGISTER || register == DPGRegs.STABILITY_REGISTER || register == DPGRegs.DEADTIME_REGISTER;
            if (index == 0 && (!isTuningBox || MyRegs.Register(register).dValueScaled >= MyRegs.Register(register).maxValue))
            {
                return;
            }
            if (index == 1 && (!isTuningBox || MyRegs.Register(register).dValueScaled <= MyRegs.Register(register).minValue))
            {
                return;
            }
            if (index == 0)
            {
                ChangeValueUpDownBox(1);
            }
            else
            {
                ChangeValueUpDownBox(-1);
            }
            // Focus goes back to the edited box, so Common.currentTextBox still points at it for
            // the next click.
            TextBoxes[register].RegisterVal.Focus();
        }

        /// <summary>
        /// Reads the box text as a whole number, adds the step, saves it to the device, then
        /// updates the matching progress bar. For example, text "12" with step -1 gives 11.
        /// </summary>
        private void ChangeValueUpDownBox(short step)
        {
            ushort register = Common.currentTextBox;
            short newValue = Convert.ToInt16(TextBoxes[register].RegisterVal.Text);
            newValue = (short)(newValue + step);
            RegTextBox textBox = (RegTextBox)TextBoxes[register].RegisterVal;
            textBox.Value = newValue;
            // Saves through the same path as a typed edit, so the write and read-back check also
            // apply here.
            SaveTextBoxValue((RegTextBox)TextBoxes[Common.currentTextBox].RegisterVal);
            TextBoxes[register].RegisterVal.Focus();
            UpDateProgress(register);
        }

        /// <summary>
        /// Copies the box text into whichever of the three bars belongs to this register. Any other
        /// register changes nothing.
        /// </summary>
        private void UpDateProgress(ushort register)
        {
            if (DPGRegs.GAIN_REGISTER == register)
            {
                ProgBarG.Value = Convert.ToInt32(TextBoxes[register].RegisterVal.Text);
            }
            if (DPGRegs.DEADTIME_REGISTER == register)
            {
                ProgBarD.Value = Convert.ToInt32(TextBoxes[register].RegisterVal.Text);
            }
            if (DPGRegs.STABILITY_REGISTER == register)
            {
                ProgBarS.Value = Convert.ToInt32(TextBoxes[register].RegisterVal.Text);
            }
        }

        /// <summary>
        /// Both step buttons are always set to the same state.
        /// </summary>
        private void UpDnEnable(bool enabled, bool index2)
        {
            cmdDN1[0].Enabled = enabled;
            cmdUP1[0].Enabled = enabled;
        }

        /// <summary>
        /// Item 0 shows the status word and item 1 shows the link state. Any error sets
        /// NeedToUpdateAll, so the first poll that works again reloads every register.
        /// </summary>
        public void UpdateStatusBarCommStatus()
        {
            if (DPG.Result == BaseComm.eCommStats.OK)
            {
                StatusBar1.Items[1].Text = "Connected";
                StatusBar1.Items[0].Text = "OK";
                StatusBar1.Items[1].BackColor = SystemColors.Control;
            }
            else
            {
                StatusBar1.Items[0].Text = DPG.Result.ToString();
                StatusBar1.Items[1].BackColor = Color.Red;
                StatusBar1.Items[1].Text = "Communicaton Error";
                Common.NeedToUpdateAll = true;
            }
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            // The timer is stopped so a tick cannot poll in the middle of this full read and the
            // file dialog.
            TmrSerialUpdate.Enabled = false;
            // Forces every register to be read, so the saved file holds the current device values.
            Common.NeedToUpdateAll = true;
            BaseComm.eCommStats result = ReadRegisters();
            if (result == BaseComm.eCommStats.OK)
            {
                XMLConfig config = new XMLConfig(MyRegs.MyReg.Registers);
                config.SaveConfigFileDialog();
            }
            else
            {
                MessageBox.Show(this, "Problems reading Regiters", "Error");
            }
            // Polling restarts whether or not the save went ahead.
            TmrSerialUpdate.Enabled = true;
        }

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            XMLConfig config = new XMLConfig(MyRegs.MyReg.Registers);
            // The config reader writes each loaded register through this delegate. The values are
            // then stored once on the device by Serial_save.
            config.MyWrite = new XMLConfig.WriteReg(DPG.WriteRegister);
            config.ReadConfigFileDialog();
            DPG.Serial_save();
            // The next poll reads everything back, so the screen shows what the device now holds.
            Common.NeedToUpdateAll = true;
        }

        private void menuComm_Click(object sender, EventArgs e)
        {
            // Setting quitTemp keeps frmDPG_FormClosed from ending the application while this form
            // is closing.
            Common.quitTemp = true;
            new frmCommModbus().ShowDialog(this);
        }

        /// <summary>
        /// Stops polling before the form is disposed, so no tick runs on a disposed form.
        /// </summary>
        public void CloseMain()
        {
            TmrSerialUpdate.Enabled = false;
            base.Dispose();
        }

        private void frmDPG_FormClosed(object sender, FormClosedEventArgs e)
        {
            DPG.ClosePort();
            // Closing the window ends the whole application unless quitTemp was set.
            if (!Common.quitTemp)
            {
                Application.Exit();
            }
        }

        private void frmDPG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is closed here before the form goes, and again in frmDPG_FormClosed.
            DPG.ClosePort();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            new frmAbout().ShowDialog(this);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            Common.PrintScreen(this);
        }

        private void mnuSaveData_Click(object sender, EventArgs e)
        {
            DPG.Serial_save();
        }

        /// <summary>
        /// Turns the editable text boxes and the flag check boxes on or off together. The read-only
        /// RegLabel displays are left as they are.
        /// </summary>
        private void OnLineEnable(bool Enable)
        {
            foreach (KeyValuePair<ushort, RegisterDisplay> pair in TextBoxes)
            {
                RegTextBox textBox = pair.Value.RegisterVal as RegTextBox;
                if (textBox != null)
                {
                    textBox.Enabled = Enable;
                }
            }
            foreach (KeyValuePair<ushort, CheckBox> pair in CheckBoxesSpecial)
            {
                if (pair.Value != null)
                {
                    pair.Value.Enabled = Enable;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. The chart gets a "Speed" area and a "DutyCycle" area,
        /// each with one line series. The serial timer's Interval is set to 300 ms. TempBox is
        /// placed at x = 763, beyond the 752-pixel client width. The Load, FormClosing and
        /// FormClosed handlers are attached. Each value control starts with Register = 65535 until
        /// MakeControlArrays assigns its real register number.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ChartArea chartArea1 = new ChartArea();
            ChartArea chartArea2 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDPG));
            _Lunit_04 = new Label();
            _Label_04 = new Label();
            _Lunit_26 = new Label();
            _Label_26 = new Label();
            TmrSerialUpdate = new Timer(components);
            chart1 = new Chart();
            FrStartingParameters = new GroupBox();
            _Text_07 = new RegTextBox();
            _Text_06 = new RegTextBox();
            _Text_11 = new RegTextBox();
            _Lunit_06 = new Label();
            _Lunit_07 = new Label();
            _Lunit_11 = new Label();
            _Label_06 = new Label();
            _Label_07 = new Label();
            _Label_11 = new Label();
            FrSETUP_SAFETY = new GroupBox();
            _Text_14 = new RegTextBox();
            _Text_09 = new RegTextBox();
            _Lunit_09 = new Label();
            _Label_14 = new Label();
            _Label_09 = new Label();
            _Lunit_03 = new Label();
            _Text_03 = new RegTextBox();
            _Label_03 = new Label();
            FrFIXED_SPEED_PARAMETERS = new GroupBox();
            _Text_13 = new RegTextBox();
            _Text_08 = new RegTextBox();
            _Text_12 = new RegTextBox();
            _Lunit_13 = new Label();
            _Lunit_12 = new Label();
            _Lunit_08 = new Label();
            _Label_13 = new Label();
            _Label_08 = new Label();
            _Label_12 = new Label();
            fraENGINE_RESPONSE_PARAMETERS = new GroupBox();
            _Label_17 = new Label();
            Label33 = new Label();
            _Text_18 = new RegTextBox();
            Frame11 = new GroupBox();
            _Text_20 = new RegTextBox();
            _Lunit_10 = new Label();
            _Label_20 = new Label();
            _Lunit_20 = new Label();
            _Label_10 = new Label();
            _Text_10 = new RegTextBox();
            _Lunit_18 = new Label();
            _Label_18 = new Label();
            groupBox3 = new GroupBox();
            _Text_22 = new RegTextBox();
            _Text_23 = new RegTextBox();
            _Label_24 = new Label();
            _Label_23 = new Label();
            _Text_24 = new RegTextBox();
            _Label_22 = new Label();
            _Label_15 = new Label();
            _cmdUP_0 = new Button();
            _Label_16 = new Label();
            Image1 = new PictureBox();
            _cmdDN_0 = new Button();
            Image2 = new PictureBox();
            Label34 = new Label();
            ProgBarG = new ProgressBar();
            Label35 = new Label();
            Image3 = new PictureBox();
            _Text_15 = new RegTextBox();
            ProgBarD = new ProgressBar();
            ProgBarS = new ProgressBar();
            _Text_16 = new RegTextBox();
            _Text_17 = new RegTextBox();
            FrENGINE_DATA = new GroupBox();
            _Text_01 = new RegLabel();
            _Text_00 = new RegLabel();
            _Label_02 = new Label();
            _Lunit_02 = new Label();
            _Text_02 = new RegLabel();
            _Lunit_00 = new Label();
            _Lunit_01 = new Label();
            _Label_00 = new Label();
            _Label_01 = new Label();
            groupBox6 = new GroupBox();
            cbSpecialFunct2 = new CheckBox();
            cbSpecialFunct3 = new CheckBox();
            cbSpecialFunct1 = new CheckBox();
            cbSpecialFunct0 = new CheckBox();
            _Text_19 = new RegTextBox();
            _Label_19 = new Label();
            groupBox1 = new GroupBox();
            _Text_25 = new RegTextBox();
            _Lunit_25 = new Label();
            _Text_04 = new RegTextBox();
            _Label_25 = new Label();
            _Text_26 = new RegTextBox();
            StatusBar1 = new StatusStrip();
            _StatusBar1_Panel1 = new ToolStripStatusLabel();
            _StatusBar1_Panel2 = new ToolStripStatusLabel();
            _StatusBar1_Panel3 = new ToolStripStatusLabel();
            menuFile = new ToolStripMenuItem();
            mnuFileOpen = new ToolStripMenuItem();
            mnuSaveAs = new ToolStripMenuItem();
            mnubarline4 = new ToolStripSeparator();
            mnuPrint = new ToolStripMenuItem();
            mnubarline = new ToolStripSeparator();
            mnuExit = new ToolStripMenuItem();
            menuConf = new ToolStripMenuItem();
            mnuSaveData = new ToolStripMenuItem();
            menuComm = new ToolStripMenuItem();
            languageToolStripMenuItem = new ToolStripMenuItem();
            englishToolStripMenuItem = new ToolStripMenuItem();
            chineseToolStripMenuItem = new ToolStripMenuItem();
            menuOpt = new ToolStripMenuItem();
            mnubarline5 = new ToolStripSeparator();
            mnuAbout = new ToolStripMenuItem();
            MainMenu1 = new MenuStrip();
            TempBox = new RegTextBox();
            ((ISupportInitialize)chart1).BeginInit();
            FrStartingParameters.SuspendLayout();
            FrSETUP_SAFETY.SuspendLayout();
            FrFIXED_SPEED_PARAMETERS.SuspendLayout();
            fraENGINE_RESPONSE_PARAMETERS.SuspendLayout();
            Frame11.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)Image1).BeginInit();
            ((ISupportInitialize)Image2).BeginInit();
            ((ISupportInitialize)Image3).BeginInit();
            FrENGINE_DATA.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox1.SuspendLayout();
            StatusBar1.SuspendLayout();
            MainMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Lunit_04
            // 
            _Lunit_04.AutoSize = true;
            _Lunit_04.ForeColor = SystemColors.ControlText;
            _Lunit_04.Location = new Point(301, 34);
            _Lunit_04.Name = "_Lunit_04";
            _Lunit_04.Size = new Size(39, 14);
            _Lunit_04.TabIndex = 18;
            _Lunit_04.Text = "label9";
            // 
            // _Label_04
            // 
            _Label_04.AutoSize = true;
            _Label_04.Location = new Point(253, 13);
            _Label_04.Name = "_Label_04";
            _Label_04.Size = new Size(45, 14);
            _Label_04.TabIndex = 17;
            _Label_04.Text = "label10";
            // 
            // _Lunit_26
            // 
            _Lunit_26.AutoSize = true;
            _Lunit_26.ForeColor = SystemColors.ControlText;
            _Lunit_26.Location = new Point(194, 34);
            _Lunit_26.Name = "_Lunit_26";
            _Lunit_26.Size = new Size(45, 14);
            _Lunit_26.TabIndex = 84;
            _Lunit_26.Text = "label53";
            // 
            // _Label_26
            // 
            _Label_26.AutoSize = true;
            _Label_26.Location = new Point(146, 13);
            _Label_26.Name = "_Label_26";
            _Label_26.Size = new Size(45, 14);
            _Label_26.TabIndex = 83;
            _Label_26.Text = "label54";
            // 
            // TmrSerialUpdate
            // 
            TmrSerialUpdate.Interval = 300;
            TmrSerialUpdate.Tick += new EventHandler(TmrSerialUpdate_Tick);
            // 
            // chart1
            // 
            chart1.BackColor = Color.FromArgb(243, 223, 193);
            chart1.BackGradientStyle = GradientStyle.TopBottom;
            chart1.BorderlineColor = Color.FromArgb(181, 64, 1);
            chart1.BorderlineDashStyle = ChartDashStyle.Solid;
            chart1.BorderlineWidth = 2;
            chartArea1.AxisX.LabelStyle.Interval = 0d;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 6;
            chartArea1.AxisY.LabelAutoFitMinFontSize = 5;
            chartArea1.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea1.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold);
            chartArea1.AxisY.LabelStyle.Format = "N0";
            chartArea1.AxisY.LabelStyle.Interval = 0d;
            chartArea1.AxisY.LabelStyle.IntervalOffset = 0d;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
            chartArea1.AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelStyle.TruncatedLabels = true;
            chartArea1.AxisY.MinorGrid.Interval = 100d;
            chartArea1.AxisY.MinorTickMark.LineColor = Color.Red;
            chartArea1.AxisY.MinorTickMark.Size = 5f;
            chartArea1.BackColor = Color.OldLace;
            chartArea1.BackGradientStyle = GradientStyle.TopBottom;
            chartArea1.BorderColor = Color.FromArgb(64, 64, 64, 64);
            chartArea1.BorderDashStyle = ChartDashStyle.Solid;
            chartArea1.Name = "Speed";
            chartArea1.ShadowColor = Color.Transparent;
            chartArea2.AxisY.Maximum = 100d;
            chartArea2.AxisY.Minimum = 0d;
            chartArea2.Name = "DutyCycle";
            chart1.ChartAreas.Add(chartArea1);
            chart1.ChartAreas.Add(chartArea2);
            legend1.BackColor = Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(6, 87);
            chart1.Name = "chart1";
            series1.BorderColor = Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "Speed";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.Maroon;
            series1.Legend = "Legend1";
            series1.Name = "Speed";
            series2.BorderColor = Color.FromArgb(0, 0, 192);
            series2.ChartArea = "DutyCycle";
            series2.ChartType = SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Current";
            chart1.Series.Add(series1);
            chart1.Series.Add(series2);
            chart1.Size = new Size(300, 203);
            chart1.TabIndex = 91;
            chart1.Text = "chart1";
            // 
            // FrStartingParameters
            // 
            FrStartingParameters.BackColor = SystemColors.Control;
            FrStartingParameters.Controls.Add(_Text_07);
            FrStartingParameters.Controls.Add(_Text_06);
            FrStartingParameters.Controls.Add(_Text_11);
            FrStartingParameters.Controls.Add(_Lunit_06);
            FrStartingParameters.Controls.Add(_Lunit_07);
            FrStartingParameters.Controls.Add(_Lunit_11);
            FrStartingParameters.Controls.Add(_Label_06);
            FrStartingParameters.Controls.Add(_Label_07);
            FrStartingParameters.Controls.Add(_Label_11);
            FrStartingParameters.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            FrStartingParameters.ForeColor = Color.FromArgb(128, 0, 0);
            FrStartingParameters.Location = new Point(10, 39);
            FrStartingParameters.Name = "FrStartingParameters";
            FrStartingParameters.Padding = new Padding(0);
            FrStartingParameters.RightToLeft = RightToLeft.No;
            FrStartingParameters.Size = new Size(396, 64);
            FrStartingParameters.TabIndex = 1;
            FrStartingParameters.TabStop = false;
            FrStartingParameters.Text = "STARTING PARAMETERS";
            // 
            // _Text_07
            // 
            _Text_07.AcceptsReturn = true;
            _Text_07.ActiveColor = Color.Red;
            _Text_07.AllowNegative = true;
            _Text_07.BackColor = Color.White;
            _Text_07.CheckMinMax = true;
            _Text_07.Cursor = Cursors.IBeam;
            _Text_07.DisplayFormat = "F2";
            _Text_07.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_07.ForeColor = SystemColors.WindowText;
            _Text_07.Location = new Point(169, 35);
            _Text_07.Masked = NsRegTextBox.Mask.None;
            _Text_07.MaxLength = 3;
            _Text_07.MaxValue = double.MaxValue;
            _Text_07.MinValue = double.MinValue;
            _Text_07.Name = "_Text_07";
            _Text_07.NameTag = "";
            _Text_07.NotActiveColor = SystemColors.WindowText;
            _Text_07.Register = 65535;
            _Text_07.RightToLeft = RightToLeft.No;
            _Text_07.Size = new Size(49, 23);
            _Text_07.TabIndex = 3;
            _Text_07.Tag = "Throttle Ramp Time";
            _Text_07.Text = "0.00";
            _Text_07.TextAlign = HorizontalAlignment.Center;
            _Text_07.Unit = NsRegTextBox.Units.None;
            _Text_07.Value = 0d;
            _Text_07.ValueDirty = true;
            // 
            // _Text_06
            // 
            _Text_06.AcceptsReturn = true;
            _Text_06.ActiveColor = Color.Red;
            _Text_06.AllowNegative = true;
            _Text_06.BackColor = Color.White;
            _Text_06.CheckMinMax = true;
            _Text_06.Cursor = Cursors.IBeam;
            _Text_06.DisplayFormat = "F2";
            _Text_06.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_06.ForeColor = SystemColors.WindowText;
            _Text_06.Location = new Point(280, 35);
            _Text_06.Masked = NsRegTextBox.Mask.None;
            _Text_06.MaxLength = 3;
            _Text_06.MaxValue = double.MaxValue;
            _Text_06.MinValue = double.MinValue;
            _Text_06.Name = "_Text_06";
            _Text_06.NameTag = "";
            _Text_06.NotActiveColor = SystemColors.WindowText;
            _Text_06.Register = 65535;
            _Text_06.RightToLeft = RightToLeft.No;
            _Text_06.Size = new Size(49, 23);
            _Text_06.TabIndex = 4;
            _Text_06.Tag = "Throttle Begin Point";
            _Text_06.Text = "0.00";
            _Text_06.TextAlign = HorizontalAlignment.Center;
            _Text_06.Unit = NsRegTextBox.Units.None;
            _Text_06.Value = 0d;
            _Text_06.ValueDirty = true;
            // 
            // _Text_11
            // 
            _Text_11.AcceptsReturn = true;
            _Text_11.ActiveColor = Color.Red;
            _Text_11.AllowNegative = true;
            _Text_11.BackColor = Color.White;
            _Text_11.CheckMinMax = true;
            _Text_11.Cursor = Cursors.IBeam;
            _Text_11.DisplayFormat = "F2";
            _Text_11.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_11.ForeColor = SystemColors.WindowText;
            _Text_11.Location = new Point(31, 35);
            _Text_11.Masked = NsRegTextBox.Mask.None;
            _Text_11.MaxLength = 0;
            _Text_11.MaxValue = double.MaxValue;
            _Text_11.MinValue = double.MinValue;
            _Text_11.Name = "_Text_11";
            _Text_11.NameTag = "";
            _Text_11.NotActiveColor = SystemColors.WindowText;
            _Text_11.Register = 65535;
            _Text_11.RightToLeft = RightToLeft.No;
            _Text_11.Size = new Size(49, 23);
            _Text_11.TabIndex = 0;
            _Text_11.Tag = "Crank Termination";
            _Text_11.Text = "0.00";
            _Text_11.TextAlign = HorizontalAlignment.Center;
            _Text_11.Unit = NsRegTextBox.Units.None;
            _Text_11.Value = 0d;
            _Text_11.ValueDirty = true;
            // 
            // _Lunit_06
            // 
            _Lunit_06.AutoSize = true;
            _Lunit_06.BackColor = SystemColors.Control;
            _Lunit_06.Cursor = Cursors.Default;
            _Lunit_06.Font = new Font("Arial", 8f);
            _Lunit_06.ForeColor = SystemColors.ControlText;
            _Lunit_06.ImeMode = ImeMode.NoControl;
            _Lunit_06.Location = new Point(333, 38);
            _Lunit_06.Name = "_Lunit_06";
            _Lunit_06.RightToLeft = RightToLeft.No;
            _Lunit_06.Size = new Size(17, 14);
            _Lunit_06.TabIndex = 34;
            _Lunit_06.Text = "%";
            // 
            // _Lunit_07
            // 
            _Lunit_07.AutoSize = true;
            _Lunit_07.BackColor = SystemColors.Control;
            _Lunit_07.Cursor = Cursors.Default;
            _Lunit_07.Font = new Font("Arial", 8f);
            _Lunit_07.ForeColor = SystemColors.ControlText;
            _Lunit_07.ImeMode = ImeMode.NoControl;
            _Lunit_07.Location = new Point(222, 38);
            _Lunit_07.Name = "_Lunit_07";
            _Lunit_07.RightToLeft = RightToLeft.No;
            _Lunit_07.Size = new Size(32, 14);
            _Lunit_07.TabIndex = 29;
            _Lunit_07.Text = "% / s";
            // 
            // _Lunit_11
            // 
            _Lunit_11.AutoSize = true;
            _Lunit_11.BackColor = SystemColors.Control;
            _Lunit_11.Cursor = Cursors.Default;
            _Lunit_11.Font = new Font("Arial", 8f);
            _Lunit_11.ForeColor = SystemColors.ControlText;
            _Lunit_11.ImeMode = ImeMode.NoControl;
            _Lunit_11.Location = new Point(83, 38);
            _Lunit_11.Name = "_Lunit_11";
            _Lunit_11.RightToLeft = RightToLeft.No;
            _Lunit_11.Size = new Size(28, 14);
            _Lunit_11.TabIndex = 27;
            _Lunit_11.Text = "RPM";
            // 
            // _Label_06
            // 
            _Label_06.AutoSize = true;
            _Label_06.BackColor = SystemColors.Control;
            _Label_06.Cursor = Cursors.Default;
            _Label_06.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_06.ForeColor = SystemColors.ControlText;
            _Label_06.ImeMode = ImeMode.NoControl;
            _Label_06.Location = new Point(263, 20);
            _Label_06.Name = "_Label_06";
            _Label_06.RightToLeft = RightToLeft.No;
            _Label_06.Size = new Size(116, 14);
            _Label_06.TabIndex = 25;
            _Label_06.Text = "Throttle Begin Point";
            // 
            // _Label_07
            // 
            _Label_07.AutoSize = true;
            _Label_07.BackColor = SystemColors.Control;
            _Label_07.Cursor = Cursors.Default;
            _Label_07.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_07.ForeColor = SystemColors.ControlText;
            _Label_07.ImeMode = ImeMode.NoControl;
            _Label_07.Location = new Point(143, 20);
            _Label_07.Name = "_Label_07";
            _Label_07.RightToLeft = RightToLeft.No;
            _Label_07.Size = new Size(116, 14);
            _Label_07.TabIndex = 23;
            _Label_07.Text = "Throttle Ramp Time";
            // 
            // _Label_11
            // 
            _Label_11.AutoSize = true;
            _Label_11.BackColor = SystemColors.Control;
            _Label_11.Cursor = Cursors.Default;
            _Label_11.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_11.ForeColor = SystemColors.ControlText;
            _Label_11.ImeMode = ImeMode.NoControl;
            _Label_11.Location = new Point(19, 20);
            _Label_11.Name = "_Label_11";
            _Label_11.RightToLeft = RightToLeft.No;
            _Label_11.Size = new Size(110, 14);
            _Label_11.TabIndex = 21;
            _Label_11.Text = "Crank Termination";
            // 
            // FrSETUP_SAFETY
            // 
            FrSETUP_SAFETY.BackColor = SystemColors.Control;
            FrSETUP_SAFETY.Controls.Add(_Text_14);
            FrSETUP_SAFETY.Controls.Add(_Text_09);
            FrSETUP_SAFETY.Controls.Add(_Lunit_09);
            FrSETUP_SAFETY.Controls.Add(_Label_14);
            FrSETUP_SAFETY.Controls.Add(_Label_09);
            FrSETUP_SAFETY.Controls.Add(_Lunit_03);
            FrSETUP_SAFETY.Controls.Add(_Text_03);
            FrSETUP_SAFETY.Controls.Add(_Label_03);
            FrSETUP_SAFETY.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            FrSETUP_SAFETY.ForeColor = Color.FromArgb(128, 0, 0);
            FrSETUP_SAFETY.Location = new Point(422, 39);
            FrSETUP_SAFETY.Name = "FrSETUP_SAFETY";
            FrSETUP_SAFETY.Padding = new Padding(0);
            FrSETUP_SAFETY.RightToLeft = RightToLeft.No;
            FrSETUP_SAFETY.Size = new Size(159, 99);
            FrSETUP_SAFETY.TabIndex = 2;
            FrSETUP_SAFETY.TabStop = false;
            FrSETUP_SAFETY.Text = "SETUP && SAFETY";
            // 
            // _Text_14
            // 
            _Text_14.AcceptsReturn = true;
            _Text_14.ActiveColor = Color.Red;
            _Text_14.AllowNegative = true;
            _Text_14.BackColor = Color.White;
            _Text_14.CheckMinMax = true;
            _Text_14.Cursor = Cursors.IBeam;
            _Text_14.DisplayFormat = "F2";
            _Text_14.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_14.ForeColor = Color.Black;
            _Text_14.Location = new Point(101, 26);
            _Text_14.Masked = NsRegTextBox.Mask.None;
            _Text_14.MaxLength = 3;
            _Text_14.MaxValue = double.MaxValue;
            _Text_14.MinValue = double.MinValue;
            _Text_14.Name = "_Text_14";
            _Text_14.NameTag = "";
            _Text_14.NotActiveColor = SystemColors.WindowText;
            _Text_14.Register = 65535;
            _Text_14.RightToLeft = RightToLeft.No;
            _Text_14.Size = new Size(41, 23);
            _Text_14.TabIndex = 6;
            _Text_14.Tag = "Teeth";
            _Text_14.Text = "0.00";
            _Text_14.TextAlign = HorizontalAlignment.Center;
            _Text_14.Unit = NsRegTextBox.Units.None;
            _Text_14.Value = 0d;
            _Text_14.ValueDirty = true;
            // 
            // _Text_09
            // 
            _Text_09.AcceptsReturn = true;
            _Text_09.ActiveColor = Color.Red;
            _Text_09.AllowNegative = true;
            _Text_09.BackColor = Color.White;
            _Text_09.CheckMinMax = true;
            _Text_09.Cursor = Cursors.IBeam;
            _Text_09.DisplayFormat = "F2";
            _Text_09.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_09.ForeColor = Color.Black;
            _Text_09.Location = new Point(17, 26);
            _Text_09.Masked = NsRegTextBox.Mask.None;
            _Text_09.MaxLength = 0;
            _Text_09.MaxValue = double.MaxValue;
            _Text_09.MinValue = double.MinValue;
            _Text_09.Name = "_Text_09";
            _Text_09.NameTag = "";
            _Text_09.NotActiveColor = SystemColors.WindowText;
            _Text_09.Register = 65535;
            _Text_09.RightToLeft = RightToLeft.No;
            _Text_09.Size = new Size(47, 23);
            _Text_09.TabIndex = 5;
            _Text_09.Tag = "Overspeed";
            _Text_09.Text = "0.00";
            _Text_09.TextAlign = HorizontalAlignment.Center;
            _Text_09.Unit = NsRegTextBox.Units.None;
            _Text_09.Value = 0d;
            _Text_09.ValueDirty = true;
            // 
            // _Lunit_09
            // 
            _Lunit_09.AutoSize = true;
            _Lunit_09.BackColor = SystemColors.Control;
            _Lunit_09.Cursor = Cursors.Default;
            _Lunit_09.Font = new Font("Arial", 8f);
            _Lunit_09.ForeColor = SystemColors.ControlText;
            _Lunit_09.ImeMode = ImeMode.NoControl;
            _Lunit_09.Location = new Point(65, 31);
            _Lunit_09.Name = "_Lunit_09";
            _Lunit_09.RightToLeft = RightToLeft.No;
            _Lunit_09.Size = new Size(28, 14);
            _Lunit_09.TabIndex = 82;
            _Lunit_09.Text = "RPM";
            // 
            // _Label_14
            // 
            _Label_14.BackColor = SystemColors.Control;
            _Label_14.Cursor = Cursors.Default;
            _Label_14.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_14.ForeColor = SystemColors.ControlText;
            _Label_14.ImeMode = ImeMode.NoControl;
            _Label_14.Location = new Point(103, 11);
            _Label_14.Name = "_Label_14";
            _Label_14.RightToLeft = RightToLeft.No;
            _Label_14.Size = new Size(42, 15);
            _Label_14.TabIndex = 81;
            _Label_14.Text = "Teeth";
            // 
            // _Label_09
            // 
            _Label_09.BackColor = SystemColors.Control;
            _Label_09.Cursor = Cursors.Default;
            _Label_09.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_09.ForeColor = SystemColors.ControlText;
            _Label_09.ImeMode = ImeMode.NoControl;
            _Label_09.Location = new Point(17, 11);
            _Label_09.Name = "_Label_09";
            _Label_09.RightToLeft = RightToLeft.No;
            _Label_09.Size = new Size(71, 15);
            _Label_09.TabIndex = 80;
            _Label_09.Text = "Overspeed";
            // 
            // _Lunit_03
            // 
            _Lunit_03.AutoSize = true;
            _Lunit_03.BackColor = SystemColors.Control;
            _Lunit_03.Cursor = Cursors.Default;
            _Lunit_03.Font = new Font("Arial", 8f);
            _Lunit_03.ForeColor = SystemColors.ControlText;
            _Lunit_03.ImeMode = ImeMode.NoControl;
            _Lunit_03.Location = new Point(60, 68);
            _Lunit_03.Name = "_Lunit_03";
            _Lunit_03.RightToLeft = RightToLeft.No;
            _Lunit_03.Size = new Size(43, 14);
            _Lunit_03.TabIndex = 98;
            _Lunit_03.Text = "RPM / s";
            // 
            // _Text_03
            // 
            _Text_03.AcceptsReturn = true;
            _Text_03.ActiveColor = Color.Red;
            _Text_03.AllowNegative = true;
            _Text_03.BackColor = Color.White;
            _Text_03.CheckMinMax = true;
            _Text_03.Cursor = Cursors.IBeam;
            _Text_03.DisplayFormat = "F2";
            _Text_03.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_03.ForeColor = SystemColors.WindowText;
            _Text_03.Location = new Point(18, 65);
            _Text_03.Masked = NsRegTextBox.Mask.None;
            _Text_03.MaxLength = 3;
            _Text_03.MaxValue = double.MaxValue;
            _Text_03.MinValue = double.MinValue;
            _Text_03.Name = "_Text_03";
            _Text_03.NameTag = "";
            _Text_03.NotActiveColor = SystemColors.WindowText;
            _Text_03.Register = 65535;
            _Text_03.RightToLeft = RightToLeft.No;
            _Text_03.Size = new Size(40, 23);
            _Text_03.TabIndex = 18;
            _Text_03.Tag = "Speed Ramp Up";
            _Text_03.Text = "0.00";
            _Text_03.TextAlign = HorizontalAlignment.Center;
            _Text_03.Unit = NsRegTextBox.Units.None;
            _Text_03.Value = 0d;
            _Text_03.ValueDirty = true;
            // 
            // _Label_03
            // 
            _Label_03.AutoSize = true;
            _Label_03.BackColor = SystemColors.Control;
            _Label_03.Cursor = Cursors.Default;
            _Label_03.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_03.ForeColor = SystemColors.ControlText;
            _Label_03.ImeMode = ImeMode.NoControl;
            _Label_03.Location = new Point(23, 51);
            _Label_03.Name = "_Label_03";
            _Label_03.RightToLeft = RightToLeft.No;
            _Label_03.Size = new Size(55, 14);
            _Label_03.TabIndex = 101;
            _Label_03.Text = "Ramp Up";
            // 
            // FrFIXED_SPEED_PARAMETERS
            // 
            FrFIXED_SPEED_PARAMETERS.BackColor = SystemColors.Control;
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Text_13);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Text_08);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Text_12);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Lunit_13);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Lunit_12);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Lunit_08);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Label_13);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Label_08);
            FrFIXED_SPEED_PARAMETERS.Controls.Add(_Label_12);
            FrFIXED_SPEED_PARAMETERS.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            FrFIXED_SPEED_PARAMETERS.ForeColor = Color.FromArgb(128, 0, 0);
            FrFIXED_SPEED_PARAMETERS.Location = new Point(10, 119);
            FrFIXED_SPEED_PARAMETERS.Name = "FrFIXED_SPEED_PARAMETERS";
            FrFIXED_SPEED_PARAMETERS.Padding = new Padding(0);
            FrFIXED_SPEED_PARAMETERS.RightToLeft = RightToLeft.No;
            FrFIXED_SPEED_PARAMETERS.Size = new Size(254, 64);
            FrFIXED_SPEED_PARAMETERS.TabIndex = 3;
            FrFIXED_SPEED_PARAMETERS.TabStop = false;
            FrFIXED_SPEED_PARAMETERS.Text = "FIXED SPEED PARAMETERS";
            // 
            // _Text_13
            // 
            _Text_13.AcceptsReturn = true;
            _Text_13.ActiveColor = Color.Red;
            _Text_13.AllowNegative = true;
            _Text_13.BackColor = Color.White;
            _Text_13.CheckMinMax = true;
            _Text_13.Cursor = Cursors.IBeam;
            _Text_13.DisplayFormat = "F2";
            _Text_13.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_13.ForeColor = SystemColors.WindowText;
            _Text_13.Location = new Point(159, 33);
            _Text_13.Masked = NsRegTextBox.Mask.None;
            _Text_13.MaxLength = 0;
            _Text_13.MaxValue = double.MaxValue;
            _Text_13.MinValue = double.MinValue;
            _Text_13.Name = "_Text_13";
            _Text_13.NameTag = "";
            _Text_13.NotActiveColor = SystemColors.WindowText;
            _Text_13.Register = 65535;
            _Text_13.RightToLeft = RightToLeft.No;
            _Text_13.Size = new Size(47, 23);
            _Text_13.TabIndex = 11;
            _Text_13.Tag = "Fixed Speed 3";
            _Text_13.Text = "0.00";
            _Text_13.TextAlign = HorizontalAlignment.Center;
            _Text_13.Unit = NsRegTextBox.Units.None;
            _Text_13.Value = 0d;
            _Text_13.ValueDirty = true;
            // 
            // _Text_08
            // 
            _Text_08.AcceptsReturn = true;
            _Text_08.ActiveColor = Color.Red;
            _Text_08.AllowNegative = true;
            _Text_08.BackColor = Color.White;
            _Text_08.CheckMinMax = true;
            _Text_08.Cursor = Cursors.IBeam;
            _Text_08.DisplayFormat = "F2";
            _Text_08.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_08.ForeColor = SystemColors.WindowText;
            _Text_08.Location = new Point(101, 33);
            _Text_08.Masked = NsRegTextBox.Mask.None;
            _Text_08.MaxLength = 4;
            _Text_08.MaxValue = double.MaxValue;
            _Text_08.MinValue = double.MinValue;
            _Text_08.Name = "_Text_08";
            _Text_08.NameTag = "";
            _Text_08.NotActiveColor = SystemColors.WindowText;
            _Text_08.Register = 65535;
            _Text_08.RightToLeft = RightToLeft.No;
            _Text_08.Size = new Size(33, 23);
            _Text_08.TabIndex = 8;
            _Text_08.Tag = "Droop 1";
            _Text_08.Text = "0.00";
            _Text_08.TextAlign = HorizontalAlignment.Center;
            _Text_08.Unit = NsRegTextBox.Units.None;
            _Text_08.Value = 0d;
            _Text_08.ValueDirty = true;
            // 
            // _Text_12
            // 
            _Text_12.AcceptsReturn = true;
            _Text_12.ActiveColor = Color.Red;
            _Text_12.AllowNegative = true;
            _Text_12.BackColor = Color.White;
            _Text_12.CheckMinMax = true;
            _Text_12.Cursor = Cursors.IBeam;
            _Text_12.DisplayFormat = "F2";
            _Text_12.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_12.ForeColor = SystemColors.WindowText;
            _Text_12.Location = new Point(13, 33);
            _Text_12.Masked = NsRegTextBox.Mask.None;
            _Text_12.MaxLength = 0;
            _Text_12.MaxValue = double.MaxValue;
            _Text_12.MinValue = double.MinValue;
            _Text_12.Name = "_Text_12";
            _Text_12.NameTag = "";
            _Text_12.NotActiveColor = SystemColors.WindowText;
            _Text_12.Register = 65535;
            _Text_12.RightToLeft = RightToLeft.No;
            _Text_12.Size = new Size(47, 23);
            _Text_12.TabIndex = 7;
            _Text_12.Tag = "Fixed Speed 1";
            _Text_12.Text = "0.00";
            _Text_12.TextAlign = HorizontalAlignment.Center;
            _Text_12.Unit = NsRegTextBox.Units.None;
            _Text_12.Value = 0d;
            _Text_12.ValueDirty = true;
            // 
            // _Lunit_13
            // 
            _Lunit_13.AutoSize = true;
            _Lunit_13.BackColor = SystemColors.Control;
            _Lunit_13.Cursor = Cursors.Default;
            _Lunit_13.Font = new Font("Arial", 8f);
            _Lunit_13.ForeColor = SystemColors.ControlText;
            _Lunit_13.ImeMode = ImeMode.NoControl;
            _Lunit_13.Location = new Point(210, 36);
            _Lunit_13.Name = "_Lunit_13";
            _Lunit_13.RightToLeft = RightToLeft.No;
            _Lunit_13.Size = new Size(28, 14);
            _Lunit_13.TabIndex = 58;
            _Lunit_13.Text = "RPM";
            // 
            // _Lunit_12
            // 
            _Lunit_12.AutoSize = true;
            _Lunit_12.BackColor = SystemColors.Control;
            _Lunit_12.Cursor = Cursors.Default;
            _Lunit_12.Font = new Font("Arial", 8f);
            _Lunit_12.ForeColor = SystemColors.ControlText;
            _Lunit_12.ImeMode = ImeMode.NoControl;
            _Lunit_12.Location = new Point(64, 36);
            _Lunit_12.Name = "_Lunit_12";
            _Lunit_12.RightToLeft = RightToLeft.No;
            _Lunit_12.Size = new Size(28, 14);
            _Lunit_12.TabIndex = 50;
            _Lunit_12.Text = "RPM";
            // 
            // _Lunit_08
            // 
            _Lunit_08.AutoSize = true;
            _Lunit_08.BackColor = SystemColors.Control;
            _Lunit_08.Cursor = Cursors.Default;
            _Lunit_08.Font = new Font("Arial", 8f);
            _Lunit_08.ForeColor = SystemColors.ControlText;
            _Lunit_08.ImeMode = ImeMode.NoControl;
            _Lunit_08.Location = new Point(136, 36);
            _Lunit_08.Name = "_Lunit_08";
            _Lunit_08.RightToLeft = RightToLeft.No;
            _Lunit_08.Size = new Size(17, 14);
            _Lunit_08.TabIndex = 48;
            _Lunit_08.Text = "%";
            // 
            // _Label_13
            // 
            _Label_13.AutoSize = true;
            _Label_13.BackColor = SystemColors.Control;
            _Label_13.Cursor = Cursors.Default;
            _Label_13.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_13.ForeColor = SystemColors.ControlText;
            _Label_13.ImeMode = ImeMode.NoControl;
            _Label_13.Location = new Point(163, 18);
            _Label_13.Name = "_Label_13";
            _Label_13.RightToLeft = RightToLeft.No;
            _Label_13.Size = new Size(42, 14);
            _Label_13.TabIndex = 46;
            _Label_13.Text = "Speed";
            // 
            // _Label_08
            // 
            _Label_08.AutoSize = true;
            _Label_08.BackColor = SystemColors.Control;
            _Label_08.Cursor = Cursors.Default;
            _Label_08.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_08.ForeColor = SystemColors.ControlText;
            _Label_08.ImeMode = ImeMode.NoControl;
            _Label_08.Location = new Point(102, 18);
            _Label_08.Name = "_Label_08";
            _Label_08.RightToLeft = RightToLeft.No;
            _Label_08.Size = new Size(40, 14);
            _Label_08.TabIndex = 41;
            _Label_08.Text = "Droop";
            // 
            // _Label_12
            // 
            _Label_12.AutoSize = true;
            _Label_12.BackColor = SystemColors.Control;
            _Label_12.Cursor = Cursors.Default;
            _Label_12.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_12.ForeColor = SystemColors.ControlText;
            _Label_12.ImeMode = ImeMode.NoControl;
            _Label_12.Location = new Point(16, 18);
            _Label_12.Name = "_Label_12";
            _Label_12.RightToLeft = RightToLeft.No;
            _Label_12.Size = new Size(42, 14);
            _Label_12.TabIndex = 38;
            _Label_12.Text = "Speed";
            // 
            // fraENGINE_RESPONSE_PARAMETERS
            // 
            fraENGINE_RESPONSE_PARAMETERS.BackColor = SystemColors.Control;
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Label_17);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Label33);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Text_18);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Frame11);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Lunit_18);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Label_18);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(groupBox3);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Label_15);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_cmdUP_0);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Label_16);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Image1);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_cmdDN_0);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Image2);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Label34);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(ProgBarG);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Label35);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(Image3);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Text_15);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(ProgBarD);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(ProgBarS);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Text_16);
            fraENGINE_RESPONSE_PARAMETERS.Controls.Add(_Text_17);
            fraENGINE_RESPONSE_PARAMETERS.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            fraENGINE_RESPONSE_PARAMETERS.ForeColor = Color.FromArgb(128, 0, 0);
            fraENGINE_RESPONSE_PARAMETERS.Location = new Point(10, 198);
            fraENGINE_RESPONSE_PARAMETERS.Name = "fraENGINE_RESPONSE_PARAMETERS";
            fraENGINE_RESPONSE_PARAMETERS.Padding = new Padding(0);
            fraENGINE_RESPONSE_PARAMETERS.RightToLeft = RightToLeft.No;
            fraENGINE_RESPONSE_PARAMETERS.Size = new Size(364, 246);
            fraENGINE_RESPONSE_PARAMETERS.TabIndex = 5;
            fraENGINE_RESPONSE_PARAMETERS.TabStop = false;
            fraENGINE_RESPONSE_PARAMETERS.Text = "ENGINE RESPONSE PARAMETERS";
            // 
            // _Label_17
            // 
            _Label_17.AutoSize = true;
            _Label_17.BackColor = SystemColors.Control;
            _Label_17.Cursor = Cursors.Default;
            _Label_17.Font = new Font("Arial", 8f);
            _Label_17.ForeColor = SystemColors.ControlText;
            _Label_17.ImeMode = ImeMode.NoControl;
            _Label_17.Location = new Point(252, 128);
            _Label_17.Name = "_Label_17";
            _Label_17.RightToLeft = RightToLeft.No;
            _Label_17.Size = new Size(55, 14);
            _Label_17.TabIndex = 86;
            _Label_17.Text = "Derivative";
            // 
            // Label33
            // 
            Label33.BackColor = SystemColors.Control;
            Label33.Cursor = Cursors.Default;
            Label33.Font = new Font("Arial Black", 9.75f);
            Label33.ForeColor = SystemColors.ControlText;
            Label33.ImeMode = ImeMode.NoControl;
            Label33.Location = new Point(15, 26);
            Label33.Name = "Label33";
            Label33.RightToLeft = RightToLeft.No;
            Label33.Size = new Size(12, 19);
            Label33.TabIndex = 88;
            Label33.Text = "P";
            // 
            // _Text_18
            // 
            _Text_18.AcceptsReturn = true;
            _Text_18.ActiveColor = Color.Red;
            _Text_18.AllowNegative = true;
            _Text_18.BackColor = Color.White;
            _Text_18.CheckMinMax = true;
            _Text_18.Cursor = Cursors.IBeam;
            _Text_18.DisplayFormat = "F2";
            _Text_18.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_18.ForeColor = SystemColors.WindowText;
            _Text_18.Location = new Point(172, 213);
            _Text_18.Masked = NsRegTextBox.Mask.None;
            _Text_18.MaxLength = 5;
            _Text_18.MaxValue = double.MaxValue;
            _Text_18.MinValue = double.MinValue;
            _Text_18.Name = "_Text_18";
            _Text_18.NameTag = "";
            _Text_18.NotActiveColor = SystemColors.WindowText;
            _Text_18.Register = 65535;
            _Text_18.RightToLeft = RightToLeft.No;
            _Text_18.Size = new Size(49, 23);
            _Text_18.TabIndex = 96;
            _Text_18.Tag = "Update";
            _Text_18.Text = "0.00";
            _Text_18.TextAlign = HorizontalAlignment.Center;
            _Text_18.Unit = NsRegTextBox.Units.None;
            _Text_18.Value = 0d;
            _Text_18.ValueDirty = true;
            // 
            // Frame11
            // 
            Frame11.BackColor = SystemColors.Control;
            Frame11.Controls.Add(_Text_20);
            Frame11.Controls.Add(_Lunit_10);
            Frame11.Controls.Add(_Label_20);
            Frame11.Controls.Add(_Lunit_20);
            Frame11.Controls.Add(_Label_10);
            Frame11.Controls.Add(_Text_10);
            Frame11.Font = new Font("Arial", 8f);
            Frame11.ForeColor = Color.FromArgb(128, 0, 0);
            Frame11.Location = new Point(165, 139);
            Frame11.Name = "Frame11";
            Frame11.Padding = new Padding(0);
            Frame11.RightToLeft = RightToLeft.No;
            Frame11.Size = new Size(139, 55);
            Frame11.TabIndex = 136;
            Frame11.TabStop = false;
            // 
            // _Text_20
            // 
            _Text_20.AcceptsReturn = true;
            _Text_20.ActiveColor = Color.Red;
            _Text_20.AllowNegative = true;
            _Text_20.BackColor = Color.White;
            _Text_20.CheckMinMax = true;
            _Text_20.Cursor = Cursors.IBeam;
            _Text_20.DisplayFormat = "F2";
            _Text_20.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_20.ForeColor = SystemColors.WindowText;
            _Text_20.Location = new Point(16, 26);
            _Text_20.Masked = NsRegTextBox.Mask.None;
            _Text_20.MaxLength = 0;
            _Text_20.MaxValue = double.MaxValue;
            _Text_20.MinValue = double.MinValue;
            _Text_20.Name = "_Text_20";
            _Text_20.NameTag = "";
            _Text_20.NotActiveColor = SystemColors.WindowText;
            _Text_20.Register = 65535;
            _Text_20.RightToLeft = RightToLeft.No;
            _Text_20.Size = new Size(33, 23);
            _Text_20.TabIndex = 42;
            _Text_20.Tag = "Dither";
            _Text_20.Text = "0.00";
            _Text_20.TextAlign = HorizontalAlignment.Center;
            _Text_20.Unit = NsRegTextBox.Units.None;
            _Text_20.Value = 0d;
            _Text_20.ValueDirty = true;
            // 
            // _Lunit_10
            // 
            _Lunit_10.AutoSize = true;
            _Lunit_10.BackColor = SystemColors.Control;
            _Lunit_10.Cursor = Cursors.Default;
            _Lunit_10.Font = new Font("Arial", 8f);
            _Lunit_10.ForeColor = SystemColors.ControlText;
            _Lunit_10.ImeMode = ImeMode.NoControl;
            _Lunit_10.Location = new Point(108, 31);
            _Lunit_10.Name = "_Lunit_10";
            _Lunit_10.RightToLeft = RightToLeft.No;
            _Lunit_10.Size = new Size(17, 14);
            _Lunit_10.TabIndex = 137;
            _Lunit_10.Text = "%";
            // 
            // _Label_20
            // 
            _Label_20.AutoSize = true;
            _Label_20.BackColor = SystemColors.Control;
            _Label_20.Cursor = Cursors.Default;
            _Label_20.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_20.ForeColor = SystemColors.ControlText;
            _Label_20.ImeMode = ImeMode.NoControl;
            _Label_20.Location = new Point(15, 11);
            _Label_20.Name = "_Label_20";
            _Label_20.RightToLeft = RightToLeft.No;
            _Label_20.Size = new Size(40, 14);
            _Label_20.TabIndex = 142;
            _Label_20.Text = "Dither";
            // 
            // _Lunit_20
            // 
            _Lunit_20.AutoSize = true;
            _Lunit_20.BackColor = SystemColors.Control;
            _Lunit_20.Cursor = Cursors.Default;
            _Lunit_20.Font = new Font("Arial", 8f);
            _Lunit_20.ForeColor = SystemColors.ControlText;
            _Lunit_20.ImeMode = ImeMode.NoControl;
            _Lunit_20.Location = new Point(50, 30);
            _Lunit_20.Name = "_Lunit_20";
            _Lunit_20.RightToLeft = RightToLeft.No;
            _Lunit_20.Size = new Size(17, 14);
            _Lunit_20.TabIndex = 143;
            _Lunit_20.Text = "%";
            // 
            // _Label_10
            // 
            _Label_10.AutoSize = true;
            _Label_10.BackColor = SystemColors.Control;
            _Label_10.Cursor = Cursors.Default;
            _Label_10.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_10.ForeColor = SystemColors.ControlText;
            _Label_10.ImeMode = ImeMode.NoControl;
            _Label_10.Location = new Point(71, 10);
            _Label_10.Name = "_Label_10";
            _Label_10.RightToLeft = RightToLeft.No;
            _Label_10.Size = new Size(61, 14);
            _Label_10.TabIndex = 138;
            _Label_10.Text = "Fuel Limit";
            // 
            // _Text_10
            // 
            _Text_10.AcceptsReturn = true;
            _Text_10.ActiveColor = Color.Red;
            _Text_10.AllowNegative = true;
            _Text_10.BackColor = Color.White;
            _Text_10.CheckMinMax = true;
            _Text_10.Cursor = Cursors.IBeam;
            _Text_10.DisplayFormat = "F2";
            _Text_10.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_10.ForeColor = SystemColors.WindowText;
            _Text_10.Location = new Point(73, 26);
            _Text_10.Masked = NsRegTextBox.Mask.None;
            _Text_10.MaxLength = 3;
            _Text_10.MaxValue = double.MaxValue;
            _Text_10.MinValue = double.MinValue;
            _Text_10.Name = "_Text_10";
            _Text_10.NameTag = "";
            _Text_10.NotActiveColor = SystemColors.WindowText;
            _Text_10.Register = 65535;
            _Text_10.RightToLeft = RightToLeft.No;
            _Text_10.Size = new Size(33, 23);
            _Text_10.TabIndex = 44;
            _Text_10.Tag = "Fuel Limit";
            _Text_10.Text = "0.00";
            _Text_10.TextAlign = HorizontalAlignment.Center;
            _Text_10.Unit = NsRegTextBox.Units.None;
            _Text_10.Value = 0d;
            _Text_10.ValueDirty = true;
            // 
            // _Lunit_18
            // 
            _Lunit_18.AutoSize = true;
            _Lunit_18.BackColor = SystemColors.Control;
            _Lunit_18.Cursor = Cursors.Default;
            _Lunit_18.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _Lunit_18.ForeColor = SystemColors.ControlText;
            _Lunit_18.Location = new Point(227, 218);
            _Lunit_18.Name = "_Lunit_18";
            _Lunit_18.RightToLeft = RightToLeft.No;
            _Lunit_18.Size = new Size(21, 14);
            _Lunit_18.TabIndex = 97;
            _Lunit_18.Text = "ms";
            // 
            // _Label_18
            // 
            _Label_18.AutoSize = true;
            _Label_18.BackColor = SystemColors.Control;
            _Label_18.Cursor = Cursors.Default;
            _Label_18.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            _Label_18.ForeColor = SystemColors.ControlText;
            _Label_18.Location = new Point(169, 197);
            _Label_18.Name = "_Label_18";
            _Label_18.RightToLeft = RightToLeft.No;
            _Label_18.Size = new Size(45, 14);
            _Label_18.TabIndex = 98;
            _Label_18.Text = "Update";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(_Text_22);
            groupBox3.Controls.Add(_Text_23);
            groupBox3.Controls.Add(_Label_24);
            groupBox3.Controls.Add(_Label_23);
            groupBox3.Controls.Add(_Text_24);
            groupBox3.Controls.Add(_Label_22);
            groupBox3.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            groupBox3.ForeColor = Color.Maroon;
            groupBox3.Location = new Point(17, 130);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(124, 97);
            groupBox3.TabIndex = 99;
            groupBox3.TabStop = false;
            groupBox3.Text = "PID";
            // 
            // _Text_22
            // 
            _Text_22.AcceptsReturn = true;
            _Text_22.ActiveColor = Color.Red;
            _Text_22.AllowNegative = true;
            _Text_22.BackColor = Color.White;
            _Text_22.CheckMinMax = true;
            _Text_22.Cursor = Cursors.IBeam;
            _Text_22.DisplayFormat = "F2";
            _Text_22.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_22.ForeColor = SystemColors.WindowText;
            _Text_22.Location = new Point(61, 15);
            _Text_22.Masked = NsRegTextBox.Mask.None;
            _Text_22.MaxLength = 5;
            _Text_22.MaxValue = double.MaxValue;
            _Text_22.MinValue = double.MinValue;
            _Text_22.Name = "_Text_22";
            _Text_22.NameTag = "";
            _Text_22.NotActiveColor = SystemColors.WindowText;
            _Text_22.Register = 65535;
            _Text_22.RightToLeft = RightToLeft.No;
            _Text_22.Size = new Size(49, 23);
            _Text_22.TabIndex = 17;
            _Text_22.Tag = "P Scale";
            _Text_22.Text = "0.00";
            _Text_22.TextAlign = HorizontalAlignment.Center;
            _Text_22.Unit = NsRegTextBox.Units.None;
            _Text_22.Value = 0d;
            _Text_22.ValueDirty = true;
            // 
            // _Text_23
            // 
            _Text_23.AcceptsReturn = true;
            _Text_23.ActiveColor = Color.Red;
            _Text_23.AllowNegative = true;
            _Text_23.BackColor = Color.White;
            _Text_23.CheckMinMax = true;
            _Text_23.Cursor = Cursors.IBeam;
            _Text_23.DisplayFormat = "F2";
            _Text_23.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_23.ForeColor = SystemColors.WindowText;
            _Text_23.Location = new Point(61, 38);
            _Text_23.Masked = NsRegTextBox.Mask.None;
            _Text_23.MaxLength = 0;
            _Text_23.MaxValue = double.MaxValue;
            _Text_23.MinValue = double.MinValue;
            _Text_23.Name = "_Text_23";
            _Text_23.NameTag = "";
            _Text_23.NotActiveColor = SystemColors.WindowText;
            _Text_23.Register = 65535;
            _Text_23.RightToLeft = RightToLeft.No;
            _Text_23.Size = new Size(49, 23);
            _Text_23.TabIndex = 13;
            _Text_23.Tag = "I Scale";
            _Text_23.Text = "0.00";
            _Text_23.TextAlign = HorizontalAlignment.Center;
            _Text_23.Unit = NsRegTextBox.Units.None;
            _Text_23.Value = 0d;
            _Text_23.ValueDirty = true;
            // 
            // _Label_24
            // 
            _Label_24.AutoSize = true;
            _Label_24.BackColor = SystemColors.Control;
            _Label_24.Cursor = Cursors.Default;
            _Label_24.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            _Label_24.ForeColor = SystemColors.ControlText;
            _Label_24.Location = new Point(12, 64);
            _Label_24.Name = "_Label_24";
            _Label_24.RightToLeft = RightToLeft.No;
            _Label_24.Size = new Size(46, 14);
            _Label_24.TabIndex = 39;
            _Label_24.Text = "D Scale";
            // 
            // _Label_23
            // 
            _Label_23.AutoSize = true;
            _Label_23.BackColor = SystemColors.Control;
            _Label_23.Cursor = Cursors.Default;
            _Label_23.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            _Label_23.ForeColor = SystemColors.ControlText;
            _Label_23.Location = new Point(12, 41);
            _Label_23.Name = "_Label_23";
            _Label_23.RightToLeft = RightToLeft.No;
            _Label_23.Size = new Size(42, 14);
            _Label_23.TabIndex = 43;
            _Label_23.Text = "I Scale";
            // 
            // _Text_24
            // 
            _Text_24.AcceptsReturn = true;
            _Text_24.ActiveColor = Color.Red;
            _Text_24.AllowNegative = true;
            _Text_24.BackColor = Color.White;
            _Text_24.CheckMinMax = true;
            _Text_24.Cursor = Cursors.IBeam;
            _Text_24.DisplayFormat = "F2";
            _Text_24.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_24.ForeColor = SystemColors.WindowText;
            _Text_24.Location = new Point(61, 61);
            _Text_24.Masked = NsRegTextBox.Mask.None;
            _Text_24.MaxLength = 4;
            _Text_24.MaxValue = double.MaxValue;
            _Text_24.MinValue = double.MinValue;
            _Text_24.Name = "_Text_24";
            _Text_24.NameTag = "";
            _Text_24.NotActiveColor = SystemColors.WindowText;
            _Text_24.Register = 65535;
            _Text_24.RightToLeft = RightToLeft.No;
            _Text_24.Size = new Size(49, 23);
            _Text_24.TabIndex = 15;
            _Text_24.Tag = "D Scale";
            _Text_24.Text = "0.00";
            _Text_24.TextAlign = HorizontalAlignment.Center;
            _Text_24.Unit = NsRegTextBox.Units.None;
            _Text_24.Value = 0d;
            _Text_24.ValueDirty = true;
            // 
            // _Label_22
            // 
            _Label_22.AutoSize = true;
            _Label_22.BackColor = SystemColors.Control;
            _Label_22.Cursor = Cursors.Default;
            _Label_22.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            _Label_22.ForeColor = SystemColors.ControlText;
            _Label_22.Location = new Point(12, 18);
            _Label_22.Name = "_Label_22";
            _Label_22.RightToLeft = RightToLeft.No;
            _Label_22.Size = new Size(46, 14);
            _Label_22.TabIndex = 45;
            _Label_22.Text = "P Scale";
            // 
            // _Label_15
            // 
            _Label_15.AutoSize = true;
            _Label_15.BackColor = SystemColors.Control;
            _Label_15.Cursor = Cursors.Default;
            _Label_15.Font = new Font("Arial", 8f);
            _Label_15.ForeColor = SystemColors.ControlText;
            _Label_15.ImeMode = ImeMode.NoControl;
            _Label_15.Location = new Point(260, 49);
            _Label_15.Name = "_Label_15";
            _Label_15.RightToLeft = RightToLeft.No;
            _Label_15.Size = new Size(29, 14);
            _Label_15.TabIndex = 84;
            _Label_15.Text = "Gain";
            // 
            // _cmdUP_0
            // 
            _cmdUP_0.BackColor = SystemColors.Control;
            _cmdUP_0.Cursor = Cursors.Default;
            _cmdUP_0.Enabled = false;
            _cmdUP_0.Font = new Font("Arial", 8f);
            _cmdUP_0.ForeColor = SystemColors.ControlText;
            _cmdUP_0.Image = (Image)resources.GetObject("_cmdUP_0.Image");
            _cmdUP_0.ImeMode = ImeMode.NoControl;
            _cmdUP_0.Location = new Point(308, 39);
            _cmdUP_0.Name = "_cmdUP_0";
            _cmdUP_0.RightToLeft = RightToLeft.No;
            _cmdUP_0.Size = new Size(16, 36);
            _cmdUP_0.TabIndex = 193;
            _cmdUP_0.TextAlign = ContentAlignment.BottomCenter;
            _cmdUP_0.UseVisualStyleBackColor = false;
            // 
            // _Label_16
            // 
            _Label_16.AutoSize = true;
            _Label_16.BackColor = SystemColors.Control;
            _Label_16.Cursor = Cursors.Default;
            _Label_16.Font = new Font("Arial", 8f);
            _Label_16.ForeColor = SystemColors.ControlText;
            _Label_16.ImeMode = ImeMode.NoControl;
            _Label_16.Location = new Point(253, 89);
            _Label_16.Name = "_Label_16";
            _Label_16.RightToLeft = RightToLeft.No;
            _Label_16.Size = new Size(44, 14);
            _Label_16.TabIndex = 85;
            _Label_16.Text = "Stability";
            // 
            // Image1
            // 
            Image1.Cursor = Cursors.Default;
            Image1.Image = (Image)resources.GetObject("Image1.Image");
            Image1.ImeMode = ImeMode.NoControl;
            Image1.Location = new Point(31, 40);
            Image1.Name = "Image1";
            Image1.Size = new Size(211, 4);
            Image1.TabIndex = 139;
            Image1.TabStop = false;
            // 
            // _cmdDN_0
            // 
            _cmdDN_0.BackColor = SystemColors.Control;
            _cmdDN_0.Cursor = Cursors.Default;
            _cmdDN_0.Enabled = false;
            _cmdDN_0.Font = new Font("Arial", 8f);
            _cmdDN_0.ForeColor = SystemColors.ControlText;
            _cmdDN_0.Image = (Image)resources.GetObject("_cmdDN_0.Image");
            _cmdDN_0.ImeMode = ImeMode.NoControl;
            _cmdDN_0.Location = new Point(308, 76);
            _cmdDN_0.Name = "_cmdDN_0";
            _cmdDN_0.RightToLeft = RightToLeft.No;
            _cmdDN_0.Size = new Size(16, 36);
            _cmdDN_0.TabIndex = 192;
            _cmdDN_0.TextAlign = ContentAlignment.BottomCenter;
            _cmdDN_0.UseVisualStyleBackColor = false;
            // 
            // Image2
            // 
            Image2.Cursor = Cursors.Default;
            Image2.Image = (Image)resources.GetObject("Image2.Image");
            Image2.ImeMode = ImeMode.NoControl;
            Image2.Location = new Point(31, 81);
            Image2.Name = "Image2";
            Image2.Size = new Size(211, 4);
            Image2.TabIndex = 138;
            Image2.TabStop = false;
            // 
            // Label34
            // 
            Label34.BackColor = SystemColors.Control;
            Label34.Cursor = Cursors.Default;
            Label34.Font = new Font("Arial Black", 9.75f);
            Label34.ForeColor = SystemColors.ControlText;
            Label34.ImeMode = ImeMode.NoControl;
            Label34.Location = new Point(16, 67);
            Label34.Name = "Label34";
            Label34.RightToLeft = RightToLeft.No;
            Label34.Size = new Size(12, 19);
            Label34.TabIndex = 89;
            Label34.Text = "I";
            // 
            // ProgBarG
            // 
            ProgBarG.ImeMode = ImeMode.NoControl;
            ProgBarG.Location = new Point(38, 31);
            ProgBarG.Name = "ProgBarG";
            ProgBarG.Size = new Size(202, 8);
            ProgBarG.Style = ProgressBarStyle.Continuous;
            ProgBarG.TabIndex = 91;
            // 
            // Label35
            // 
            Label35.BackColor = SystemColors.Control;
            Label35.Cursor = Cursors.Default;
            Label35.Font = new Font("Arial Black", 9.75f);
            Label35.ForeColor = SystemColors.ControlText;
            Label35.ImeMode = ImeMode.NoControl;
            Label35.Location = new Point(14, 103);
            Label35.Name = "Label35";
            Label35.RightToLeft = RightToLeft.No;
            Label35.Size = new Size(12, 19);
            Label35.TabIndex = 90;
            Label35.Text = "D";
            // 
            // Image3
            // 
            Image3.Cursor = Cursors.Default;
            Image3.Image = (Image)resources.GetObject("Image3.Image");
            Image3.ImeMode = ImeMode.NoControl;
            Image3.Location = new Point(31, 117);
            Image3.Name = "Image3";
            Image3.Size = new Size(211, 4);
            Image3.TabIndex = 137;
            Image3.TabStop = false;
            // 
            // _Text_15
            // 
            _Text_15.AcceptsReturn = true;
            _Text_15.ActiveColor = Color.Red;
            _Text_15.AllowNegative = true;
            _Text_15.BackColor = Color.White;
            _Text_15.CheckMinMax = true;
            _Text_15.Cursor = Cursors.IBeam;
            _Text_15.DisplayFormat = "F2";
            _Text_15.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_15.ForeColor = SystemColors.WindowText;
            _Text_15.Location = new Point(255, 26);
            _Text_15.Masked = NsRegTextBox.Mask.None;
            _Text_15.MaxLength = 3;
            _Text_15.MaxValue = double.MaxValue;
            _Text_15.MinValue = double.MinValue;
            _Text_15.Name = "_Text_15";
            _Text_15.NameTag = "";
            _Text_15.NotActiveColor = SystemColors.WindowText;
            _Text_15.ReadOnly = true;
            _Text_15.Register = 65535;
            _Text_15.RightToLeft = RightToLeft.No;
            _Text_15.Size = new Size(40, 23);
            _Text_15.TabIndex = 30;
            _Text_15.Tag = "ENGINE TUNING P";
            _Text_15.Text = "0.00";
            _Text_15.TextAlign = HorizontalAlignment.Center;
            _Text_15.Unit = NsRegTextBox.Units.None;
            _Text_15.Value = 0d;
            _Text_15.ValueDirty = true;
            // 
            // ProgBarD
            // 
            ProgBarD.ImeMode = ImeMode.NoControl;
            ProgBarD.Location = new Point(38, 108);
            ProgBarD.Name = "ProgBarD";
            ProgBarD.Size = new Size(202, 8);
            ProgBarD.Style = ProgressBarStyle.Continuous;
            ProgBarD.TabIndex = 96;
            // 
            // ProgBarS
            // 
            ProgBarS.ImeMode = ImeMode.NoControl;
            ProgBarS.Location = new Point(38, 72);
            ProgBarS.Name = "ProgBarS";
            ProgBarS.Size = new Size(202, 8);
            ProgBarS.Style = ProgressBarStyle.Continuous;
            ProgBarS.TabIndex = 94;
            // 
            // _Text_16
            // 
            _Text_16.AcceptsReturn = true;
            _Text_16.ActiveColor = Color.Red;
            _Text_16.AllowNegative = true;
            _Text_16.BackColor = Color.White;
            _Text_16.CheckMinMax = true;
            _Text_16.Cursor = Cursors.IBeam;
            _Text_16.DisplayFormat = "F2";
            _Text_16.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_16.ForeColor = SystemColors.WindowText;
            _Text_16.Location = new Point(254, 66);
            _Text_16.Masked = NsRegTextBox.Mask.None;
            _Text_16.MaxLength = 3;
            _Text_16.MaxValue = double.MaxValue;
            _Text_16.MinValue = double.MinValue;
            _Text_16.Name = "_Text_16";
            _Text_16.NameTag = "";
            _Text_16.NotActiveColor = SystemColors.WindowText;
            _Text_16.ReadOnly = true;
            _Text_16.Register = 65535;
            _Text_16.RightToLeft = RightToLeft.No;
            _Text_16.Size = new Size(40, 23);
            _Text_16.TabIndex = 31;
            _Text_16.Tag = "ENGINE TUNING I";
            _Text_16.Text = "0.00";
            _Text_16.TextAlign = HorizontalAlignment.Center;
            _Text_16.Unit = NsRegTextBox.Units.None;
            _Text_16.Value = 0d;
            _Text_16.ValueDirty = true;
            // 
            // _Text_17
            // 
            _Text_17.AcceptsReturn = true;
            _Text_17.ActiveColor = Color.Red;
            _Text_17.AllowNegative = true;
            _Text_17.BackColor = Color.White;
            _Text_17.CheckMinMax = true;
            _Text_17.Cursor = Cursors.IBeam;
            _Text_17.DisplayFormat = "F2";
            _Text_17.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_17.ForeColor = SystemColors.WindowText;
            _Text_17.Location = new Point(255, 105);
            _Text_17.Masked = NsRegTextBox.Mask.None;
            _Text_17.MaxLength = 3;
            _Text_17.MaxValue = double.MaxValue;
            _Text_17.MinValue = double.MinValue;
            _Text_17.Name = "_Text_17";
            _Text_17.NameTag = "";
            _Text_17.NotActiveColor = SystemColors.WindowText;
            _Text_17.ReadOnly = true;
            _Text_17.Register = 65535;
            _Text_17.RightToLeft = RightToLeft.No;
            _Text_17.Size = new Size(40, 23);
            _Text_17.TabIndex = 32;
            _Text_17.Tag = "ENGINE TUNING D";
            _Text_17.Text = "0.00";
            _Text_17.TextAlign = HorizontalAlignment.Center;
            _Text_17.Unit = NsRegTextBox.Units.None;
            _Text_17.Value = 0d;
            _Text_17.ValueDirty = true;
            // 
            // FrENGINE_DATA
            // 
            FrENGINE_DATA.BackColor = SystemColors.Control;
            FrENGINE_DATA.Controls.Add(_Text_01);
            FrENGINE_DATA.Controls.Add(_Text_00);
            FrENGINE_DATA.Controls.Add(_Label_02);
            FrENGINE_DATA.Controls.Add(_Lunit_02);
            FrENGINE_DATA.Controls.Add(_Text_02);
            FrENGINE_DATA.Controls.Add(_Lunit_00);
            FrENGINE_DATA.Controls.Add(_Lunit_01);
            FrENGINE_DATA.Controls.Add(chart1);
            FrENGINE_DATA.Controls.Add(_Label_00);
            FrENGINE_DATA.Controls.Add(_Label_01);
            FrENGINE_DATA.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            FrENGINE_DATA.ForeColor = Color.FromArgb(128, 0, 0);
            FrENGINE_DATA.Location = new Point(391, 144);
            FrENGINE_DATA.Name = "FrENGINE_DATA";
            FrENGINE_DATA.Padding = new Padding(0);
            FrENGINE_DATA.RightToLeft = RightToLeft.No;
            FrENGINE_DATA.Size = new Size(349, 297);
            FrENGINE_DATA.TabIndex = 4;
            FrENGINE_DATA.TabStop = false;
            FrENGINE_DATA.Text = "ENGINE DATA";
            // 
            // _Text_01
            // 
            _Text_01.ActiveColor = Color.Red;
            _Text_01.AllowNegative = true;
            _Text_01.BackColor = Color.FromArgb(192, 192, 255);
            _Text_01.BorderStyle = BorderStyle.FixedSingle;
            _Text_01.CheckMinMax = false;
            _Text_01.DisplayFormat = "F2";
            _Text_01.Font = new Font("Arial", 14.25f, FontStyle.Bold);
            _Text_01.ForeColor = Color.Maroon;
            _Text_01.ImeMode = ImeMode.NoControl;
            _Text_01.Location = new Point(234, 47);
            _Text_01.Masked = NsRegLabel.Mask.None;
            _Text_01.MaxValue = double.MaxValue;
            _Text_01.MinValue = double.MinValue;
            _Text_01.Name = "_Text_01";
            _Text_01.NameTag = "";
            _Text_01.Register = 65535;
            _Text_01.Size = new Size(62, 24);
            _Text_01.TabIndex = 231;
            _Text_01.Text = "0.00";
            _Text_01.TextAlign = ContentAlignment.MiddleCenter;
            _Text_01.Unit = NsRegLabel.Units.None;
            _Text_01.Value = 0d;
            _Text_01.ValueDirty = true;
            // 
            // _Text_00
            // 
            _Text_00.ActiveColor = Color.Red;
            _Text_00.AllowNegative = true;
            _Text_00.BackColor = Color.FromArgb(192, 192, 255);
            _Text_00.BorderStyle = BorderStyle.FixedSingle;
            _Text_00.CheckMinMax = false;
            _Text_00.DisplayFormat = "F2";
            _Text_00.Font = new Font("Arial", 14.25f, FontStyle.Bold);
            _Text_00.ForeColor = Color.Maroon;
            _Text_00.ImeMode = ImeMode.NoControl;
            _Text_00.Location = new Point(12, 47);
            _Text_00.Masked = NsRegLabel.Mask.None;
            _Text_00.MaxValue = double.MaxValue;
            _Text_00.MinValue = double.MinValue;
            _Text_00.Name = "_Text_00";
            _Text_00.NameTag = "";
            _Text_00.Register = 65535;
            _Text_00.Size = new Size(62, 24);
            _Text_00.TabIndex = 230;
            _Text_00.Text = "0.00";
            _Text_00.TextAlign = ContentAlignment.MiddleCenter;
            _Text_00.Unit = NsRegLabel.Units.None;
            _Text_00.Value = 0d;
            _Text_00.ValueDirty = true;
            // 
            // _Label_02
            // 
            _Label_02.AutoSize = true;
            _Label_02.BackColor = SystemColors.Control;
            _Label_02.Cursor = Cursors.Default;
            _Label_02.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_02.ForeColor = SystemColors.ControlText;
            _Label_02.ImeMode = ImeMode.NoControl;
            _Label_02.Location = new Point(126, 30);
            _Label_02.Name = "_Label_02";
            _Label_02.RightToLeft = RightToLeft.No;
            _Label_02.Size = new Size(50, 14);
            _Label_02.TabIndex = 228;
            _Label_02.Text = "Current";
            // 
            // _Lunit_02
            // 
            _Lunit_02.AutoSize = true;
            _Lunit_02.BackColor = SystemColors.Control;
            _Lunit_02.Cursor = Cursors.Default;
            _Lunit_02.Font = new Font("Arial", 8f);
            _Lunit_02.ForeColor = SystemColors.ControlText;
            _Lunit_02.ImeMode = ImeMode.NoControl;
            _Lunit_02.Location = new Point(195, 51);
            _Lunit_02.Name = "_Lunit_02";
            _Lunit_02.RightToLeft = RightToLeft.No;
            _Lunit_02.Size = new Size(15, 14);
            _Lunit_02.TabIndex = 227;
            _Lunit_02.Text = "A";
            // 
            // _Text_02
            // 
            _Text_02.ActiveColor = Color.Red;
            _Text_02.AllowNegative = true;
            _Text_02.BackColor = Color.FromArgb(192, 192, 255);
            _Text_02.BorderStyle = BorderStyle.FixedSingle;
            _Text_02.CheckMinMax = false;
            _Text_02.DisplayFormat = "F2";
            _Text_02.Font = new Font("Arial", 14.25f, FontStyle.Bold);
            _Text_02.ForeColor = Color.Maroon;
            _Text_02.ImeMode = ImeMode.NoControl;
            _Text_02.Location = new Point(128, 47);
            _Text_02.Masked = NsRegLabel.Mask.None;
            _Text_02.MaxValue = double.MaxValue;
            _Text_02.MinValue = double.MinValue;
            _Text_02.Name = "_Text_02";
            _Text_02.NameTag = "";
            _Text_02.Register = 65535;
            _Text_02.Size = new Size(62, 24);
            _Text_02.TabIndex = 226;
            _Text_02.Text = "0.00";
            _Text_02.TextAlign = ContentAlignment.MiddleCenter;
            _Text_02.Unit = NsRegLabel.Units.None;
            _Text_02.Value = 0d;
            _Text_02.ValueDirty = true;
            // 
            // _Lunit_00
            // 
            _Lunit_00.AutoSize = true;
            _Lunit_00.BackColor = SystemColors.Control;
            _Lunit_00.Cursor = Cursors.Default;
            _Lunit_00.Font = new Font("Arial", 8f);
            _Lunit_00.ForeColor = SystemColors.ControlText;
            _Lunit_00.ImeMode = ImeMode.NoControl;
            _Lunit_00.Location = new Point(79, 51);
            _Lunit_00.Name = "_Lunit_00";
            _Lunit_00.RightToLeft = RightToLeft.No;
            _Lunit_00.Size = new Size(28, 14);
            _Lunit_00.TabIndex = 105;
            _Lunit_00.Text = "RPM";
            // 
            // _Lunit_01
            // 
            _Lunit_01.AutoSize = true;
            _Lunit_01.BackColor = SystemColors.Control;
            _Lunit_01.Cursor = Cursors.Default;
            _Lunit_01.Font = new Font("Arial", 8f);
            _Lunit_01.ForeColor = SystemColors.ControlText;
            _Lunit_01.ImeMode = ImeMode.NoControl;
            _Lunit_01.Location = new Point(299, 52);
            _Lunit_01.Name = "_Lunit_01";
            _Lunit_01.RightToLeft = RightToLeft.No;
            _Lunit_01.Size = new Size(17, 14);
            _Lunit_01.TabIndex = 109;
            _Lunit_01.Text = "%";
            // 
            // _Label_00
            // 
            _Label_00.AutoSize = true;
            _Label_00.BackColor = SystemColors.Control;
            _Label_00.Cursor = Cursors.Default;
            _Label_00.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_00.ForeColor = SystemColors.ControlText;
            _Label_00.ImeMode = ImeMode.NoControl;
            _Label_00.Location = new Point(14, 27);
            _Label_00.Name = "_Label_00";
            _Label_00.RightToLeft = RightToLeft.No;
            _Label_00.Size = new Size(41, 14);
            _Label_00.TabIndex = 104;
            _Label_00.Text = "Actual";
            // 
            // _Label_01
            // 
            _Label_01.AutoSize = true;
            _Label_01.BackColor = SystemColors.Control;
            _Label_01.Cursor = Cursors.Default;
            _Label_01.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            _Label_01.ForeColor = SystemColors.ControlText;
            _Label_01.ImeMode = ImeMode.NoControl;
            _Label_01.Location = new Point(231, 16);
            _Label_01.Name = "_Label_01";
            _Label_01.RightToLeft = RightToLeft.No;
            _Label_01.Size = new Size(64, 28);
            _Label_01.TabIndex = 108;
            _Label_01.Text = "Actuator\r\nDuty Cycle";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(cbSpecialFunct2);
            groupBox6.Controls.Add(cbSpecialFunct3);
            groupBox6.Controls.Add(cbSpecialFunct1);
            groupBox6.Controls.Add(cbSpecialFunct0);
            groupBox6.Controls.Add(_Text_19);
            groupBox6.Controls.Add(_Label_19);
            groupBox6.Font = new Font("Arial", 8.25f, FontStyle.Bold);
            groupBox6.ForeColor = Color.Maroon;
            groupBox6.Location = new Point(394, 447);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(268, 104);
            groupBox6.TabIndex = 7;
            groupBox6.TabStop = false;
            groupBox6.Text = "Special Functions";
            // 
            // cbSpecialFunct2
            // 
            cbSpecialFunct2.AutoSize = true;
            cbSpecialFunct2.Location = new Point(134, 17);
            cbSpecialFunct2.Name = "cbSpecialFunct2";
            cbSpecialFunct2.Size = new Size(91, 18);
            cbSpecialFunct2.TabIndex = 43;
            cbSpecialFunct2.Text = "Rack Adjust";
            cbSpecialFunct2.UseVisualStyleBackColor = true;
            // 
            // cbSpecialFunct3
            // 
            cbSpecialFunct3.AutoSize = true;
            cbSpecialFunct3.Location = new Point(134, 38);
            cbSpecialFunct3.Name = "cbSpecialFunct3";
            cbSpecialFunct3.Size = new Size(102, 18);
            cbSpecialFunct3.TabIndex = 1;
            cbSpecialFunct3.Text = "Droop_Switch";
            cbSpecialFunct3.UseVisualStyleBackColor = true;
            // 
            // cbSpecialFunct1
            // 
            cbSpecialFunct1.AutoSize = true;
            cbSpecialFunct1.Location = new Point(5, 38);
            cbSpecialFunct1.Name = "cbSpecialFunct1";
            cbSpecialFunct1.Size = new Size(116, 18);
            cbSpecialFunct1.TabIndex = 1;
            cbSpecialFunct1.Text = "Lead Lag Switch";
            cbSpecialFunct1.UseVisualStyleBackColor = true;
            // 
            // cbSpecialFunct0
            // 
            cbSpecialFunct0.AutoSize = true;
            cbSpecialFunct0.Checked = true;
            cbSpecialFunct0.CheckState = CheckState.Checked;
            cbSpecialFunct0.Location = new Point(5, 14);
            cbSpecialFunct0.Name = "cbSpecialFunct0";
            cbSpecialFunct0.Size = new Size(100, 18);
            cbSpecialFunct0.TabIndex = 1;
            cbSpecialFunct0.Text = "Soft Coupling";
            cbSpecialFunct0.UseVisualStyleBackColor = true;
            // 
            // _Text_19
            // 
            _Text_19.AcceptsReturn = true;
            _Text_19.ActiveColor = Color.Red;
            _Text_19.AllowNegative = true;
            _Text_19.BackColor = Color.White;
            _Text_19.CheckMinMax = true;
            _Text_19.Cursor = Cursors.IBeam;
            _Text_19.DisplayFormat = "F2";
            _Text_19.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_19.ForeColor = SystemColors.WindowText;
            _Text_19.Location = new Point(60, 72);
            _Text_19.Masked = NsRegTextBox.Mask.None;
            _Text_19.MaxLength = 0;
            _Text_19.MaxValue = double.MaxValue;
            _Text_19.MinValue = double.MinValue;
            _Text_19.Name = "_Text_19";
            _Text_19.NameTag = "";
            _Text_19.NotActiveColor = SystemColors.WindowText;
            _Text_19.Register = 65535;
            _Text_19.RightToLeft = RightToLeft.No;
            _Text_19.Size = new Size(49, 23);
            _Text_19.TabIndex = 14;
            _Text_19.Tag = "Filter Samples";
            _Text_19.Text = "0.00";
            _Text_19.TextAlign = HorizontalAlignment.Center;
            _Text_19.Unit = NsRegTextBox.Units.None;
            _Text_19.Value = 0d;
            _Text_19.ValueDirty = true;
            // 
            // _Label_19
            // 
            _Label_19.AutoSize = true;
            _Label_19.BackColor = SystemColors.Control;
            _Label_19.Cursor = Cursors.Default;
            _Label_19.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            _Label_19.ForeColor = Color.Maroon;
            _Label_19.Location = new Point(5, 68);
            _Label_19.Name = "_Label_19";
            _Label_19.RightToLeft = RightToLeft.No;
            _Label_19.Size = new Size(55, 28);
            _Label_19.TabIndex = 41;
            _Label_19.Text = "Filter\r\nSamples";
            // 
            // groupBox1
            // 
            groupBox1.BackColor = SystemColors.Control;
            groupBox1.Controls.Add(_Text_25);
            groupBox1.Controls.Add(_Lunit_25);
            groupBox1.Controls.Add(_Text_04);
            groupBox1.Controls.Add(_Label_04);
            groupBox1.Controls.Add(_Label_25);
            groupBox1.Controls.Add(_Lunit_04);
            groupBox1.Controls.Add(_Text_26);
            groupBox1.Controls.Add(_Label_26);
            groupBox1.Controls.Add(_Lunit_26);
            groupBox1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupBox1.ForeColor = Color.FromArgb(128, 0, 0);
            groupBox1.Location = new Point(10, 450);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(0);
            groupBox1.RightToLeft = RightToLeft.No;
            groupBox1.Size = new Size(362, 59);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Droop Function";
            // 
            // _Text_25
            // 
            _Text_25.AcceptsReturn = true;
            _Text_25.ActiveColor = Color.Red;
            _Text_25.AllowNegative = true;
            _Text_25.BackColor = Color.White;
            _Text_25.CheckMinMax = true;
            _Text_25.Cursor = Cursors.IBeam;
            _Text_25.DisplayFormat = "F2";
            _Text_25.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_25.ForeColor = SystemColors.WindowText;
            _Text_25.Location = new Point(22, 30);
            _Text_25.Masked = NsRegTextBox.Mask.None;
            _Text_25.MaxLength = 5;
            _Text_25.MaxValue = double.MaxValue;
            _Text_25.MinValue = double.MinValue;
            _Text_25.Name = "_Text_25";
            _Text_25.NameTag = "";
            _Text_25.NotActiveColor = SystemColors.WindowText;
            _Text_25.Register = 65535;
            _Text_25.RightToLeft = RightToLeft.No;
            _Text_25.Size = new Size(49, 23);
            _Text_25.TabIndex = 53;
            _Text_25.Tag = "Sytem Range";
            _Text_25.Text = "0.00";
            _Text_25.TextAlign = HorizontalAlignment.Center;
            _Text_25.Unit = NsRegTextBox.Units.None;
            _Text_25.Value = 0d;
            _Text_25.ValueDirty = true;
            // 
            // _Lunit_25
            // 
            _Lunit_25.AutoSize = true;
            _Lunit_25.BackColor = SystemColors.Control;
            _Lunit_25.Cursor = Cursors.Default;
            _Lunit_25.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _Lunit_25.ForeColor = SystemColors.ControlText;
            _Lunit_25.Location = new Point(76, 35);
            _Lunit_25.Name = "_Lunit_25";
            _Lunit_25.RightToLeft = RightToLeft.No;
            _Lunit_25.Size = new Size(17, 14);
            _Lunit_25.TabIndex = 54;
            _Lunit_25.Text = "%";
            // 
            // _Text_04
            // 
            _Text_04.AcceptsReturn = true;
            _Text_04.ActiveColor = Color.Red;
            _Text_04.AllowNegative = true;
            _Text_04.CheckMinMax = true;
            _Text_04.DisplayFormat = "F2";
            _Text_04.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_04.Location = new Point(248, 30);
            _Text_04.Masked = NsRegTextBox.Mask.None;
            _Text_04.MaxLength = 0;
            _Text_04.MaxValue = double.MaxValue;
            _Text_04.MinValue = double.MinValue;
            _Text_04.Name = "_Text_04";
            _Text_04.NameTag = "";
            _Text_04.NotActiveColor = SystemColors.WindowText;
            _Text_04.Register = 65535;
            _Text_04.Size = new Size(47, 23);
            _Text_04.TabIndex = 16;
            _Text_04.Text = "0.00";
            _Text_04.TextAlign = HorizontalAlignment.Center;
            _Text_04.Unit = NsRegTextBox.Units.None;
            _Text_04.Value = 0d;
            _Text_04.ValueDirty = true;
            // 
            // _Label_25
            // 
            _Label_25.AutoSize = true;
            _Label_25.BackColor = SystemColors.Control;
            _Label_25.Cursor = Cursors.Default;
            _Label_25.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            _Label_25.ForeColor = Color.Maroon;
            _Label_25.Location = new Point(16, 13);
            _Label_25.Name = "_Label_25";
            _Label_25.RightToLeft = RightToLeft.No;
            _Label_25.Size = new Size(77, 14);
            _Label_25.TabIndex = 55;
            _Label_25.Text = "Droop Range";
            // 
            // _Text_26
            // 
            _Text_26.AcceptsReturn = true;
            _Text_26.ActiveColor = Color.Red;
            _Text_26.AllowNegative = true;
            _Text_26.CheckMinMax = true;
            _Text_26.DisplayFormat = "F2";
            _Text_26.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            _Text_26.Location = new Point(141, 30);
            _Text_26.Masked = NsRegTextBox.Mask.None;
            _Text_26.MaxLength = 0;
            _Text_26.MaxValue = double.MaxValue;
            _Text_26.MinValue = double.MinValue;
            _Text_26.Name = "_Text_26";
            _Text_26.NameTag = "";
            _Text_26.NotActiveColor = SystemColors.WindowText;
            _Text_26.Register = 65535;
            _Text_26.Size = new Size(47, 23);
            _Text_26.TabIndex = 82;
            _Text_26.Text = "0.00";
            _Text_26.TextAlign = HorizontalAlignment.Center;
            _Text_26.Unit = NsRegTextBox.Units.None;
            _Text_26.Value = 0d;
            _Text_26.ValueDirty = true;
            // 
            // StatusBar1
            // 
            StatusBar1.Font = new Font("Arial", 8f);
            StatusBar1.Items.AddRange(new ToolStripItem[] { _StatusBar1_Panel1, _StatusBar1_Panel2, _StatusBar1_Panel3 });
            StatusBar1.Location = new Point(0, 576);
            StatusBar1.Name = "StatusBar1";
            StatusBar1.Size = new Size(752, 22);
            StatusBar1.TabIndex = 102;
            // 
            // _StatusBar1_Panel1
            // 
            _StatusBar1_Panel1.AutoSize = false;
            _StatusBar1_Panel1.BorderSides = ToolStripStatusLabelBorderSides.All;
            _StatusBar1_Panel1.BorderStyle = Border3DStyle.SunkenOuter;
            _StatusBar1_Panel1.Margin = new Padding(0);
            _StatusBar1_Panel1.Name = "_StatusBar1_Panel1";
            _StatusBar1_Panel1.Size = new Size(34, 22);
            _StatusBar1_Panel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _StatusBar1_Panel2
            // 
            _StatusBar1_Panel2.AutoSize = false;
            _StatusBar1_Panel2.BackColor = SystemColors.Control;
            _StatusBar1_Panel2.BorderSides = ToolStripStatusLabelBorderSides.All;
            _StatusBar1_Panel2.BorderStyle = Border3DStyle.SunkenOuter;
            _StatusBar1_Panel2.Margin = new Padding(0);
            _StatusBar1_Panel2.Name = "_StatusBar1_Panel2";
            _StatusBar1_Panel2.Size = new Size(334, 22);
            _StatusBar1_Panel2.Text = "STATUS";
            _StatusBar1_Panel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _StatusBar1_Panel3
            // 
            _StatusBar1_Panel3.AutoSize = false;
            _StatusBar1_Panel3.BorderSides = ToolStripStatusLabelBorderSides.All;
            _StatusBar1_Panel3.BorderStyle = Border3DStyle.SunkenOuter;
            _StatusBar1_Panel3.Margin = new Padding(0);
            _StatusBar1_Panel3.Name = "_StatusBar1_Panel3";
            _StatusBar1_Panel3.Size = new Size(428, 22);
            _StatusBar1_Panel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // menuFile
            // 
            menuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuFileOpen, mnuSaveAs, mnubarline4, mnuPrint, mnubarline, mnuExit });
            menuFile.Name = "menuFile";
            menuFile.Size = new Size(40, 20);
            menuFile.Text = "&File";
            // 
            // mnuFileOpen
            // 
            mnuFileOpen.Name = "mnuFileOpen";
            mnuFileOpen.ShortcutKeys = Keys.Control | Keys.O;
            mnuFileOpen.Size = new Size(249, 22);
            mnuFileOpen.Text = "&Open Config From File";
            mnuFileOpen.Click += new EventHandler(mnuFileOpen_Click);
            // 
            // mnuSaveAs
            // 
            mnuSaveAs.Name = "mnuSaveAs";
            mnuSaveAs.Size = new Size(249, 22);
            mnuSaveAs.Text = "Save Config To File ";
            mnuSaveAs.Click += new EventHandler(mnuSaveAs_Click);
            // 
            // mnubarline4
            // 
            mnubarline4.Name = "mnubarline4";
            mnubarline4.Size = new Size(246, 6);
            // 
            // mnuPrint
            // 
            mnuPrint.Name = "mnuPrint";
            mnuPrint.ShortcutKeys = Keys.Control | Keys.P;
            mnuPrint.Size = new Size(249, 22);
            mnuPrint.Text = "Print Screen...";
            mnuPrint.Click += new EventHandler(mnuPrint_Click);
            // 
            // mnubarline
            // 
            mnubarline.Name = "mnubarline";
            mnubarline.Size = new Size(246, 6);
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Size = new Size(249, 22);
            mnuExit.Text = "E&xit";
            mnuExit.Click += new EventHandler(mnuExit_Click);
            // 
            // menuConf
            // 
            menuConf.DropDownItems.AddRange(new ToolStripItem[] { mnuSaveData, menuComm, languageToolStripMenuItem });
            menuConf.Name = "menuConf";
            menuConf.Size = new Size(75, 20);
            menuConf.Text = "&Configure";
            // 
            // mnuSaveData
            // 
            mnuSaveData.Name = "mnuSaveData";
            mnuSaveData.Size = new Size(190, 22);
            mnuSaveData.Text = "Save Data to Device";
            mnuSaveData.Click += new EventHandler(mnuSaveData_Click);
            // 
            // menuComm
            // 
            menuComm.Name = "menuComm";
            menuComm.Size = new Size(190, 22);
            menuComm.Text = "Setup Connection...";
            menuComm.Click += new EventHandler(menuComm_Click);
            // 
            // languageToolStripMenuItem
            // 
            languageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { englishToolStripMenuItem, chineseToolStripMenuItem });
            languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            languageToolStripMenuItem.Size = new Size(190, 22);
            languageToolStripMenuItem.Text = "Language";
            // 
            // englishToolStripMenuItem
            // 
            englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            englishToolStripMenuItem.Size = new Size(121, 22);
            englishToolStripMenuItem.Text = "English";
            // 
            // chineseToolStripMenuItem
            // 
            chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            chineseToolStripMenuItem.Size = new Size(121, 22);
            chineseToolStripMenuItem.Text = "Chinese";
            // 
            // menuOpt
            // 
            menuOpt.BackColor = SystemColors.Control;
            menuOpt.DropDownItems.AddRange(new ToolStripItem[] { mnubarline5, mnuAbout });
            menuOpt.Name = "menuOpt";
            menuOpt.Size = new Size(63, 20);
            menuOpt.Text = "&Options";
            // 
            // mnubarline5
            // 
            mnubarline5.Name = "mnubarline5";
            mnubarline5.Size = new Size(118, 6);
            // 
            // mnuAbout
            // 
            mnuAbout.Name = "mnuAbout";
            mnuAbout.Size = new Size(121, 22);
            mnuAbout.Text = "About...";
            mnuAbout.Click += new EventHandler(mnuAbout_Click);
            // 
            // MainMenu1
            // 
            MainMenu1.Items.AddRange(new ToolStripItem[] { menuFile, menuConf, menuOpt });
            MainMenu1.Location = new Point(0, 0);
            MainMenu1.Name = "MainMenu1";
            MainMenu1.Size = new Size(752, 24);
            MainMenu1.TabIndex = 211;
            // 
            // TempBox
            // 
            TempBox.AcceptsReturn = true;
            TempBox.ActiveColor = Color.Red;
            TempBox.AllowNegative = true;
            TempBox.BackColor = Color.White;
            TempBox.CheckMinMax = true;
            TempBox.Cursor = Cursors.IBeam;
            TempBox.DisplayFormat = "F2";
            TempBox.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            TempBox.ForeColor = SystemColors.WindowText;
            TempBox.Location = new Point(763, 65);
            TempBox.Masked = NsRegTextBox.Mask.None;
            TempBox.MaxLength = 3;
            TempBox.MaxValue = double.MaxValue;
            TempBox.MinValue = double.MinValue;
            TempBox.Name = "TempBox";
            TempBox.NameTag = "";
            TempBox.NotActiveColor = SystemColors.WindowText;
            TempBox.Register = 65535;
            TempBox.RightToLeft = RightToLeft.No;
            TempBox.Size = new Size(49, 23);
            TempBox.TabIndex = 0;
            TempBox.Tag = "Throttle Ramp Time";
            TempBox.Text = "2.00";
            TempBox.TextAlign = HorizontalAlignment.Center;
            TempBox.Unit = NsRegTextBox.Units.None;
            TempBox.Value = 2d;
            TempBox.ValueDirty = true;
            // 
            // frmDPG
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 598);
            this.Controls.Add(TempBox);
            this.Controls.Add(MainMenu1);
            this.Controls.Add(StatusBar1);
            this.Controls.Add(FrENGINE_DATA);
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox6);
            this.Controls.Add(fraENGINE_RESPONSE_PARAMETERS);
            this.Controls.Add(FrFIXED_SPEED_PARAMETERS);
            this.Controls.Add(FrSETUP_SAFETY);
            this.Controls.Add(FrStartingParameters);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frmDPG";
            this.Text = "DPG";
            this.Load += new EventHandler(frmDPG_Load);
            this.FormClosed += new FormClosedEventHandler(frmDPG_FormClosed);
            this.FormClosing += new FormClosingEventHandler(frmDPG_FormClosing);
            ((ISupportInitialize)chart1).EndInit();
            FrStartingParameters.ResumeLayout(false);
            FrStartingParameters.PerformLayout();
            FrSETUP_SAFETY.ResumeLayout(false);
            FrSETUP_SAFETY.PerformLayout();
            FrFIXED_SPEED_PARAMETERS.ResumeLayout(false);
            FrFIXED_SPEED_PARAMETERS.PerformLayout();
            fraENGINE_RESPONSE_PARAMETERS.ResumeLayout(false);
            fraENGINE_RESPONSE_PARAMETERS.PerformLayout();
            Frame11.ResumeLayout(false);
            Frame11.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)Image1).EndInit();
            ((ISupportInitialize)Image2).EndInit();
            ((ISupportInitialize)Image3).EndInit();
            FrENGINE_DATA.ResumeLayout(false);
            FrENGINE_DATA.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            StatusBar1.ResumeLayout(false);
            StatusBar1.PerformLayout();
            MainMenu1.ResumeLayout(false);
            MainMenu1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
