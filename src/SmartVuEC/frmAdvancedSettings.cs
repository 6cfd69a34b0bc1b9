/*
 * Shows and edits a block of configuration registers on a connected unit. Once per second Timer1
 * reads 21 registers from INTERFACE_SPEED_CUT_OFF onward into the shared MyRegs cache and copies
 * their scaled text into the boxes. Edits flow back through SaveTextBoxValue and SaveValueToUnit,
 * which write one register and read it back until it matches. Two more registers are treated as
 * bit fields, each bit tied to a checkbox through CB_AdjustFlags or CB_Sensors, and a changed box
 * writes its bit with Write_Bit. Load must run MakeControlArrays before InitCheckBoxes or any
 * dictionary lookup, and the startUp flag keeps the boxes from writing while they are filled from
 * the unit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace SmartVuEC
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmAdvancedSettings : System.Windows.Forms.Form
	{
		#region Class Members

		/// <summary>
		/// Bit positions inside the INTERFACE_TABLE_ADJUST_FLAGS register. A checkbox keyed with
		/// one of these reads and writes the mask 1 &lt;&lt; key; for example ENABLE_O2_SCALING,
		/// 10, is mask 0x400. Only the bits added to CB_AdjustFlags with a non-null box are shown
		/// or written by this form.
		/// </summary>
		private const ushort STEPPER_TABLE_ADJUST = 0;
		private const ushort ADVANCE_CONTROL = 1;
		private const ushort ADV_CONT_SETUP = 2;
		private const ushort AUTO_ADJUST = 3;
		private const ushort INTERPOLATION = 4;
		private const ushort POST_O2_ATTACHED = 5;
		private const ushort PID_RESET_ON_SPEED_LOAD_CHANGES = 6;
		private const ushort ENABLE_GLOBAL_TRIM = 7;
		private const ushort MAP_BIT_0 = 8;
		private const ushort MAP_BIT_1 = 9;
		private const ushort ENABLE_O2_SCALING = 10;

		/// <summary>
		/// Bit positions inside the INTERFACE_SENSORS register, used as CB_Sensors keys in the same
		/// 1 &lt;&lt; key way.
		/// </summary>
		private const ushort COOLANT_SENSOR_ENABLE_BIT = 0x0;
		private const ushort OIL_PRESSURE_SENSOR_ENABLE_BIT = 0x1;
		private const ushort EGT_SENSOR_ENABLE_BIT = 0x2;

		/// <summary>
		/// Value displays keyed by register address. Each entry bundles the value control with a
		/// description label and a unit label, and Timer1_Tick uses the address key to find the box
		/// for a register.
		/// </summary>
		Dictionary<ushort, NsRegisterDisplay.RegisterDisplay> TextBoxes = new System.Collections.Generic.Dictionary<ushort, NsRegisterDisplay.RegisterDisplay>();
		/// <summary>
		/// Unit labels keyed by a small index. Timer1_Tick rewrites entries 8, 14, 15 and 17, the
		/// ones beside temperature values, to F or C. The index need not match the control name:
		/// key 15 holds _Label2_13.
		/// </summary>
		System.Collections.Generic.Dictionary<ushort, System.Windows.Forms.Control> Labels2 = new System.Collections.Generic.Dictionary<ushort, System.Windows.Forms.Control>();
		/// <summary>
		/// Checkbox per adjust-flag bit. A null value reserves a bit without a box, and every walk
		/// over this map skips it.
		/// </summary>
		System.Collections.Generic.Dictionary<ushort, System.Windows.Forms.CheckBox> CB_AdjustFlags = new System.Collections.Generic.Dictionary<ushort, System.Windows.Forms.CheckBox>();
		/// <summary>
		/// Checkbox per sensor-enable bit in INTERFACE_SENSORS.
		/// </summary>
		System.Collections.Generic.Dictionary<ushort, System.Windows.Forms.CheckBox> CB_Sensors = new System.Collections.Generic.Dictionary<ushort, System.Windows.Forms.CheckBox>();

		/// <summary>
		/// True while InitCheckBoxes sets Checked from values read off the unit. The saving
		/// handlers return early while it is set, so filling the boxes never writes the same bits
		/// back.
		/// </summary>
		private bool startUp;

		#endregion

		#region Windows Form Designer generated code

		public System.Windows.Forms.ToolTip ToolTip1;
		public NsRegTextBox.RegTextBox _Text2_9;
		public NsRegTextBox.RegTextBox _Text2_10;
		public NsRegTextBox.RegTextBox _Text2_11;
		public NsRegTextBox.RegTextBox _Text2_12;
		public NsRegTextBox.RegTextBox _Text2_13;
		public System.Windows.Forms.Label _Label2_13;
		public System.Windows.Forms.Label _Label2_9;
		public System.Windows.Forms.Label _Label1_8;
		public System.Windows.Forms.Label _Label2_8;
		public System.Windows.Forms.Label _Label2_14;
		public System.Windows.Forms.Label _Label1_14;
		public System.Windows.Forms.Label _Label1_13;
		public System.Windows.Forms.Label _Label2_12;
		public System.Windows.Forms.Label _Label1_12;
		public System.Windows.Forms.Label _Label2_11;
		public System.Windows.Forms.Label _Label1_11;
		public System.Windows.Forms.Label _Label2_10;
		public System.Windows.Forms.Label _Label1_10;
		public System.Windows.Forms.GroupBox _Frame1_1;
		public System.Windows.Forms.Timer Timer1;
		public System.Windows.Forms.Button cmdStopEng;
		public NsRegTextBox.RegTextBox _Text2_3;
		public NsRegTextBox.RegTextBox _Text2_7;
		public NsRegTextBox.RegTextBox _Text2_6;
		public NsRegTextBox.RegTextBox _Text2_5;
		public NsRegTextBox.RegTextBox _Text2_4;
		public NsRegTextBox.RegTextBox _Text2_2;
		public NsRegTextBox.RegTextBox _Text2_1;
		public NsRegTextBox.RegTextBox _Text2_0;
		public System.Windows.Forms.Label _Label1_3;
		public System.Windows.Forms.Label _Label2_3;
		public System.Windows.Forms.Label _Label1_7;
		public System.Windows.Forms.Label _Label2_7;
		public System.Windows.Forms.Label _Label1_6;
		public System.Windows.Forms.Label _Label2_6;
		public System.Windows.Forms.Label _Label1_5;
		public System.Windows.Forms.Label _Label2_5;
		public System.Windows.Forms.Label _Label1_4;
		public System.Windows.Forms.Label _Label0_2;
		public System.Windows.Forms.Label _Label1_1;
		public System.Windows.Forms.Label _Label2_1;
		public System.Windows.Forms.Label _Label1_0;
		public System.Windows.Forms.Label _Label2_0;
		public System.Windows.Forms.GroupBox _Frame1_0;
		public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel1;
		public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel2;
		public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel3;
		public System.Windows.Forms.StatusStrip StatusBar1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox cbAdjustFalgs1;
		private System.Windows.Forms.CheckBox cbAdjustFalgs3;
		private System.Windows.Forms.CheckBox cbAdjustFalgs0;
		private System.Windows.Forms.GroupBox gbFeedbackEnable;
		private System.Windows.Forms.GroupBox gboxSpeed;
		private System.Windows.Forms.GroupBox gBoxTrim;
		public System.Windows.Forms.GroupBox groupBox2;
		public NsRegTextBox.RegTextBox _Text2_15;
		private System.Windows.Forms.CheckBox cbEGTEnable;
		public NsRegTextBox.RegTextBox _Text2_16;
		public System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox cbOilEnable;
		private System.Windows.Forms.CheckBox cbCoolEnable;
		public NsRegTextBox.RegTextBox _Text2_14;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox gbEGTEnable;
		private NsRegLabel.RegLabel _Text2_8;
		public System.Windows.Forms.Label _Label0_4;
		public System.Windows.Forms.Label _Label1_2;
		public System.Windows.Forms.TextBox Text1;
		private System.Windows.Forms.CheckBox cbAdjustFalgs10;

		/// <summary>
		/// Builds the control tree. Every value box starts with Register 65535 and open min/max
		/// limits, which MakeControlArrays and MakeUIEventHandlersActive replace at load. Timer1 is
		/// created enabled with a 1000 ms interval, and KeyPreview lets the form's KeyPress see
		/// keys before child controls do.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvancedSettings));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._Frame1_1 = new System.Windows.Forms.GroupBox();
			this.cbEGTEnable = new System.Windows.Forms.CheckBox();
			this.gbEGTEnable = new System.Windows.Forms.GroupBox();
			this._Text2_8 = new NsRegLabel.RegLabel();
			this._Label1_11 = new System.Windows.Forms.Label();
			this._Label1_10 = new System.Windows.Forms.Label();
			this._Label2_10 = new System.Windows.Forms.Label();
			this._Text2_9 = new NsRegTextBox.RegTextBox();
			this._Label2_11 = new System.Windows.Forms.Label();
			this._Label1_12 = new System.Windows.Forms.Label();
			this._Text2_10 = new NsRegTextBox.RegTextBox();
			this._Label2_12 = new System.Windows.Forms.Label();
			this._Label1_13 = new System.Windows.Forms.Label();
			this._Text2_11 = new NsRegTextBox.RegTextBox();
			this._Label1_14 = new System.Windows.Forms.Label();
			this._Text2_12 = new NsRegTextBox.RegTextBox();
			this._Label2_14 = new System.Windows.Forms.Label();
			this._Text2_13 = new NsRegTextBox.RegTextBox();
			this._Label2_8 = new System.Windows.Forms.Label();
			this._Label2_13 = new System.Windows.Forms.Label();
			this._Label1_8 = new System.Windows.Forms.Label();
			this._Label2_9 = new System.Windows.Forms.Label();
			this._Label1_7 = new System.Windows.Forms.Label();
			this._Label2_7 = new System.Windows.Forms.Label();
			this.cmdStopEng = new System.Windows.Forms.Button();
			this._Frame1_0 = new System.Windows.Forms.GroupBox();
			this.cbAdjustFalgs0 = new System.Windows.Forms.CheckBox();
			this.gbFeedbackEnable = new System.Windows.Forms.GroupBox();
			this._Label0_4 = new System.Windows.Forms.Label();
			this._Text2_7 = new NsRegTextBox.RegTextBox();
			this.cbAdjustFalgs3 = new System.Windows.Forms.CheckBox();
			this.cbAdjustFalgs1 = new System.Windows.Forms.CheckBox();
			this._Text2_3 = new NsRegTextBox.RegTextBox();
			this.gBoxTrim = new System.Windows.Forms.GroupBox();
			this._Label1_2 = new System.Windows.Forms.Label();
			this._Text2_2 = new NsRegTextBox.RegTextBox();
			this._Label0_2 = new System.Windows.Forms.Label();
			this._Label2_6 = new System.Windows.Forms.Label();
			this._Label1_6 = new System.Windows.Forms.Label();
			this._Text2_6 = new NsRegTextBox.RegTextBox();
			this._Text2_5 = new NsRegTextBox.RegTextBox();
			this._Label2_5 = new System.Windows.Forms.Label();
			this._Label1_5 = new System.Windows.Forms.Label();
			this._Label2_3 = new System.Windows.Forms.Label();
			this._Label1_3 = new System.Windows.Forms.Label();
			this.gboxSpeed = new System.Windows.Forms.GroupBox();
			this._Label1_0 = new System.Windows.Forms.Label();
			this._Label2_0 = new System.Windows.Forms.Label();
			this._Text2_0 = new NsRegTextBox.RegTextBox();
			this._Label1_1 = new System.Windows.Forms.Label();
			this._Label2_1 = new System.Windows.Forms.Label();
			this._Text2_1 = new NsRegTextBox.RegTextBox();
			this._Label1_4 = new System.Windows.Forms.Label();
			this._Text2_4 = new NsRegTextBox.RegTextBox();
			this.StatusBar1 = new System.Windows.Forms.StatusStrip();
			this._StatusBar1_Panel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this._StatusBar1_Panel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this._StatusBar1_Panel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbAdjustFalgs10 = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._Text2_16 = new NsRegTextBox.RegTextBox();
			this.cbOilEnable = new System.Windows.Forms.CheckBox();
			this._Text2_15 = new NsRegTextBox.RegTextBox();
			this.cbCoolEnable = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this._Text2_14 = new NsRegTextBox.RegTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Text1 = new System.Windows.Forms.TextBox();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this._Frame1_1.SuspendLayout();
			this.gbEGTEnable.SuspendLayout();
			this._Frame1_0.SuspendLayout();
			this.gbFeedbackEnable.SuspendLayout();
			this.gBoxTrim.SuspendLayout();
			this.gboxSpeed.SuspendLayout();
			this.StatusBar1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			// _Frame1_1
			//
			this._Frame1_1.BackColor = System.Drawing.SystemColors.Control;
			this._Frame1_1.Controls.Add(this.cbEGTEnable);
			this._Frame1_1.Controls.Add(this.gbEGTEnable);
			resources.ApplyResources(this._Frame1_1, "_Frame1_1");
			this._Frame1_1.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this._Frame1_1.Name = "_Frame1_1";
			this._Frame1_1.TabStop = false;
			//
			// cbEGTEnable
			//
			resources.ApplyResources(this.cbEGTEnable, "cbEGTEnable");
			this.cbEGTEnable.Name = "cbEGTEnable";
			this.cbEGTEnable.UseVisualStyleBackColor = true;
			this.cbEGTEnable.CheckedChanged += new System.EventHandler(this.cbEGTEnable_CheckedChanged);
			//
			// gbEGTEnable
			//
			this.gbEGTEnable.Controls.Add(this._Text2_8);
			this.gbEGTEnable.Controls.Add(this._Label1_11);
			this.gbEGTEnable.Controls.Add(this._Label1_10);
			this.gbEGTEnable.Controls.Add(this._Label2_10);
			this.gbEGTEnable.Controls.Add(this._Text2_9);
			this.gbEGTEnable.Controls.Add(this._Label2_11);
			this.gbEGTEnable.Controls.Add(this._Label1_12);
			this.gbEGTEnable.Controls.Add(this._Text2_10);
			this.gbEGTEnable.Controls.Add(this._Label2_12);
			this.gbEGTEnable.Controls.Add(this._Label1_13);
			this.gbEGTEnable.Controls.Add(this._Text2_11);
			this.gbEGTEnable.Controls.Add(this._Label1_14);
			this.gbEGTEnable.Controls.Add(this._Text2_12);
			this.gbEGTEnable.Controls.Add(this._Label2_14);
			this.gbEGTEnable.Controls.Add(this._Text2_13);
			this.gbEGTEnable.Controls.Add(this._Label2_8);
			this.gbEGTEnable.Controls.Add(this._Label2_13);
			this.gbEGTEnable.Controls.Add(this._Label1_8);
			this.gbEGTEnable.Controls.Add(this._Label2_9);
			resources.ApplyResources(this.gbEGTEnable, "gbEGTEnable");
			this.gbEGTEnable.ForeColor = System.Drawing.Color.Maroon;
			this.gbEGTEnable.Name = "gbEGTEnable";
			this.gbEGTEnable.TabStop = false;
			//
			// _Text2_8
			//
			this._Text2_8.ActiveColor = System.Drawing.Color.Red;
			this._Text2_8.AllowNegative = true;
			this._Text2_8.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this._Text2_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Text2_8.CheckMinMax = false;
			this._Text2_8.DisplayFormat = "F2";
			resources.ApplyResources(this._Text2_8, "_Text2_8");
			this._Text2_8.ForeColor = System.Drawing.Color.Maroon;
			this._Text2_8.Masked = NsRegLabel.Mask.None;
			this._Text2_8.MaxValue = double.MaxValue;
			this._Text2_8.MinValue = double.MinValue;
			this._Text2_8.Name = "_Text2_8";
			this._Text2_8.NameTag = "";
			this._Text2_8.Register = 65535;
			this._Text2_8.Unit = NsRegLabel.Units.None;
			this._Text2_8.Value = 0D;
			this._Text2_8.ValueDirty = true;
			//
			// _Label1_11
			//
			resources.ApplyResources(this._Label1_11, "_Label1_11");
			this._Label1_11.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_11.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_11.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_11.Name = "_Label1_11";
			//
			// _Label1_10
			//
			resources.ApplyResources(this._Label1_10, "_Label1_10");
			this._Label1_10.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_10.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_10.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_10.Name = "_Label1_10";
			//
			// _Label2_10
			//
			resources.ApplyResources(this._Label2_10, "_Label2_10");
			this._Label2_10.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_10.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_10.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_10.Name = "_Label2_10";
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
			this._Text2_9.Register = 65535;
			this._Text2_9.Tag = "Upper Limit";
			this._Text2_9.Unit = NsRegTextBox.Units.None;
			this._Text2_9.Value = 0D;
			this._Text2_9.ValueDirty = true;
			//
			// _Label2_11
			//
			resources.ApplyResources(this._Label2_11, "_Label2_11");
			this._Label2_11.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_11.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_11.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_11.Name = "_Label2_11";
			//
			// _Label1_12
			//
			resources.ApplyResources(this._Label1_12, "_Label1_12");
			this._Label1_12.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_12.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_12.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_12.Name = "_Label1_12";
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
			this._Text2_10.Register = 65535;
			this._Text2_10.Tag = "Lower Limit";
			this._Text2_10.Unit = NsRegTextBox.Units.None;
			this._Text2_10.Value = 0D;
			this._Text2_10.ValueDirty = true;
			//
			// _Label2_12
			//
			resources.ApplyResources(this._Label2_12, "_Label2_12");
			this._Label2_12.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_12.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_12.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_12.Name = "_Label2_12";
			//
			// _Label1_13
			//
			resources.ApplyResources(this._Label1_13, "_Label1_13");
			this._Label1_13.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_13.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_13.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_13.Name = "_Label1_13";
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
			this._Text2_11.Register = 65535;
			this._Text2_11.Tag = "Timeout";
			this._Text2_11.Unit = NsRegTextBox.Units.None;
			this._Text2_11.Value = 0D;
			this._Text2_11.ValueDirty = true;
			//
			// _Label1_14
			//
			resources.ApplyResources(this._Label1_14, "_Label1_14");
			this._Label1_14.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_14.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_14.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_14.Name = "_Label1_14";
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
			this._Text2_12.Register = 65535;
			this._Text2_12.Tag = "Overheated Timeout";
			this._Text2_12.Unit = NsRegTextBox.Units.None;
			this._Text2_12.Value = 0D;
			this._Text2_12.ValueDirty = true;
			//
			// _Label2_14
			//
			resources.ApplyResources(this._Label2_14, "_Label2_14");
			this._Label2_14.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_14.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_14.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_14.Name = "_Label2_14";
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
			this._Text2_13.Register = 65535;
			this._Text2_13.Tag = "Duty Cycle Reduction";
			this._Text2_13.Unit = NsRegTextBox.Units.None;
			this._Text2_13.Value = 0D;
			this._Text2_13.ValueDirty = true;
			//
			// _Label2_8
			//
			resources.ApplyResources(this._Label2_8, "_Label2_8");
			this._Label2_8.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_8.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_8.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_8.Name = "_Label2_8";
			//
			// _Label2_13
			//
			resources.ApplyResources(this._Label2_13, "_Label2_13");
			this._Label2_13.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_13.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_13.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_13.Name = "_Label2_13";
			//
			// _Label1_8
			//
			resources.ApplyResources(this._Label1_8, "_Label1_8");
			this._Label1_8.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_8.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_8.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_8.Name = "_Label1_8";
			//
			// _Label2_9
			//
			resources.ApplyResources(this._Label2_9, "_Label2_9");
			this._Label2_9.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_9.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_9.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_9.Name = "_Label2_9";
			//
			// _Label1_7
			//
			this._Label1_7.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_7.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Label1_7, "_Label1_7");
			this._Label1_7.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_7.Name = "_Label1_7";
			//
			// _Label2_7
			//
			this._Label2_7.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_7.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Label2_7, "_Label2_7");
			this._Label2_7.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_7.Name = "_Label2_7";
			//
			// cmdStopEng
			//
			this.cmdStopEng.BackColor = System.Drawing.SystemColors.Control;
			this.cmdStopEng.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.cmdStopEng, "cmdStopEng");
			this.cmdStopEng.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdStopEng.Name = "cmdStopEng";
			this.cmdStopEng.UseVisualStyleBackColor = false;
			this.cmdStopEng.Click += new System.EventHandler(this.cmdStopEng_Click);
			//
			// _Frame1_0
			//
			this._Frame1_0.BackColor = System.Drawing.SystemColors.Control;
			this._Frame1_0.Controls.Add(this.cbAdjustFalgs0);
			this._Frame1_0.Controls.Add(this.gbFeedbackEnable);
			resources.ApplyResources(this._Frame1_0, "_Frame1_0");
			this._Frame1_0.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this._Frame1_0.Name = "_Frame1_0";
			this._Frame1_0.TabStop = false;
			//
			// cbAdjustFalgs0
			//
			resources.ApplyResources(this.cbAdjustFalgs0, "cbAdjustFalgs0");
			this.cbAdjustFalgs0.Name = "cbAdjustFalgs0";
			this.cbAdjustFalgs0.UseVisualStyleBackColor = true;
			this.cbAdjustFalgs0.CheckedChanged += new System.EventHandler(this.cbAdjustFalgs0_CheckedChanged);
			//
			// gbFeedbackEnable
			//
			this.gbFeedbackEnable.Controls.Add(this._Label0_4);
			this.gbFeedbackEnable.Controls.Add(this._Text2_7);
			this.gbFeedbackEnable.Controls.Add(this.cbAdjustFalgs3);
			this.gbFeedbackEnable.Controls.Add(this.cbAdjustFalgs1);
			this.gbFeedbackEnable.Controls.Add(this._Label1_7);
			this.gbFeedbackEnable.Controls.Add(this._Label2_7);
			this.gbFeedbackEnable.Controls.Add(this._Text2_3);
			this.gbFeedbackEnable.Controls.Add(this.gBoxTrim);
			this.gbFeedbackEnable.Controls.Add(this._Label2_3);
			this.gbFeedbackEnable.Controls.Add(this._Label1_3);
			this.gbFeedbackEnable.Controls.Add(this.gboxSpeed);
			this.gbFeedbackEnable.Controls.Add(this._Label1_4);
			this.gbFeedbackEnable.Controls.Add(this._Text2_4);
			resources.ApplyResources(this.gbFeedbackEnable, "gbFeedbackEnable");
			this.gbFeedbackEnable.ForeColor = System.Drawing.Color.Maroon;
			this.gbFeedbackEnable.Name = "gbFeedbackEnable";
			this.gbFeedbackEnable.TabStop = false;
			//
			// _Label0_4
			//
			resources.ApplyResources(this._Label0_4, "_Label0_4");
			this._Label0_4.BackColor = System.Drawing.SystemColors.Control;
			this._Label0_4.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label0_4.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label0_4.Name = "_Label0_4";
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
			this._Text2_7.Register = 65535;
			this._Text2_7.Tag = "Post O2 Map Cut Off";
			this._Text2_7.Unit = NsRegTextBox.Units.None;
			this._Text2_7.Value = 0D;
			this._Text2_7.ValueDirty = true;
			//
			// cbAdjustFalgs3
			//
			resources.ApplyResources(this.cbAdjustFalgs3, "cbAdjustFalgs3");
			this.cbAdjustFalgs3.Name = "cbAdjustFalgs3";
			this.cbAdjustFalgs3.UseVisualStyleBackColor = true;
			this.cbAdjustFalgs3.CheckStateChanged += new System.EventHandler(this.cbAdjustFalgs3_CheckStateChanged);
			//
			// cbAdjustFalgs1
			//
			resources.ApplyResources(this.cbAdjustFalgs1, "cbAdjustFalgs1");
			this.cbAdjustFalgs1.Name = "cbAdjustFalgs1";
			this.cbAdjustFalgs1.UseVisualStyleBackColor = true;
			this.cbAdjustFalgs1.CheckStateChanged += new System.EventHandler(this.cbAdjustFalgs1_CheckStateChanged);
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
			this._Text2_3.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Text2_3.Masked = NsRegTextBox.Mask.None;
			this._Text2_3.MaxValue = double.MaxValue;
			this._Text2_3.MinValue = double.MinValue;
			this._Text2_3.Name = "_Text2_3";
			this._Text2_3.NameTag = "";
			this._Text2_3.Register = 65535;
			this._Text2_3.Tag = "Allowable PID";
			this._Text2_3.Unit = NsRegTextBox.Units.None;
			this._Text2_3.Value = 0D;
			this._Text2_3.ValueDirty = true;
			//
			// gBoxTrim
			//
			this.gBoxTrim.Controls.Add(this._Label1_2);
			this.gBoxTrim.Controls.Add(this._Text2_2);
			this.gBoxTrim.Controls.Add(this._Label0_2);
			this.gBoxTrim.Controls.Add(this._Label2_6);
			this.gBoxTrim.Controls.Add(this._Label1_6);
			this.gBoxTrim.Controls.Add(this._Text2_6);
			this.gBoxTrim.Controls.Add(this._Text2_5);
			this.gBoxTrim.Controls.Add(this._Label2_5);
			this.gBoxTrim.Controls.Add(this._Label1_5);
			this.gBoxTrim.ForeColor = System.Drawing.Color.Maroon;
			resources.ApplyResources(this.gBoxTrim, "gBoxTrim");
			this.gBoxTrim.Name = "gBoxTrim";
			this.gBoxTrim.TabStop = false;
			//
			// _Label1_2
			//
			resources.ApplyResources(this._Label1_2, "_Label1_2");
			this._Label1_2.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_2.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_2.Name = "_Label1_2";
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
			this._Text2_2.Register = 65535;
			this._Text2_2.Tag = "Auto Adjust Time";
			this._Text2_2.Unit = NsRegTextBox.Units.None;
			this._Text2_2.Value = 0D;
			this._Text2_2.ValueDirty = true;
			//
			// _Label0_2
			//
			resources.ApplyResources(this._Label0_2, "_Label0_2");
			this._Label0_2.BackColor = System.Drawing.SystemColors.Control;
			this._Label0_2.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label0_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label0_2.Name = "_Label0_2";
			//
			// _Label2_6
			//
			this._Label2_6.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_6.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Label2_6, "_Label2_6");
			this._Label2_6.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_6.Name = "_Label2_6";
			//
			// _Label1_6
			//
			resources.ApplyResources(this._Label1_6, "_Label1_6");
			this._Label1_6.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_6.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_6.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_6.Name = "_Label1_6";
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
			this._Text2_6.Register = 65535;
			this._Text2_6.Tag = "O2 Lower Limit";
			this._Text2_6.Unit = NsRegTextBox.Units.None;
			this._Text2_6.Value = 0D;
			this._Text2_6.ValueDirty = true;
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
			this._Text2_5.Register = 65535;
			this._Text2_5.Tag = "O2 Upper Limit";
			this._Text2_5.Unit = NsRegTextBox.Units.None;
			this._Text2_5.Value = 0D;
			this._Text2_5.ValueDirty = true;
			//
			// _Label2_5
			//
			this._Label2_5.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_5.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Label2_5, "_Label2_5");
			this._Label2_5.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_5.Name = "_Label2_5";
			//
			// _Label1_5
			//
			resources.ApplyResources(this._Label1_5, "_Label1_5");
			this._Label1_5.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_5.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_5.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_5.Name = "_Label1_5";
			//
			// _Label2_3
			//
			resources.ApplyResources(this._Label2_3, "_Label2_3");
			this._Label2_3.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_3.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_3.Name = "_Label2_3";
			//
			// _Label1_3
			//
			resources.ApplyResources(this._Label1_3, "_Label1_3");
			this._Label1_3.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_3.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_3.Name = "_Label1_3";
			//
			// gboxSpeed
			//
			this.gboxSpeed.Controls.Add(this._Label1_0);
			this.gboxSpeed.Controls.Add(this._Label2_0);
			this.gboxSpeed.Controls.Add(this._Text2_0);
			this.gboxSpeed.Controls.Add(this._Label1_1);
			this.gboxSpeed.Controls.Add(this._Label2_1);
			this.gboxSpeed.Controls.Add(this._Text2_1);
			this.gboxSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gboxSpeed.ForeColor = System.Drawing.Color.Maroon;
			resources.ApplyResources(this.gboxSpeed, "gboxSpeed");
			this.gboxSpeed.Name = "gboxSpeed";
			this.gboxSpeed.TabStop = false;
			//
			// _Label1_0
			//
			resources.ApplyResources(this._Label1_0, "_Label1_0");
			this._Label1_0.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_0.Name = "_Label1_0";
			//
			// _Label2_0
			//
			this._Label2_0.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_0.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Label2_0, "_Label2_0");
			this._Label2_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_0.Name = "_Label2_0";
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
			this._Text2_0.Register = 65535;
			this._Text2_0.Tag = "Speed Cut Off";
			this._Text2_0.Unit = NsRegTextBox.Units.None;
			this._Text2_0.Value = 0D;
			this._Text2_0.ValueDirty = true;
			//
			// _Label1_1
			//
			resources.ApplyResources(this._Label1_1, "_Label1_1");
			this._Label1_1.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_1.Name = "_Label1_1";
			//
			// _Label2_1
			//
			this._Label2_1.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._Label2_1, "_Label2_1");
			this._Label2_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_1.Name = "_Label2_1";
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
			this._Text2_1.Register = 65535;
			this._Text2_1.Tag = "Load Cut Off";
			this._Text2_1.Unit = NsRegTextBox.Units.None;
			this._Text2_1.Value = 0D;
			this._Text2_1.ValueDirty = true;
			//
			// _Label1_4
			//
			resources.ApplyResources(this._Label1_4, "_Label1_4");
			this._Label1_4.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_4.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_4.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_4.Name = "_Label1_4";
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
			this._Text2_4.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Text2_4.Masked = NsRegTextBox.Mask.None;
			this._Text2_4.MaxValue = double.MaxValue;
			this._Text2_4.MinValue = double.MinValue;
			this._Text2_4.Name = "_Text2_4";
			this._Text2_4.NameTag = "";
			this._Text2_4.Register = 65535;
			this._Text2_4.Tag = "Valve Update Rate";
			this._Text2_4.Unit = NsRegTextBox.Units.None;
			this._Text2_4.Value = 0D;
			this._Text2_4.ValueDirty = true;
			//
			// StatusBar1
			//
			resources.ApplyResources(this.StatusBar1, "StatusBar1");
			this.StatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._StatusBar1_Panel1,
				this._StatusBar1_Panel2,
				this._StatusBar1_Panel3
			});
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
			// groupBox2
			//
			this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox2.Controls.Add(this.cbAdjustFalgs10);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this._Text2_16);
			this.groupBox2.Controls.Add(this.cbOilEnable);
			this.groupBox2.Controls.Add(this._Text2_15);
			this.groupBox2.Controls.Add(this.cbCoolEnable);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this._Text2_14);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this._Frame1_1);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			//
			// cbAdjustFalgs10
			//
			resources.ApplyResources(this.cbAdjustFalgs10, "cbAdjustFalgs10");
			this.cbAdjustFalgs10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbAdjustFalgs10.Name = "cbAdjustFalgs10";
			this.cbAdjustFalgs10.UseVisualStyleBackColor = true;
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.SystemColors.Control;
			this.label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Name = "label6";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Name = "label3";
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
			this._Text2_16.Register = 65535;
			this._Text2_16.Tag = "O2 Lower Limit";
			this._Text2_16.Unit = NsRegTextBox.Units.None;
			this._Text2_16.Value = 0D;
			this._Text2_16.ValueDirty = true;
			//
			// cbOilEnable
			//
			resources.ApplyResources(this.cbOilEnable, "cbOilEnable");
			this.cbOilEnable.Name = "cbOilEnable";
			this.cbOilEnable.UseVisualStyleBackColor = true;
			//
			// _Text2_15
			//
			this._Text2_15.AcceptsReturn = true;
			this._Text2_15.ActiveColor = System.Drawing.Color.Red;
			this._Text2_15.AllowNegative = true;
			this._Text2_15.BackColor = System.Drawing.Color.White;
			this._Text2_15.CheckMinMax = true;
			this._Text2_15.Cursor = System.Windows.Forms.Cursors.IBeam;
			this._Text2_15.DisplayFormat = "F2";
			resources.ApplyResources(this._Text2_15, "_Text2_15");
			this._Text2_15.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Text2_15.Masked = NsRegTextBox.Mask.None;
			this._Text2_15.MaxValue = double.MaxValue;
			this._Text2_15.MinValue = double.MinValue;
			this._Text2_15.Name = "_Text2_15";
			this._Text2_15.NameTag = "";
			this._Text2_15.Register = 65535;
			this._Text2_15.Tag = "Min. Oil Pressure Shutdown";
			this._Text2_15.Unit = NsRegTextBox.Units.None;
			this._Text2_15.Value = 0D;
			this._Text2_15.ValueDirty = true;
			//
			// cbCoolEnable
			//
			resources.ApplyResources(this.cbCoolEnable, "cbCoolEnable");
			this.cbCoolEnable.Name = "cbCoolEnable";
			this.cbCoolEnable.UseVisualStyleBackColor = true;
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Name = "label4";
			//
			// _Text2_14
			//
			this._Text2_14.AcceptsReturn = true;
			this._Text2_14.ActiveColor = System.Drawing.Color.Red;
			this._Text2_14.AllowNegative = true;
			this._Text2_14.BackColor = System.Drawing.Color.White;
			this._Text2_14.CheckMinMax = true;
			this._Text2_14.Cursor = System.Windows.Forms.Cursors.IBeam;
			this._Text2_14.DisplayFormat = "F2";
			resources.ApplyResources(this._Text2_14, "_Text2_14");
			this._Text2_14.ForeColor = System.Drawing.SystemColors.WindowText;
			this._Text2_14.Masked = NsRegTextBox.Mask.None;
			this._Text2_14.MaxValue = double.MaxValue;
			this._Text2_14.MinValue = double.MinValue;
			this._Text2_14.Name = "_Text2_14";
			this._Text2_14.NameTag = "";
			this._Text2_14.Register = 65535;
			this._Text2_14.Tag = "Max. Coolant Temp. Shutdown";
			this._Text2_14.Unit = NsRegTextBox.Units.None;
			this._Text2_14.Value = 0D;
			this._Text2_14.ValueDirty = true;
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Name = "label5";
			//
			// label1
			//
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Name = "label1";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Name = "label2";
			//
			// Text1
			//
			this.Text1.AcceptsReturn = true;
			this.Text1.BackColor = System.Drawing.Color.White;
			this.Text1.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.Text1, "Text1");
			this.Text1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Text1.Name = "Text1";
			this.Text1.Tag = "Valve Update Rate";
			//
			// Timer1
			//
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 1000;
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			//
			// frmAdvancedSettings
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.Text1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this._Frame1_0);
			this.Controls.Add(this.cmdStopEng);
			this.Controls.Add(this.StatusBar1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAdvancedSettings";
			this.Load += new System.EventHandler(this.frmAdvancedSettings_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdvancedSettings_FormClosed);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmAdvancedSettings_KeyPress);
			this._Frame1_1.ResumeLayout(false);
			this._Frame1_1.PerformLayout();
			this.gbEGTEnable.ResumeLayout(false);
			this.gbEGTEnable.PerformLayout();
			this._Frame1_0.ResumeLayout(false);
			this._Frame1_0.PerformLayout();
			this.gbFeedbackEnable.ResumeLayout(false);
			this.gbFeedbackEnable.PerformLayout();
			this.gBoxTrim.ResumeLayout(false);
			this.gBoxTrim.PerformLayout();
			this.gboxSpeed.ResumeLayout(false);
			this.gboxSpeed.PerformLayout();
			this.StatusBar1.ResumeLayout(false);
			this.StatusBar1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

                #region form protection facility

                /// <summary>
                /// Disposes the designer's component container, which owns ToolTip1 and Timer1,
                /// before the base form releases its controls.
                /// </summary>
                [DebuggerNonUserCode()]
                protected override void Dispose(bool Disposing)
                {
                        if (Disposing) {
                                if (components != null) {
                                        components.Dispose();
                                }
                        }
                        base.Dispose(Disposing);
                }

                public frmAdvancedSettings()
                {

                        InitializeComponent();
                }

                /// <summary>
                /// Shared instance handed out by Default, created on first use.
                /// </summary>
                private static frmAdvancedSettings defaultInstance;

                /// <summary>
                /// Returns the shared form, building a new one when none exists or the last one was
                /// disposed. The hooked FormClosed clears the field, so the first access after a
                /// close also builds a fresh form with freshly filled dictionaries.
                /// </summary>
                public static frmAdvancedSettings Default {
                        get {
                                if ((defaultInstance == null) || defaultInstance.IsDisposed) {
                                        defaultInstance = new frmAdvancedSettings();
                                        defaultInstance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
                                }

                                return defaultInstance;
                        }
                }

                private static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
                {
                        defaultInstance = null;
                }
          
		
		#endregion
		#region Class Methods

		#region Form Events

		/// <summary>
		/// Pauses polling so the stop ping is not interleaved with a register read, then sends
		/// STOP_IT_ALL. The timer stays off until the modal warning box is dismissed.
		/// </summary>
		public void cmdStopEng_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Timer1.Enabled = false;
			NsCommon.Common.SaveToAPing(AFR201Regs.ePingVal.STOP_IT_ALL);
			MessageBoxEx.Show(this, "The Engine has been sent a STOP command!", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			Timer1.Enabled = true;
		}


		/// <summary>
		/// Escape (27) closes the form, and because KeyPreview is on, this also applies to keys
		/// typed into any child control. A key char of 0 is marked handled so it goes no further.
		/// </summary>
		public void frmAdvancedSettings_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			char KeyAscii = eventArgs.KeyChar;

			if (KeyAscii == 27) {
				this.Close();
			}
			eventArgs.KeyChar = KeyAscii;
			if (KeyAscii == 0) {
				eventArgs.Handled = true;
			}
		}

		/// <summary>
		/// Order matters here. MakeControlArrays fills TextBoxes and the checkbox maps,
		/// InitCheckBoxes needs those maps, and the post-O2 TextBoxes lookup below would throw
		/// without them. Setting NeedToUpdateAll makes the next tick do the full read and rescale.
		/// Any exception is reported through show_error and the form stays open.
		/// </summary>
		public void frmAdvancedSettings_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			try {
				MakeControlArrays();
				InitCheckBoxes();
				NsCommon.Common.NeedToUpdateAll = true;
				// The AFR2X0 device name hides the post-O2 map cut-off value and both of its
				// labels.
				if (NsCommon.Common.myName == "AFR2X0") {
					_Label2_7.Visible = false;
					_Label1_7.Visible = false;
					TextBoxes[AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF].RegisterVal.Visible = false;
				}
				// The O2 scaling box can only be changed while the engine is not reported as
				// running. That state is sampled once, at load.
				cbAdjustFalgs10.Enabled = !NsCommon.Common.isRunning;
				adjustCulture(NsCommon.Common.culture);
			}
			catch (Exception e) {
				NsCommon.Common.show_error("Form_load " + e.ToString(), this);
			}
		}

                /// <summary>
                /// Stops polling first so no tick runs against a closing form. For the three
                /// AFR/EDG device names it sends READ_WRITE_ENABLE, sets SECMemQTY and shows the
                /// main form. For ICM200 it shows the ICM form instead, and any other name shows no
                /// window.
                /// </summary>
                private void frmAdvancedSettings_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
                {
                        Timer1.Enabled = false;

                        switch (NsCommon.Common.myName) {
                        case "AFR2X0":
                        case "AFR2X1":
                        case "EDG6000":
                                NsCommon.Common.SaveToAPing(AFR201Regs.ePingVal.READ_WRITE_ENABLE);
                                NsCommon.Common.SECMemQTY = 59;
                                frmMain.Default.Show();
                                break;
                        case "ICM200":
                                frmICM.Default.Show();
                                break;
                        }
                }



		#endregion
		#region Class Functions

		/// <summary>
		/// Attaches or detaches SaveTextBoxValue on every editable register box. Removing before
		/// adding keeps exactly one subscription, even though this runs with true at the end of
		/// every successful tick. Activation also reloads each box's limits, display format and
		/// unit text from the register definition in MyRegs.
		/// </summary>
		public void MakeUIEventHandlersActive(bool active)
		{
			// Control IDs to be added for event handlers for Control and Combo boxes
			NsRegisterDisplay.RegisterDisplay RegItm;
			NsRegTextBox.RegTextBox RegText;
			NsRegLabel.RegLabel RegLabel;

			if (active) {
				foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes) {
					RegItm = item.Value;
					if (RegItm.RegisterVal is NsRegTextBox.RegTextBox) {
						RegText = (NsRegTextBox.RegTextBox)RegItm.RegisterVal;

						RegText.SaveHandler -= this.SaveTextBoxValue;
						RegText.SaveHandler += this.SaveTextBoxValue;

						//add units if any
						if (RegItm.Units != null) {
							RegItm.Units.Text = NsCommon.Common.GetStringValue(MyRegs.Register(RegText.Register).unitTypeDisplay);
						}

						//setup the numeric value
						RegText.MaxValue = MyRegs.Register(RegText.Register).maxValue;
						RegText.MinValue = MyRegs.Register(RegText.Register).minValue;
						RegText.DisplayFormat = MyRegs.Register(RegText.Register).displayformat;

						//temperatures are shown, limited and typed in the chosen unit
						if (NsCommon.Common.TempUnits == NsCommon.Common.eTempUnit.eF && MyRegs.Register(RegText.Register).unitTypeDisplay == Param.CParam.Units.tC) {
							RegItm.Units.Text = "F";
							// For a Celsius register shown in Fahrenheit, the limits are converted
							// so typed input is checked against Fahrenheit bounds. They are cast
							// to uint first, so fractional parts are dropped before conversion.
							// SaveTextBoxValue converts the value back to Celsius before writing.
							RegText.MaxValue = NsCommon.Common.ConvertCtoF((uint)RegText.MaxValue);
							RegText.MinValue = NsCommon.Common.ConvertCtoF((uint)RegText.MinValue);
						}
					}

					// Read-only labels get only their unit text and are never given a save
					// handler.
					if (RegItm.RegisterVal is NsRegLabel.RegLabel) {
						RegLabel = (NsRegLabel.RegLabel)RegItm.RegisterVal;
						//add units if any
						if (RegItm.Units != null) {
							RegItm.Units.Text = NsCommon.Common.GetStringValue(MyRegs.Register(RegLabel.Register).unitTypeDisplay);
							if (NsCommon.Common.TempUnits == NsCommon.Common.eTempUnit.eF && MyRegs.Register(RegLabel.Register).unitTypeDisplay == Param.CParam.Units.tC) {
								RegItm.Units.Text = "F";
							}
						}
					}
				}
			} else {
				// Deactivation only detaches the save handler; limits, formats and units are left
				// as they are.
				foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes) {
					RegItm = item.Value;
					if (RegItm.RegisterVal is NsRegTextBox.RegTextBox) {
						RegText = (NsRegTextBox.RegTextBox)RegItm.RegisterVal;
						RegText.SaveHandler -= this.SaveTextBoxValue;
					}
				}
			}
		}

		/// <summary>
		/// Binds each designer control to its register address and builds the lookup maps. Each
		/// box's Register is set before it is used as the key, which replaces the 65535 placeholder
		/// from InitializeComponent. Dictionary.Add throws on a duplicate key, so two boxes with
		/// one register, or a second call on the same instance, raises an exception that the Load
		/// handler reports.
		/// </summary>
		public void MakeControlArrays()
		{
			//  New Item:Speed_cut_off() (Text2)
			_Text2_0.Register = AFR201Regs.INTERFACE_SPEED_CUT_OFF;
		    TextBoxes.Add(_Text2_0.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_0, _Label1_0, _Label2_0));

			//  New Item:load_cut_off() (Text2)
			_Text2_1.Register = AFR201Regs.INTERFACE_LOAD_CUTT_OFF;
			TextBoxes.Add(_Text2_1.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_1, _Label1_1, _Label2_1));

			//  New Item:step_adjust_control() (Text2)
			_Text2_2.Register = AFR201Regs.INTERFACE_AUTO_ADJUST_TIME;
			TextBoxes.Add(_Text2_2.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_2, _Label0_2, _Label1_2));

			//  New Item:pid_control() (Text2)
			_Text2_3.Register = AFR201Regs.INTERFACE_ALLOWABLE_PID_STEPS;
			TextBoxes.Add(_Text2_3.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_3, _Label1_3, _Label2_3));

			//  New Item:valve_trim() (Text2)
			_Text2_4.Register = AFR201Regs.INTERFACE_STEPPER_UPDATE_RATE;
			TextBoxes.Add(_Text2_4.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_4, _Label1_4, _Label0_4));

			//  New Item:valve_trim() (Text2)
			_Text2_5.Register = AFR201Regs.INTERFACE_O2_UPPER_LIMIT;
			TextBoxes.Add(_Text2_5.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_5, _Label1_5, _Label2_5));

			//  New Item:valve_trim() (Text2)
			_Text2_6.Register = AFR201Regs.INTERFACE_O2_LOWER_LIMIT;
			TextBoxes.Add(_Text2_6.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_6, _Label1_6, _Label2_6));

			//  New Item:valve_trim() (Text2)
			_Text2_7.Register = AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF;
			TextBoxes.Add(_Text2_7.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_7, _Label1_7, _Label2_7));

			//  New Item:Thermo_Control() (Text2)
			_Text2_8.Register = AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE;
			TextBoxes.Add(_Text2_8.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_8, _Label1_8, _Label2_8));

			//  New Item:Thermo_Control() (Text2)
			_Text2_9.Register = AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT;
			TextBoxes.Add(_Text2_9.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_9, _Label1_14, _Label2_14));

			//  New Item:Thermo_Control() (Text2)
			_Text2_10.Register = AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT;
			TextBoxes.Add(_Text2_10.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_10, _Label1_13, _Label2_13));

			//  New Item:Thermo_Control() (Text2)
			_Text2_11.Register = AFR201Regs.INTERFACE_THERMO_TIME_OUT;
			TextBoxes.Add(_Text2_11.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_11, _Label1_12, _Label2_12));

			//  New Item:Thermo_Control() (Text2)
			_Text2_12.Register = AFR201Regs.INTERFACE_OVERHEATED_TIME_OUT;
			TextBoxes.Add(_Text2_12.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_12, _Label1_11, _Label2_11));

			//  New Item:Thermo_Control() (Text2)
			_Text2_13.Register = AFR201Regs.INTERFACE_THERMO_PERCENTAGE;
			TextBoxes.Add(_Text2_13.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_13, _Label1_10, _Label2_10));

			//  New Item:Thermo_Control() (Text2)
			_Text2_14.Register = AFR201Regs.INTERFACE_COOLANT_CUT_OFF;
			TextBoxes.Add(_Text2_14.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_14, label2, label3));

			//  New Item:Thermo_Control() (Text2)
			_Text2_15.Register = AFR201Regs.INTERFACE_OIL_PRESSURE_CUT_OFF;
			TextBoxes.Add(_Text2_15.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_15, label5, label6));

			//  New Item:Thermo_Control() (Text2)
			_Text2_16.Register = AFR201Regs.INTERFACE_MAX_STEPS;
			// MAX_STEPS has no unit label, so the third argument is null. The unit-text step in
			// MakeUIEventHandlersActive checks Units for null before using it.
			TextBoxes.Add(_Text2_16.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_16, label4, null));

			//  New Item:cbAdjustFalgs0
			CB_AdjustFlags.Add(STEPPER_TABLE_ADJUST, cbAdjustFalgs0);

			//  New Item:cbAdjustFalgs1
			CB_AdjustFlags.Add(ADVANCE_CONTROL, cbAdjustFalgs1);

			//  New Item:cbAdjustFalgs3
			CB_AdjustFlags.Add(AUTO_ADJUST, cbAdjustFalgs3);

			// INTERPOLATION, PID_RESET_ON_SPEED_LOAD_CHANGES and ENABLE_GLOBAL_TRIM are listed
			// with null, so their bits appear in the map without a checkbox.
			CB_AdjustFlags.Add(INTERPOLATION, null);

			CB_AdjustFlags.Add(PID_RESET_ON_SPEED_LOAD_CHANGES, null);

			CB_AdjustFlags.Add(ENABLE_GLOBAL_TRIM, null);

			//  New Item:cbAdjustFalgs10
			CB_AdjustFlags.Add(ENABLE_O2_SCALING, cbAdjustFalgs10);


			// Every mapped adjust-flag box also gets the generic saver, on top of any display
			// handler wired in InitializeComponent. As a result, cbAdjustFalgs0, 1 and 3 each run
			// two handlers per change.
			foreach (KeyValuePair<ushort, System.Windows.Forms.CheckBox> item in CB_AdjustFlags) {
				if ((item.Value != null)) {
					item.Value.CheckedChanged += cbAdjustFalgs_CheckedChanged;
				}
			}
			CB_Sensors.Add(COOLANT_SENSOR_ENABLE_BIT, cbCoolEnable);
			CB_Sensors.Add(OIL_PRESSURE_SENSOR_ENABLE_BIT, cbOilEnable);
			CB_Sensors.Add(EGT_SENSOR_ENABLE_BIT, cbEGTEnable);

			// Sensor boxes get the sensor saver; cbEGTEnable keeps its own group-enable handler as
			// well.
			foreach (KeyValuePair<ushort, System.Windows.Forms.CheckBox> item in CB_Sensors) {
				if ((item.Value != null)) {
					item.Value.CheckedChanged += CB_Sensors_CheckedChanged;
				}
			}


			// Keys 2, 4 and 13 are not used; the keys that matter are the four Timer1_Tick indexes
			// for temperature units.
			Labels2.Add(0, _Label2_0);

			Labels2.Add(1, _Label2_1);

			//  New Item:_Label2_3
			Labels2.Add(3, _Label2_3);

			//  New Item:_Label2_5
			Labels2.Add(5, _Label2_5);

			//  New Item:_Label2_6
			Labels2.Add(6, _Label2_6);

			//  New Item:_Label2_7
			Labels2.Add(7, _Label2_7);

			//  New Item:_Label2_8
			Labels2.Add(8, _Label2_8);

			//  New Item:_Label2_9
			Labels2.Add(9, _Label2_9);

			Labels2.Add(10, _Label2_10);

			Labels2.Add(11, _Label2_11);

			Labels2.Add(12, _Label2_12);

			//  New Item:_Label2_14
			Labels2.Add(14, _Label2_14);

			Labels2.Add(15, _Label2_13);

			//  New Item:label6
			Labels2.Add(16, label6);

			//  New Item:label3
			Labels2.Add(17, label3);


			//Make Events active
			MakeUIEventHandlersActive(true);
		}

		/// <summary>
		/// turnMeOFF and turnMeON disable or enable the stop button. Timer1_Tick turns it on after
		/// a good comms check and off after an exception.
		/// </summary>
		private void turnMeOFF()
		{
			cmdStopEng.Enabled = false;
		}

		private void turnMeON()
		{
			cmdStopEng.Enabled = true;
		}

		/// <summary>
		/// Recomputes display gains that depend on stored settings. The speed cut-off gain is 1 /
		/// AFRSpeedScaling. With AFRStepperSteps at 400, both step registers get gain 100 / 400 =
		/// 0.25. Because the division is in double, a zero divisor gives an infinite gain rather
		/// than an exception.
		/// </summary>
		public void AdjustScaling()
		{
			MyRegs.Register(AFR201Regs.INTERFACE_SPEED_CUT_OFF).scaling.gain = 1d / NsCommon.Common.AFRSpeedScaling;
			MyRegs.Register(AFR201Regs.Cranking_Steps).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;
			MyRegs.Register(AFR201Regs.INTERFACE_ALLOWABLE_PID_STEPS).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;
		}

		/// <summary>
		/// Update cycle
		/// </summary>
		public void Timer1_Tick(System.Object eventSender, System.EventArgs eventArgs)
		{
			// One poll cycle. The save handlers are detached for the whole refresh so that
			// rewriting box text cannot trigger a write. They are re-attached on the comm-failure
			// return and at the normal end.
			CYNOREN_RS232.BaseComm.eCommStats BackError = CYNOREN_RS232.BaseComm.eCommStats.OK;

			MakeUIEventHandlersActive(false);

			// The first tick after load does the full read: 21 registers from the speed cut-off,
			// then the adjust flags, then AdjustScaling. NeedToUpdateAll is cleared only if both
			// reads succeed, so a failed tick retries the full read next time.
			if (NsCommon.Common.NeedToUpdateAll) {
				BackError = NsCommon.Common.UpdateRegisters(AFR201Regs.INTERFACE_SPEED_CUT_OFF, 21, false);

				if (BackError == CYNOREN_RS232.BaseComm.eCommStats.OK) {
					BackError = NsCommon.Common.UpdateRegisters(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 1, false);
				}

				if (BackError == CYNOREN_RS232.BaseComm.eCommStats.OK) {
					AdjustScaling();
					NsCommon.Common.NeedToUpdateAll = false;
				}
			} else {
				// Later ticks read the same 21-register block with the third argument set to true.
				BackError = NsCommon.Common.UpdateRegisters(AFR201Regs.INTERFACE_SPEED_CUT_OFF, 21, true);
			}

			try {
				// UpdateStatusBarCommStatus writes the comms state into the status bar. Only a
				// zero result lets the boxes refresh; any other result leaves the previous values
				// on screen.
				if (NsCommon.Common.UpdateStatusBarCommStatus(this.StatusBar1) == 0) {
					turnMeON();
				} else {
					MakeUIEventHandlersActive(true);
					return;
				}

				// Each box shows the register's scaled string from the MyRegs cache that the read
				// above just filled.
				TextBoxes[AFR201Regs.INTERFACE_SPEED_CUT_OFF].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_SPEED_CUT_OFF).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_LOAD_CUTT_OFF].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_LOAD_CUTT_OFF).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_AUTO_ADJUST_TIME].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_AUTO_ADJUST_TIME).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_ALLOWABLE_PID_STEPS].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_ALLOWABLE_PID_STEPS).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_STEPPER_UPDATE_RATE].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_STEPPER_UPDATE_RATE).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_O2_UPPER_LIMIT].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_O2_UPPER_LIMIT).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_O2_LOWER_LIMIT].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_O2_LOWER_LIMIT).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF).sValueScaled;


				// temperature is a bit weird
				double fahrenheit;
				// In Fahrenheit mode, the four temperature registers are converted from their raw
				// value and printed with the default ToString format. They therefore bypass the
				// register's scaling and display format. The matching unit labels switch at the
				// same time.
				if (NsCommon.Common.TempUnits == NsCommon.Common.eTempUnit.eF) {
					fahrenheit = NsCommon.Common.ConvertCtoF(MyRegs.Register(AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE).uValueRaw);
					TextBoxes[AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE].RegisterVal.Text = fahrenheit.ToString();

					fahrenheit = NsCommon.Common.ConvertCtoF(MyRegs.Register(AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT).uValueRaw);
					TextBoxes[AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT].RegisterVal.Text = fahrenheit.ToString();

					fahrenheit = NsCommon.Common.ConvertCtoF(MyRegs.Register(AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT).uValueRaw);
					TextBoxes[AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT].RegisterVal.Text = fahrenheit.ToString();

					fahrenheit = NsCommon.Common.ConvertCtoF(MyRegs.Register(AFR201Regs.INTERFACE_COOLANT_CUT_OFF).uValueRaw);
					TextBoxes[AFR201Regs.INTERFACE_COOLANT_CUT_OFF].RegisterVal.Text = fahrenheit.ToString();

					Labels2[8].Text = "F";
					Labels2[14].Text = "F";
					Labels2[15].Text = "F";
					Labels2[17].Text = "F";


				} else {
					TextBoxes[AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_THERMO_SENSOR_VALUE).sValueScaled;
					TextBoxes[AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_THERMO_UPPER_LIMIT).sValueScaled;
					TextBoxes[AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_THERMO_LOWER_LIMIT).sValueScaled;
					TextBoxes[AFR201Regs.INTERFACE_COOLANT_CUT_OFF].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_COOLANT_CUT_OFF).sValueScaled;

					Labels2[8].Text = "C";
					Labels2[14].Text = "C";
					Labels2[15].Text = "C";
					Labels2[17].Text = "C";
				}

				TextBoxes[AFR201Regs.INTERFACE_THERMO_TIME_OUT].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_THERMO_TIME_OUT).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_OVERHEATED_TIME_OUT].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_OVERHEATED_TIME_OUT).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_THERMO_PERCENTAGE].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_THERMO_PERCENTAGE).sValueScaled;
				TextBoxes[AFR201Regs.INTERFACE_OIL_PRESSURE_CUT_OFF].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_OIL_PRESSURE_CUT_OFF).sValueScaled;
				// The raw MAX_STEPS value becomes AFRStepperSteps, which AdjustScaling uses on the
				// next full read. On the first tick, AdjustScaling ran above with the value held
				// before this assignment.
				TextBoxes[AFR201Regs.INTERFACE_MAX_STEPS].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_MAX_STEPS).sValueScaled;

				//new stepper settings page variable
				NsCommon.Common.AFRStepperSteps = MyRegs.Register(AFR201Regs.INTERFACE_MAX_STEPS).uValueRaw;

				MakeUIEventHandlersActive(true);

			} catch (Exception e) {
				// An exception inside the refresh stops polling and disables the stop button, and
				// the status bar asks for a restart. The save handlers stay detached from the
				// start of the tick.
				Timer1.Enabled = false;
				turnMeOFF();
				StatusBar1.Items[0].Text = "0000";
				StatusBar1.Items[1].Text = "Unknown problem - please restart";
				NsCommon.Common.show_error("Timer1_Timer, a modbus error occured " + e.ToString(), this);
			}
		}


		/// <summary>
		/// Called by a RegTextBox when an edited value is to be stored. Polling is paused so ticks
		/// do not interleave with the write and readback. A Celsius register shown in Fahrenheit is
		/// converted back to Celsius, made raw by the register definition and cast to ushort.
		/// Returns true only when SaveValueToUnit reports OK.
		/// </summary>
		private bool SaveTextBoxValue(NsRegTextBox.RegTextBox sender)
		{
			//the keywindow has been closed and we need to save the value to the unit

			Timer1.Enabled = false;

			double value = sender.Value;
			if (NsCommon.Common.TempUnits == NsCommon.Common.eTempUnit.eF && MyRegs.Register(sender.Register).unitTypeDisplay == Param.CParam.Units.tC) {
				value = NsCommon.Common.ConvertFtoC(value);
			}
			CYNOREN_RS232.BaseComm.eCommStats BackError = SaveValueToUnit(sender.Register, (ushort)MyRegs.Register(sender.Register).ConvertToRaw(value));
			// Moves focus off the edited box once the save is done.
			Text1.Focus();

			Timer1.Enabled = true;

			return BackError == CYNOREN_RS232.BaseComm.eCommStats.OK;
		}

		/// <summary>
		/// Writes one register and confirms it by reading it back. The outer loop allows three
		/// writes (counter 2, 1, 0 with post-decrement), and each write is followed by up to eight
		/// reads (7 down to 0). The worst case is therefore 3 writes and 24 reads. On a final
		/// mismatch a message box is shown and WriteError is returned. On a match, the cache takes
		/// the read-back value and the last WriteRegister result is returned.
		/// </summary>
		private CYNOREN_RS232.BaseComm.eCommStats SaveValueToUnit(ushort Register, ushort Value)
		{
			CYNOREN_RS232.BaseComm.eCommStats backError = CYNOREN_RS232.BaseComm.eCommStats.OK;
			ushort mb_errcounter = 2;
			ushort val_errcounter = 7;
			ushort Readvalue = 0xFFFF;

			// The wait cursor covers the whole retry loop, which runs on the UI thread.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 
			//repeat while the value read back from the unit differs from the written one

			do {
				//write it to the unit and save the result
				backError = NsCommon.Common.DeviceComm.WriteRegister(Register, Value);
				MyRegs.Register(Register).ConvertToRaw(Value);

				//read back the saved value from the unit
				val_errcounter = 7;
				do {
					Readvalue = NsCommon.Common.DeviceComm.ReadRegister(Register);
				} while (Readvalue != Value && val_errcounter-- > 0);
			} while (Readvalue != Value && mb_errcounter-- > 0);

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			//there are errors occured?
			if (Readvalue != Value) {
				//yes
				System.Windows.Forms.MessageBox.Show("Value did not save.");
				backError = CYNOREN_RS232.BaseComm.eCommStats.WriteError;
			} else {
				//no - the new value is saved on the unit so update our array to keep in sync
				MyRegs.Register(Register).uValueRaw = Readvalue;
			}
			return backError;
		}

		/// <summary>
		/// Fills both bit-field checkbox groups from the unit. Each register is read up to five
		/// times, with a 500 ms sleep after every read including a successful one, so the UI thread
		/// is blocked for at least one second. startUp is held true while Checked is set and
		/// cleared at the end. Afterwards, the dependent group boxes and fields are enabled to
		/// match the boxes, even if a read failed and the boxes kept their old state.
		/// </summary>
		private void InitCheckBoxes()
		{
			ushort val = 0x0;
			//read only one checkbox ready for save cpu time foutput the results
			int errcounter = 5;
			do {
				val = NsCommon.Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS);
				errcounter -= 1;
				System.Threading.Thread.Sleep(500);
			} while ((NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK & errcounter > 0));

			if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK) {
				System.Windows.Forms.MessageBox.Show("Modbuss Time Out");
			} else {
				startUp = true;
				//Filling checkboxes with current values.
				foreach (KeyValuePair<ushort, System.Windows.Forms.CheckBox> bit in CB_AdjustFlags) {

					// A box is ticked when its bit is set; for example, key 3 tests mask 0x8.
					// cbAdjustFalgs0_CheckedChanged is called every time to sync the feedback
					// group, because setting Checked to its current value raises no event.
					if ((bit.Value != null)) {
						//set the value for the checkbox and 
						bit.Value.Checked = (val & (1 << bit.Key)) > 0;
						//display the extra controls if any
						cbAdjustFalgs0_CheckedChanged(bit, new EventArgs());
					} //if
				} // loop thorough controls

			} // if coomspunication fine

			//  CB_Sensors
			//read only one checkbox and save cpu time for the displaying of results
			val = 0x0;
			// The sensor register is read the same way. Setting Checked fires
			// CB_Sensors_CheckedChanged, which refreshes the field enables but skips the write
			// while startUp is true.
			errcounter = 5;
			do {
				val = NsCommon.Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_SENSORS);
				errcounter -= 1;
				System.Threading.Thread.Sleep(500);
			} while ((NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK & errcounter > 0));

			if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK) {
				//a problem
				System.Windows.Forms.MessageBox.Show("Modbuss Time Out");
			} else {
				//fill the checkboxes with real values
				startUp = true;
				foreach (KeyValuePair<ushort, System.Windows.Forms.CheckBox> bit in CB_Sensors) {
					if ((bit.Value != null)) {
						//set the value for the checkbox and display the extra controls if any
						bit.Value.Checked = (val & (1 << bit.Key)) > 0;
					} //if
				} //for

			} // if communication ok
			label2.Enabled = cbCoolEnable.Checked;
			_Text2_14.Enabled = cbCoolEnable.Checked;
			label5.Enabled = cbOilEnable.Checked;
			_Text2_15.Enabled = cbOilEnable.Checked;
			gbEGTEnable.Enabled = cbEGTEnable.Checked;


			gboxSpeed.Enabled = cbAdjustFalgs1.Checked;
			gBoxTrim.Enabled = cbAdjustFalgs3.Checked;

			startUp = false;
		}

		/// <summary>
		/// Generic saver for adjust-flag boxes. The bit number is found by reverse lookup of the
		/// sender in CB_AdjustFlags, then set or cleared on the unit with Write_Bit. Nothing is
		/// written while startUp is set.
		/// </summary>
		private void cbAdjustFalgs_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			//checked change is very useful for a nice saving procedure
			ushort key = 0x0;
			System.Windows.Forms.CheckBox chb = (System.Windows.Forms.CheckBox)sender;
			key = NsCommon.Common.GetMapKey<ushort, System.Windows.Forms.CheckBox>(CB_AdjustFlags, chb);

			CYNOREN_RS232.BaseComm.eCommStats backError = CYNOREN_RS232.BaseComm.eCommStats.OK;

			if (startUp) {
				return;
			}

			//save the new state to the unit and display the additional controls if any
			if (chb.Checked) {
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, key, true);
			} else {
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, key, false);
			}

			// Toggling the O2 scaling bit re-reads the flags register and picks the gain from what
			// the unit holds, not from the box: the fixed gain when bit 10 is set,
			// OxygenSensorNoScaling otherwise. That gain goes to the five O2-related register
			// definitions, so their scaled values change on the next refresh. If the read-back
			// fails, the gains stay as they were.
			if (key == ENABLE_O2_SCALING) {
				//read back all flags to compare the result for the new upper and lower limit for O2 sensor
				backError = NsCommon.Common.UpdateRegisters(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 1, false);
				if (backError == CYNOREN_RS232.BaseComm.eCommStats.OK) {
					//and select the format accorcing to the bit 10 "Enabled O2 sensor updating"
					if ((MyRegs.Register(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS).uValueRaw & 1 << ENABLE_O2_SCALING) == 1 << ENABLE_O2_SCALING) {
						//adjusting scaling for O2 +0.891 +1.349
						NsCommon.Common.OxygenSensorScaling = 1.6276041666666666666;
					} else {
						//adjusting scaling for O2 +0.500 +0.999
						NsCommon.Common.OxygenSensorScaling = NsCommon.Common.OxygenSensorNoScaling;
					}
					//set the new scaling
					MyRegs.Register(AFR201Regs.INTERFACE_O2_UPPER_LIMIT).scaling.gain = NsCommon.Common.OxygenSensorScaling;
					MyRegs.Register(AFR201Regs.INTERFACE_O2_LOWER_LIMIT).scaling.gain = NsCommon.Common.OxygenSensorScaling;
					MyRegs.Register(AFR201Regs.O2_SENSOR_LOCATION).scaling.gain = NsCommon.Common.OxygenSensorScaling;
					MyRegs.Register(AFR201Regs.POST_O2_SENSOR).scaling.gain = NsCommon.Common.OxygenSensorScaling;
					MyRegs.Register(AFR201Regs.Target_O2_Voltage).scaling.gain = NsCommon.Common.OxygenSensorScaling;
				}
			}
		}

		/// <summary>
		/// Sensor-box saver. On every change, even during startUp, it enables the coolant and oil
		/// fields to match their boxes. It then writes the bit and calls InitCheckBoxes to re-read
		/// both registers. That call sets startUp, so the boxes it changes do not write again.
		/// </summary>
		private void CB_Sensors_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			//checked change is very useful for a nice saving procedure
			ushort key = 0x0;
			System.Windows.Forms.CheckBox chb = (System.Windows.Forms.CheckBox)sender;
			key = NsCommon.Common.GetMapKey<ushort, System.Windows.Forms.CheckBox>(CB_Sensors, chb);
			//this statemjent is setting correct availibility
			label2.Enabled = cbCoolEnable.Checked;
			_Text2_14.Enabled = cbCoolEnable.Checked;
			label5.Enabled = cbOilEnable.Checked;
			_Text2_15.Enabled = cbOilEnable.Checked;

			if (startUp) {
				return;
			}

			//save the new state to the unit
			if (chb.Checked) {
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_SENSORS, key, true);
			} else {
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_SENSORS, key, false);
			}


			//display the sensors
			InitCheckBoxes();

		}

		/// <summary>
		/// Enables the feedback group only while the stepper-table-adjust box is ticked. The sender
		/// is ignored, which lets InitCheckBoxes call this with a map entry as the sender.
		/// </summary>
		private void cbAdjustFalgs0_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			//if stepper control unchecked then a lot of controlls should be inactive
			//Oxygen sensor enabled
			//RPM sensor enabled

			if (cbAdjustFalgs0.Checked) {
				//set start enabled
				gbFeedbackEnable.Enabled = true;
			} else {
				//disalble
				gbFeedbackEnable.Enabled = false;
			}


		}


		/// <summary>
		/// The speed and load cut-off group follows box 1. It hangs on CheckStateChanged, while the
		/// saver hangs on CheckedChanged.
		/// </summary>
		private void cbAdjustFalgs1_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			//speed cut off and load cut off enabled?
			gboxSpeed.Enabled = cbAdjustFalgs1.Checked;
		}

		private void cbAdjustFalgs3_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			//valve trim_control mask
			gBoxTrim.Enabled = cbAdjustFalgs3.Checked;

		}



		/// <summary>
		/// The EGT group follows its enable box; the sensor saver handles writing the bit.
		/// </summary>
		private void cbEGTEnable_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			//thermo control enable
			if (cbEGTEnable.Checked) {

				//thermo control
				gbEGTEnable.Enabled = true;
			} else {
				gbEGTEnable.Enabled = false;
			}
		}


		/// <summary>
		/// Translates the form, then each register's description label. The register's Description
		/// text is used as the resource key in SmartVuEC.AFR_Registers for the given culture; when
		/// no resource exists, the key itself is shown. Any exception, such as a missing resource
		/// set, is shown in an error box instead of propagating.
		/// </summary>
		public void adjustCulture(System.Globalization.CultureInfo culture)
		{
			try {
				var resManager = new System.Resources.ResourceManager("SmartVuEC.AFR_Registers", typeof(frmAdvancedSettings).Assembly);
				string trStr = null;

				//Form handling
				TranslateForm.TranslationHelper.TranslateForm(culture.Name, this, typeof(frmMain));
				////register handling


				foreach (KeyValuePair<ushort, NsRegisterDisplay.RegisterDisplay> item in TextBoxes) {
					if ((item.Value.RegisterVal is NsRegTextBox.RegTextBox)) {
						NsRegTextBox.RegTextBox RegText = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
						//if this control has a description then fill it
						if ((item.Value.Description != null)) {
							trStr = resManager.GetString(MyRegs.Register(RegText.Register).Description, culture);
							//check the result for the nul values
							if ((trStr != null)) {
								//translated description
								item.Value.Description.Text = trStr;
							} else {
								//original untranslated description
								item.Value.Description.Text = MyRegs.Register(RegText.Register).Description;
							}
						}
					}
					if ((item.Value.RegisterVal is NsRegLabel.RegLabel)) {
						NsRegLabel.RegLabel RegLabel = (NsRegLabel.RegLabel)item.Value.RegisterVal;
						//if this control has a description then fill it
						if ((item.Value.Description != null)) {
							trStr = resManager.GetString(MyRegs.Register(RegLabel.Register).Description, culture);
							//check the result for the nul values
							if ((trStr != null)) {
								//translated description
								item.Value.Description.Text = trStr;
							} else {
								//original untranslated description
								item.Value.Description.Text = MyRegs.Register(RegLabel.Register).Description;
							}
						}
					}
				}
			} catch (Exception e) {
				MessageBoxEx.Show(this, "Translation Failed " + e.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#endregion

	}

}
