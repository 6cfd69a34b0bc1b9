/*
 * Shows a dialog for editing a device's governor settings and exchanging them with the device over
 * a serial register link. On load, MakeControlArrays ties each edit box to a register address and
 * each checkbox to a bit position, then the device name in NsCommon.Common.myName decides which
 * controls stay enabled, and InitCheckBoxes reads three flag registers into the checkboxes. A
 * one-second timer polls a block of registers and copies their scaled values into the boxes, with
 * the save handlers detached during that copy. Edited boxes are saved through SaveValueToUnit,
 * which writes and then reads back to verify, while checkbox clicks write single bits unless the
 * shared startUp flag is set. On close, control returns to another form chosen by device name.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SmartVuEC
{
	/// <summary>
	/// Windows Forms dialog whose layout comes from localized resources; all behaviour is wired in
	/// the constructor and the load and timer handlers below.
	/// </summary>
	[DesignerGenerated()]
	public class frmGovSpecialFunctions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared instance handed out by Default; it is rebuilt when missing or disposed and
		/// cleared when the form closes.
		/// </summary>
		private static frmGovSpecialFunctions defaultInstance;

		public System.Windows.Forms.ToolTip ToolTip1;
		public NsRegTextBox.RegTextBox _Text2_100;
		public NsRegTextBox.RegTextBox _Text2_104;
		public NsRegTextBox.RegTextBox _Text2_105;
		public NsRegTextBox.RegTextBox _Text2_111;
		public NsRegTextBox.RegTextBox _Text2_106;
		public System.Windows.Forms.Label _Label1_8;
		public System.Windows.Forms.Label _Label2_8;
		public System.Windows.Forms.Label _Label1_14;
		public System.Windows.Forms.Label _Label1_13;
		public System.Windows.Forms.Label _Label1_12;
		public System.Windows.Forms.Label _Label1_11;
		public System.Windows.Forms.TextBox Text1;
		public System.Windows.Forms.Timer Timer1;
		public System.Windows.Forms.Button cmdStopEng;
		public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel1;
		public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel2;
		public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel3;
		public System.Windows.Forms.StatusStrip StatusBar1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox cbLSSFunc0;
		private System.Windows.Forms.CheckBox cbLSSFunc1;
		private System.Windows.Forms.CheckBox cbLSSFunc2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.GroupBox gbAuxLimits;
		public NsRegTextBox.RegTextBox _Text2_108;
		public System.Windows.Forms.Label label7;
		public NsRegTextBox.RegTextBox _Text2_109;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox cbSpecialFunct0;
		private System.Windows.Forms.CheckBox cbSpecialFunct1;
		public System.Windows.Forms.GroupBox gbLSM_SYC;
		private System.Windows.Forms.CheckBox cbGovFlags0;
		public System.Windows.Forms.GroupBox groupBox1;
		public NsRegTextBox.RegTextBox _Text2_113;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label5;
		private NsRegTextBox.RegTextBox _Text2_114;
		private System.Windows.Forms.CheckBox cbGovFlags2;
		private System.Windows.Forms.CheckBox cbSpecialFunct6;
		public System.Windows.Forms.Label label11;
		public NsRegTextBox.RegTextBox _Text2_115;
		public System.Windows.Forms.Label label12;
		public NsRegTextBox.RegTextBox _Text2_116;
		public System.Windows.Forms.GroupBox gbSpeedIncDec;
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox cbSpecialFunct7;
		/// <summary>
		/// True only while InitCheckBoxes copies device flags into the checkboxes, so the
		/// CheckedChanged handlers update the UI but skip writing bits back to the device.
		/// </summary>
		private bool startUp;
		public static frmGovSpecialFunctions Default
		{
			get
			{
				// A closed form is disposed, so the disposed check makes sure a new window is
				// built rather than a dead one being returned.
				if (defaultInstance is null || defaultInstance.IsDisposed)
				{
					defaultInstance = new frmGovSpecialFunctions();
					// The handler clears the shared field so the next Default call constructs a
					// fresh form.
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}

		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(Disposing);
		}

		/// <summary>
		/// Builds the controls from resources. Every edit box starts with Register 65535 and a
		/// min/max of the full double range; MakeControlArrays and MakeUIEventHandlersActive
		/// replace these on load. Timer1 is enabled here with a 1000 ms interval, so polling begins
		/// as soon as the form runs its message loop.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGovSpecialFunctions));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._Label1_8 = new System.Windows.Forms.Label();
			this._Label2_8 = new System.Windows.Forms.Label();
			this._Label1_14 = new System.Windows.Forms.Label();
			this._Label1_13 = new System.Windows.Forms.Label();
			this._Label1_12 = new System.Windows.Forms.Label();
			this._Label1_11 = new System.Windows.Forms.Label();
			this.Text1 = new System.Windows.Forms.TextBox();
			this.cmdStopEng = new System.Windows.Forms.Button();
			this.cbLSSFunc2 = new System.Windows.Forms.CheckBox();
			this.cbLSSFunc0 = new System.Windows.Forms.CheckBox();
			this.cbLSSFunc1 = new System.Windows.Forms.CheckBox();
			this.StatusBar1 = new System.Windows.Forms.StatusStrip();
			this._StatusBar1_Panel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this._StatusBar1_Panel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this._StatusBar1_Panel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this._Text2_104 = new NsRegTextBox.RegTextBox();
			this._Text2_105 = new NsRegTextBox.RegTextBox();
			this._Text2_106 = new NsRegTextBox.RegTextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.gbAuxLimits = new System.Windows.Forms.GroupBox();
			this._Text2_108 = new NsRegTextBox.RegTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this._Text2_109 = new NsRegTextBox.RegTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cbSpecialFunct7 = new System.Windows.Forms.CheckBox();
			this.cbGovFlags2 = new System.Windows.Forms.CheckBox();
			this.cbGovFlags0 = new System.Windows.Forms.CheckBox();
			this.cbSpecialFunct6 = new System.Windows.Forms.CheckBox();
			this.cbSpecialFunct0 = new System.Windows.Forms.CheckBox();
			this.cbSpecialFunct1 = new System.Windows.Forms.CheckBox();
			this._Text2_111 = new NsRegTextBox.RegTextBox();
			this.gbLSM_SYC = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._Text2_114 = new NsRegTextBox.RegTextBox();
			this._Text2_113 = new NsRegTextBox.RegTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.gbSpeedIncDec = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this._Text2_115 = new NsRegTextBox.RegTextBox();
			this._Text2_116 = new NsRegTextBox.RegTextBox();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this._Text2_100 = new NsRegTextBox.RegTextBox();
			this.StatusBar1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.gbAuxLimits.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.gbLSM_SYC.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbSpeedIncDec.SuspendLayout();
			this.SuspendLayout();
			// 
			// _Label1_8
			// 
			resources.ApplyResources(this._Label1_8, "_Label1_8");
			this._Label1_8.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_8.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_8.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_8.Name = "_Label1_8";
			this.ToolTip1.SetToolTip(this._Label1_8, resources.GetString("_Label1_8.ToolTip"));
			// 
			// _Label2_8
			// 
			resources.ApplyResources(this._Label2_8, "_Label2_8");
			this._Label2_8.BackColor = System.Drawing.SystemColors.Control;
			this._Label2_8.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_8.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_8.Name = "_Label2_8";
			this.ToolTip1.SetToolTip(this._Label2_8, resources.GetString("_Label2_8.ToolTip"));
			// 
			// _Label1_14
			// 
			resources.ApplyResources(this._Label1_14, "_Label1_14");
			this._Label1_14.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_14.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_14.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_14.Name = "_Label1_14";
			this.ToolTip1.SetToolTip(this._Label1_14, resources.GetString("_Label1_14.ToolTip"));
			// 
			// _Label1_13
			// 
			resources.ApplyResources(this._Label1_13, "_Label1_13");
			this._Label1_13.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_13.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_13.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_13.Name = "_Label1_13";
			this.ToolTip1.SetToolTip(this._Label1_13, resources.GetString("_Label1_13.ToolTip"));
			// 
			// _Label1_12
			// 
			resources.ApplyResources(this._Label1_12, "_Label1_12");
			this._Label1_12.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_12.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_12.ForeColor = System.Drawing.Color.Maroon;
			this._Label1_12.Name = "_Label1_12";
			this.ToolTip1.SetToolTip(this._Label1_12, resources.GetString("_Label1_12.ToolTip"));
			// 
			// _Label1_11
			// 
			resources.ApplyResources(this._Label1_11, "_Label1_11");
			this._Label1_11.BackColor = System.Drawing.SystemColors.Control;
			this._Label1_11.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_11.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_11.Name = "_Label1_11";
			this.ToolTip1.SetToolTip(this._Label1_11, resources.GetString("_Label1_11.ToolTip"));
			// 
			// Text1
			// 
			resources.ApplyResources(this.Text1, "Text1");
			this.Text1.AcceptsReturn = true;
			this.Text1.BackColor = System.Drawing.SystemColors.Window;
			this.Text1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.Text1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Text1.Name = "Text1";
			this.ToolTip1.SetToolTip(this.Text1, resources.GetString("Text1.ToolTip"));
			// 
			// cmdStopEng
			// 
			resources.ApplyResources(this.cmdStopEng, "cmdStopEng");
			this.cmdStopEng.BackColor = System.Drawing.SystemColors.Control;
			this.cmdStopEng.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdStopEng.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdStopEng.Name = "cmdStopEng";
			this.ToolTip1.SetToolTip(this.cmdStopEng, resources.GetString("cmdStopEng.ToolTip"));
			this.cmdStopEng.UseVisualStyleBackColor = false;
			this.cmdStopEng.Click += new System.EventHandler(this.cmdStopEng_Click);
			// 
			// cbLSSFunc2
			// 
			resources.ApplyResources(this.cbLSSFunc2, "cbLSSFunc2");
			this.cbLSSFunc2.Font = null;
			this.cbLSSFunc2.Name = "cbLSSFunc2";
			this.ToolTip1.SetToolTip(this.cbLSSFunc2, resources.GetString("cbLSSFunc2.ToolTip"));
			this.cbLSSFunc2.UseVisualStyleBackColor = true;
			// 
			// cbLSSFunc0
			// 
			resources.ApplyResources(this.cbLSSFunc0, "cbLSSFunc0");
			this.cbLSSFunc0.Font = null;
			this.cbLSSFunc0.Name = "cbLSSFunc0";
			this.ToolTip1.SetToolTip(this.cbLSSFunc0, resources.GetString("cbLSSFunc0.ToolTip"));
			this.cbLSSFunc0.UseVisualStyleBackColor = true;
			// 
			// cbLSSFunc1
			// 
			resources.ApplyResources(this.cbLSSFunc1, "cbLSSFunc1");
			this.cbLSSFunc1.Font = null;
			this.cbLSSFunc1.Name = "cbLSSFunc1";
			this.ToolTip1.SetToolTip(this.cbLSSFunc1, resources.GetString("cbLSSFunc1.ToolTip"));
			this.cbLSSFunc1.UseVisualStyleBackColor = true;
			// 
			// StatusBar1
			// 
			resources.ApplyResources(this.StatusBar1, "StatusBar1");
			this.StatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._StatusBar1_Panel1, this._StatusBar1_Panel2, this._StatusBar1_Panel3 });
			this.StatusBar1.Name = "StatusBar1";
			this.ToolTip1.SetToolTip(this.StatusBar1, resources.GetString("StatusBar1.ToolTip"));
			// 
			// _StatusBar1_Panel1
			// 
			resources.ApplyResources(this._StatusBar1_Panel1, "_StatusBar1_Panel1");
			this._StatusBar1_Panel1.BorderSides = ToolStripStatusLabelBorderSides.All;
			this._StatusBar1_Panel1.BorderStyle = Border3DStyle.SunkenOuter;
			this._StatusBar1_Panel1.Margin = new Padding(0);
			this._StatusBar1_Panel1.Name = "_StatusBar1_Panel1";
			// 
			// _StatusBar1_Panel2
			// 
			resources.ApplyResources(this._StatusBar1_Panel2, "_StatusBar1_Panel2");
			this._StatusBar1_Panel2.BorderSides = ToolStripStatusLabelBorderSides.All;
			this._StatusBar1_Panel2.BorderStyle = Border3DStyle.SunkenOuter;
			this._StatusBar1_Panel2.Margin = new Padding(0);
			this._StatusBar1_Panel2.Name = "_StatusBar1_Panel2";
			// 
			// _StatusBar1_Panel3
			// 
			resources.ApplyResources(this._StatusBar1_Panel3, "_StatusBar1_Panel3");
			this._StatusBar1_Panel3.BorderSides = ToolStripStatusLabelBorderSides.All;
			this._StatusBar1_Panel3.BorderStyle = Border3DStyle.SunkenOuter;
			this._StatusBar1_Panel3.Margin = new Padding(0);
			this._StatusBar1_Panel3.Name = "_StatusBar1_Panel3";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this._Text2_104);
			this.groupBox3.Controls.Add(this._Text2_105);
			this.groupBox3.Controls.Add(this._Label1_11);
			this.groupBox3.Controls.Add(this._Label1_13);
			this.groupBox3.Controls.Add(this._Text2_106);
			this.groupBox3.Controls.Add(this._Label1_14);
			this.groupBox3.ForeColor = System.Drawing.Color.Maroon;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.ToolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// _Text2_104
			// 
			resources.ApplyResources(this._Text2_104, "_Text2_104");
			this._Text2_104.AcceptsReturn = true;
			this._Text2_104.ActiveColor = Color.Red;
			this._Text2_104.AllowNegative = true;
			this._Text2_104.BackColor = Color.White;
			this._Text2_104.CheckMinMax = true;
			this._Text2_104.Cursor = Cursors.IBeam;
			this._Text2_104.DisplayFormat = "F2";
			this._Text2_104.ForeColor = SystemColors.WindowText;
			this._Text2_104.Masked = NsRegTextBox.Mask.None;
			this._Text2_104.MaxValue = double.MaxValue;
			this._Text2_104.MinValue = double.MinValue;
			this._Text2_104.Name = "_Text2_104";
			this._Text2_104.NameTag = "";
			this._Text2_104.NotActiveColor = SystemColors.WindowText;
			this._Text2_104.Register = 65535;
			this._Text2_104.Tag = "P Scale";
			this.ToolTip1.SetToolTip(this._Text2_104, resources.GetString("_Text2_104.ToolTip"));
			this._Text2_104.Unit = NsRegTextBox.Units.None;
			this._Text2_104.Value = 0d;
			this._Text2_104.ValueDirty = true;
			// 
			// _Text2_105
			// 
			resources.ApplyResources(this._Text2_105, "_Text2_105");
			this._Text2_105.AcceptsReturn = true;
			this._Text2_105.ActiveColor = Color.Red;
			this._Text2_105.AllowNegative = true;
			this._Text2_105.BackColor = Color.White;
			this._Text2_105.CheckMinMax = true;
			this._Text2_105.Cursor = Cursors.IBeam;
			this._Text2_105.DisplayFormat = "F2";
			this._Text2_105.ForeColor = SystemColors.WindowText;
			this._Text2_105.Masked = NsRegTextBox.Mask.None;
			this._Text2_105.MaxValue = double.MaxValue;
			this._Text2_105.MinValue = double.MinValue;
			this._Text2_105.Name = "_Text2_105";
			this._Text2_105.NameTag = "";
			this._Text2_105.NotActiveColor = SystemColors.WindowText;
			this._Text2_105.Register = 65535;
			this._Text2_105.Tag = "I Scale";
			this.ToolTip1.SetToolTip(this._Text2_105, resources.GetString("_Text2_105.ToolTip"));
			this._Text2_105.Unit = NsRegTextBox.Units.None;
			this._Text2_105.Value = 0d;
			this._Text2_105.ValueDirty = true;
			// 
			// _Text2_106
			// 
			resources.ApplyResources(this._Text2_106, "_Text2_106");
			this._Text2_106.AcceptsReturn = true;
			this._Text2_106.ActiveColor = Color.Red;
			this._Text2_106.AllowNegative = true;
			this._Text2_106.BackColor = Color.White;
			this._Text2_106.CheckMinMax = true;
			this._Text2_106.Cursor = Cursors.IBeam;
			this._Text2_106.DisplayFormat = "F2";
			this._Text2_106.ForeColor = SystemColors.WindowText;
			this._Text2_106.Masked = NsRegTextBox.Mask.None;
			this._Text2_106.MaxValue = double.MaxValue;
			this._Text2_106.MinValue = double.MinValue;
			this._Text2_106.Name = "_Text2_106";
			this._Text2_106.NameTag = "";
			this._Text2_106.NotActiveColor = SystemColors.WindowText;
			this._Text2_106.Register = 65535;
			this._Text2_106.Tag = "D Scale";
			this.ToolTip1.SetToolTip(this._Text2_106, resources.GetString("_Text2_106.ToolTip"));
			this._Text2_106.Unit = NsRegTextBox.Units.None;
			this._Text2_106.Value = 0d;
			this._Text2_106.ValueDirty = true;
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.cbLSSFunc2);
			this.groupBox4.Controls.Add(this.cbLSSFunc0);
			this.groupBox4.Controls.Add(this.cbLSSFunc1);
			this.groupBox4.ForeColor = System.Drawing.Color.Maroon;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.ToolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
			// 
			// gbAuxLimits
			// 
			resources.ApplyResources(this.gbAuxLimits, "gbAuxLimits");
			this.gbAuxLimits.BackColor = System.Drawing.SystemColors.Control;
			this.gbAuxLimits.Controls.Add(this._Text2_108);
			this.gbAuxLimits.Controls.Add(this.label7);
			this.gbAuxLimits.Controls.Add(this.label10);
			this.gbAuxLimits.Controls.Add(this._Text2_109);
			this.gbAuxLimits.Controls.Add(this.label3);
			this.gbAuxLimits.Controls.Add(this.label6);
			this.gbAuxLimits.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this.gbAuxLimits.Name = "gbAuxLimits";
			this.gbAuxLimits.TabStop = false;
			this.ToolTip1.SetToolTip(this.gbAuxLimits, resources.GetString("gbAuxLimits.ToolTip"));
			// 
			// _Text2_108
			// 
			resources.ApplyResources(this._Text2_108, "_Text2_108");
			this._Text2_108.AcceptsReturn = true;
			this._Text2_108.ActiveColor = Color.Red;
			this._Text2_108.AllowNegative = true;
			this._Text2_108.BackColor = Color.White;
			this._Text2_108.CheckMinMax = true;
			this._Text2_108.Cursor = Cursors.IBeam;
			this._Text2_108.DisplayFormat = "F2";
			this._Text2_108.ForeColor = SystemColors.WindowText;
			this._Text2_108.Masked = NsRegTextBox.Mask.None;
			this._Text2_108.MaxValue = double.MaxValue;
			this._Text2_108.MinValue = double.MinValue;
			this._Text2_108.Name = "_Text2_108";
			this._Text2_108.NameTag = "";
			this._Text2_108.NotActiveColor = SystemColors.WindowText;
			this._Text2_108.Register = 65535;
			this._Text2_108.Tag = "AUX Limits Upper";
			this.ToolTip1.SetToolTip(this._Text2_108, resources.GetString("_Text2_108.ToolTip"));
			this._Text2_108.Unit = NsRegTextBox.Units.None;
			this._Text2_108.Value = 0d;
			this._Text2_108.ValueDirty = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.SystemColors.Control;
			this.label7.Cursor = System.Windows.Forms.Cursors.Default;
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Name = "label7";
			this.ToolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.BackColor = System.Drawing.SystemColors.Control;
			this.label10.Cursor = System.Windows.Forms.Cursors.Default;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Name = "label10";
			this.ToolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// _Text2_109
			// 
			resources.ApplyResources(this._Text2_109, "_Text2_109");
			this._Text2_109.AcceptsReturn = true;
			this._Text2_109.ActiveColor = Color.Red;
			this._Text2_109.AllowNegative = true;
			this._Text2_109.BackColor = Color.White;
			this._Text2_109.CheckMinMax = true;
			this._Text2_109.Cursor = Cursors.IBeam;
			this._Text2_109.DisplayFormat = "F2";
			this._Text2_109.ForeColor = SystemColors.WindowText;
			this._Text2_109.Masked = NsRegTextBox.Mask.None;
			this._Text2_109.MaxValue = double.MaxValue;
			this._Text2_109.MinValue = double.MinValue;
			this._Text2_109.Name = "_Text2_109";
			this._Text2_109.NameTag = "";
			this._Text2_109.NotActiveColor = SystemColors.WindowText;
			this._Text2_109.Register = 65535;
			this._Text2_109.Tag = "AUX Limits Lower";
			this.ToolTip1.SetToolTip(this._Text2_109, resources.GetString("_Text2_109.ToolTip"));
			this._Text2_109.Unit = NsRegTextBox.Units.None;
			this._Text2_109.Value = 0d;
			this._Text2_109.ValueDirty = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Name = "label3";
			this.ToolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.SystemColors.Control;
			this.label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Name = "label6";
			this.ToolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// groupBox6
			// 
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Controls.Add(this.cbSpecialFunct7);
			this.groupBox6.Controls.Add(this.cbGovFlags2);
			this.groupBox6.Controls.Add(this.cbGovFlags0);
			this.groupBox6.Controls.Add(this.cbSpecialFunct6);
			this.groupBox6.Controls.Add(this.cbSpecialFunct0);
			this.groupBox6.Controls.Add(this.cbSpecialFunct1);
			this.groupBox6.Controls.Add(this._Text2_111);
			this.groupBox6.Controls.Add(this._Label1_12);
			this.groupBox6.ForeColor = System.Drawing.Color.Maroon;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			this.ToolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
			// 
			// cbSpecialFunct7
			// 
			resources.ApplyResources(this.cbSpecialFunct7, "cbSpecialFunct7");
			this.cbSpecialFunct7.Font = null;
			this.cbSpecialFunct7.Name = "cbSpecialFunct7";
			this.ToolTip1.SetToolTip(this.cbSpecialFunct7, resources.GetString("cbSpecialFunct7.ToolTip"));
			this.cbSpecialFunct7.UseVisualStyleBackColor = true;
			// 
			// cbGovFlags2
			// 
			resources.ApplyResources(this.cbGovFlags2, "cbGovFlags2");
			this.cbGovFlags2.Font = null;
			this.cbGovFlags2.Name = "cbGovFlags2";
			this.ToolTip1.SetToolTip(this.cbGovFlags2, resources.GetString("cbGovFlags2.ToolTip"));
			this.cbGovFlags2.UseVisualStyleBackColor = true;
			// 
			// cbGovFlags0
			// 
			resources.ApplyResources(this.cbGovFlags0, "cbGovFlags0");
			this.cbGovFlags0.Font = null;
			this.cbGovFlags0.Name = "cbGovFlags0";
			this.ToolTip1.SetToolTip(this.cbGovFlags0, resources.GetString("cbGovFlags0.ToolTip"));
			this.cbGovFlags0.UseVisualStyleBackColor = true;
			// 
			// cbSpecialFunct6
			// 
			resources.ApplyResources(this.cbSpecialFunct6, "cbSpecialFunct6");
			this.cbSpecialFunct6.Font = null;
			this.cbSpecialFunct6.Name = "cbSpecialFunct6";
			this.ToolTip1.SetToolTip(this.cbSpecialFunct6, resources.GetString("cbSpecialFunct6.ToolTip"));
			this.cbSpecialFunct6.UseVisualStyleBackColor = true;
			// 
			// cbSpecialFunct0
			// 
			resources.ApplyResources(this.cbSpecialFunct0, "cbSpecialFunct0");
			this.cbSpecialFunct0.Font = null;
			this.cbSpecialFunct0.Name = "cbSpecialFunct0";
			this.ToolTip1.SetToolTip(this.cbSpecialFunct0, resources.GetString("cbSpecialFunct0.ToolTip"));
			this.cbSpecialFunct0.UseVisualStyleBackColor = true;
			// 
			// cbSpecialFunct1
			// 
			resources.ApplyResources(this.cbSpecialFunct1, "cbSpecialFunct1");
			this.cbSpecialFunct1.Checked = true;
			this.cbSpecialFunct1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSpecialFunct1.Font = null;
			this.cbSpecialFunct1.Name = "cbSpecialFunct1";
			this.ToolTip1.SetToolTip(this.cbSpecialFunct1, resources.GetString("cbSpecialFunct1.ToolTip"));
			this.cbSpecialFunct1.UseVisualStyleBackColor = true;
			// 
			// _Text2_111
			// 
			resources.ApplyResources(this._Text2_111, "_Text2_111");
			this._Text2_111.AcceptsReturn = true;
			this._Text2_111.ActiveColor = Color.Red;
			this._Text2_111.AllowNegative = true;
			this._Text2_111.BackColor = Color.White;
			this._Text2_111.CheckMinMax = true;
			this._Text2_111.Cursor = Cursors.IBeam;
			this._Text2_111.DisplayFormat = "F2";
			this._Text2_111.ForeColor = SystemColors.WindowText;
			this._Text2_111.Masked = NsRegTextBox.Mask.None;
			this._Text2_111.MaxValue = double.MaxValue;
			this._Text2_111.MinValue = double.MinValue;
			this._Text2_111.Name = "_Text2_111";
			this._Text2_111.NameTag = "";
			this._Text2_111.NotActiveColor = SystemColors.WindowText;
			this._Text2_111.Register = 65535;
			this._Text2_111.Tag = "Filter Samples";
			this.ToolTip1.SetToolTip(this._Text2_111, resources.GetString("_Text2_111.ToolTip"));
			this._Text2_111.Unit = NsRegTextBox.Units.None;
			this._Text2_111.Value = 0d;
			this._Text2_111.ValueDirty = true;
			// 
			// gbLSM_SYC
			// 
			resources.ApplyResources(this.gbLSM_SYC, "gbLSM_SYC");
			this.gbLSM_SYC.BackColor = System.Drawing.SystemColors.Control;
			this.gbLSM_SYC.Controls.Add(this.gbAuxLimits);
			this.gbLSM_SYC.Controls.Add(this.groupBox4);
			this.gbLSM_SYC.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this.gbLSM_SYC.Name = "gbLSM_SYC";
			this.gbLSM_SYC.TabStop = false;
			this.ToolTip1.SetToolTip(this.gbLSM_SYC, resources.GetString("gbLSM_SYC.ToolTip"));
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this._Text2_114);
			this.groupBox1.Controls.Add(this._Text2_113);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.ToolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// _Text2_114
			// 
			resources.ApplyResources(this._Text2_114, "_Text2_114");
			this._Text2_114.ActiveColor = Color.Red;
			this._Text2_114.AllowNegative = true;
			this._Text2_114.BackColor = Color.FromArgb(192, 192, 255);
			this._Text2_114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._Text2_114.CheckMinMax = false;
			this._Text2_114.DisplayFormat = "F2";
			this._Text2_114.Masked = NsRegTextBox.Mask.None;
			this._Text2_114.MaxValue = double.MaxValue;
			this._Text2_114.MinValue = double.MinValue;
			this._Text2_114.Name = "_Text2_114";
			this._Text2_114.NameTag = "";
			this._Text2_114.NotActiveColor = SystemColors.WindowText;
			this._Text2_114.Register = 65535;
			this.ToolTip1.SetToolTip(this._Text2_114, resources.GetString("_Text2_114.ToolTip"));
			this._Text2_114.Unit = NsRegTextBox.Units.None;
			this._Text2_114.Value = 0d;
			this._Text2_114.ValueDirty = true;
			// 
			// _Text2_113
			// 
			resources.ApplyResources(this._Text2_113, "_Text2_113");
			this._Text2_113.AcceptsReturn = true;
			this._Text2_113.ActiveColor = Color.Red;
			this._Text2_113.AllowNegative = true;
			this._Text2_113.BackColor = Color.White;
			this._Text2_113.CheckMinMax = true;
			this._Text2_113.Cursor = Cursors.IBeam;
			this._Text2_113.DisplayFormat = "F2";
			this._Text2_113.ForeColor = SystemColors.WindowText;
			this._Text2_113.Masked = NsRegTextBox.Mask.None;
			this._Text2_113.MaxValue = double.MaxValue;
			this._Text2_113.MinValue = double.MinValue;
			this._Text2_113.Name = "_Text2_113";
			this._Text2_113.NameTag = "";
			this._Text2_113.NotActiveColor = SystemColors.WindowText;
			this._Text2_113.Register = 65535;
			this._Text2_113.Tag = "Sytem Range";
			this.ToolTip1.SetToolTip(this._Text2_113, resources.GetString("_Text2_113.ToolTip"));
			this._Text2_113.Unit = NsRegTextBox.Units.None;
			this._Text2_113.Value = 0d;
			this._Text2_113.ValueDirty = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Name = "label1";
			this.ToolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Name = "label2";
			this.ToolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Name = "label4";
			this.ToolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Name = "label5";
			this.ToolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.SystemColors.Control;
			this.label11.Cursor = System.Windows.Forms.Cursors.Default;
			this.label11.ForeColor = System.Drawing.Color.Maroon;
			this.label11.Name = "label11";
			this.ToolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.BackColor = System.Drawing.SystemColors.Control;
			this.label12.Cursor = System.Windows.Forms.Cursors.Default;
			this.label12.ForeColor = System.Drawing.Color.Maroon;
			this.label12.Name = "label12";
			this.ToolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// 
			// gbSpeedIncDec
			// 
			resources.ApplyResources(this.gbSpeedIncDec, "gbSpeedIncDec");
			this.gbSpeedIncDec.BackColor = System.Drawing.SystemColors.Control;
			this.gbSpeedIncDec.Controls.Add(this.label14);
			this.gbSpeedIncDec.Controls.Add(this.label13);
			this.gbSpeedIncDec.Controls.Add(this.label12);
			this.gbSpeedIncDec.Controls.Add(this._Text2_115);
			this.gbSpeedIncDec.Controls.Add(this._Text2_116);
			this.gbSpeedIncDec.Controls.Add(this.label11);
			this.gbSpeedIncDec.ForeColor = System.Drawing.Color.FromArgb(128, 0, 0);
			this.gbSpeedIncDec.Name = "gbSpeedIncDec";
			this.gbSpeedIncDec.TabStop = false;
			this.ToolTip1.SetToolTip(this.gbSpeedIncDec, resources.GetString("gbSpeedIncDec.ToolTip"));
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.BackColor = System.Drawing.SystemColors.Control;
			this.label14.Cursor = System.Windows.Forms.Cursors.Default;
			this.label14.ForeColor = System.Drawing.Color.Maroon;
			this.label14.Name = "label14";
			this.ToolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.BackColor = System.Drawing.SystemColors.Control;
			this.label13.Cursor = System.Windows.Forms.Cursors.Default;
			this.label13.ForeColor = System.Drawing.Color.Maroon;
			this.label13.Name = "label13";
			this.ToolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
			// 
			// _Text2_115
			// 
			resources.ApplyResources(this._Text2_115, "_Text2_115");
			this._Text2_115.AcceptsReturn = true;
			this._Text2_115.ActiveColor = Color.Red;
			this._Text2_115.AllowNegative = true;
			this._Text2_115.BackColor = Color.White;
			this._Text2_115.CheckMinMax = true;
			this._Text2_115.Cursor = Cursors.IBeam;
			this._Text2_115.DisplayFormat = "F2";
			this._Text2_115.ForeColor = SystemColors.WindowText;
			this._Text2_115.Masked = NsRegTextBox.Mask.None;
			this._Text2_115.MaxValue = double.MaxValue;
			this._Text2_115.MinValue = double.MinValue;
			this._Text2_115.Name = "_Text2_115";
			this._Text2_115.NameTag = "";
			this._Text2_115.NotActiveColor = SystemColors.WindowText;
			this._Text2_115.Register = 65535;
			this._Text2_115.Tag = "Min Speed Inc/Dec";
			this.ToolTip1.SetToolTip(this._Text2_115, resources.GetString("_Text2_115.ToolTip"));
			this._Text2_115.Unit = NsRegTextBox.Units.None;
			this._Text2_115.Value = 0d;
			this._Text2_115.ValueDirty = true;
			// 
			// _Text2_116
			// 
			resources.ApplyResources(this._Text2_116, "_Text2_116");
			this._Text2_116.AcceptsReturn = true;
			this._Text2_116.ActiveColor = Color.Red;
			this._Text2_116.AllowNegative = true;
			this._Text2_116.BackColor = Color.White;
			this._Text2_116.CheckMinMax = true;
			this._Text2_116.Cursor = Cursors.IBeam;
			this._Text2_116.DisplayFormat = "F2";
			this._Text2_116.ForeColor = SystemColors.WindowText;
			this._Text2_116.Masked = NsRegTextBox.Mask.None;
			this._Text2_116.MaxValue = double.MaxValue;
			this._Text2_116.MinValue = double.MinValue;
			this._Text2_116.Name = "_Text2_116";
			this._Text2_116.NameTag = "";
			this._Text2_116.NotActiveColor = SystemColors.WindowText;
			this._Text2_116.Register = 65535;
			this._Text2_116.Tag = "Max Speed Inc/Dec";
			this.ToolTip1.SetToolTip(this._Text2_116, resources.GetString("_Text2_116.ToolTip"));
			this._Text2_116.Unit = NsRegTextBox.Units.None;
			this._Text2_116.Value = 0d;
			this._Text2_116.ValueDirty = true;
			// 
			// Timer1
			// 
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 1000;
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// _Text2_100
			// 
			resources.ApplyResources(this._Text2_100, "_Text2_100");
			this._Text2_100.AcceptsReturn = true;
			this._Text2_100.ActiveColor = Color.Red;
			this._Text2_100.AllowNegative = true;
			this._Text2_100.BackColor = Color.White;
			this._Text2_100.CheckMinMax = true;
			this._Text2_100.Cursor = Cursors.IBeam;
			this._Text2_100.DisplayFormat = "F2";
			this._Text2_100.ForeColor = SystemColors.WindowText;
			this._Text2_100.Masked = NsRegTextBox.Mask.None;
			this._Text2_100.MaxValue = double.MaxValue;
			this._Text2_100.MinValue = double.MinValue;
			this._Text2_100.Name = "_Text2_100";
			this._Text2_100.NameTag = "";
			this._Text2_100.NotActiveColor = SystemColors.WindowText;
			this._Text2_100.Register = 65535;
			this._Text2_100.Tag = "Update";
			this.ToolTip1.SetToolTip(this._Text2_100, resources.GetString("_Text2_100.ToolTip"));
			this._Text2_100.Unit = NsRegTextBox.Units.None;
			this._Text2_100.Value = 0d;
			this._Text2_100.ValueDirty = true;
			// 
			// frmGovSpecialFunctions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.gbSpeedIncDec);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbLSM_SYC);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this._Text2_100);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.Text1);
			this.Controls.Add(this.cmdStopEng);
			this.Controls.Add(this.StatusBar1);
			this.Controls.Add(this._Label2_8);
			this.Controls.Add(this._Label1_8);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGovSpecialFunctions";
			this.ToolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.frmGovSpecialFunctions_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGovSpecialFunctions_FormClosed);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmGovSpecialFunctions_KeyPress);
			this.StatusBar1.ResumeLayout(false);
			this.StatusBar1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.gbAuxLimits.ResumeLayout(false);
			this.gbAuxLimits.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.gbLSM_SYC.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gbSpeedIncDec.ResumeLayout(false);
			this.gbSpeedIncDec.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Maps each register address to its edit box and that box's two labels; MakeControlArrays
		/// fills it, and the refresh, save and translation code all look controls up by address.
		/// </summary>
		private Dictionary<ushort, NsRegisterDisplay.RegisterDisplay> TextBoxes = new Dictionary<ushort, NsRegisterDisplay.RegisterDisplay>();

		/// <summary>
		/// Key is the bit position in the special-function register; the null entries keep later
		/// keys on the right bits, because InitCheckBoxes counts positions while enumerating and
		/// relies on insertion order.
		/// </summary>
		private Dictionary<ushort, System.Windows.Forms.CheckBox> CheckBoxesSpecial = new Dictionary<ushort, System.Windows.Forms.CheckBox>();

		/// <summary>
		/// Key is the bit position in the LSS function register.
		/// </summary>
		private Dictionary<ushort, System.Windows.Forms.CheckBox> CheckBoxesLSS = new Dictionary<ushort, System.Windows.Forms.CheckBox>();

		/// <summary>
		/// Key is the bit position in the governor flags register; note that cbGovFlags2 is stored
		/// at key 3, so it drives bit 3.
		/// </summary>
		private Dictionary<ushort, System.Windows.Forms.CheckBox> CheckBoxesGovFlags = new Dictionary<ushort, System.Windows.Forms.CheckBox>();

		public frmGovSpecialFunctions() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Pauses polling while the modal warning is up, because a modal message box still pumps
		/// timer ticks; it sends the STOP ping before showing the warning.
		/// </summary>
		public void cmdStopEng_Click(object eventSender, EventArgs eventArgs)
		{
			Timer1.Enabled = false;
			NsCommon.Common.SaveToAPing(AFR201Regs.ePingVal.STOP);
			MessageBoxEx.Show("The Engine has been sent a STOP command!", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Timer1.Enabled = true;
		}

		/// <summary>
		/// KeyPreview lets the form see keys first: Esc (27) closes the dialog, and a key char of 0
		/// is marked handled.
		/// </summary>
		public void frmGovSpecialFunctions_KeyPress(object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			char KeyCode = eventArgs.KeyChar;
			if (KeyCode == 27)
			{
				Close();
			}

			eventArgs.KeyChar = KeyCode;
			if (KeyCode == 0)
			{
				eventArgs.Handled = true;
			}
		}

		/// <summary>
		/// The order matters: MakeControlArrays must run before the device switch, which indexes
		/// CheckBoxesGovFlags[3] and CheckBoxesSpecial[7], and InitCheckBoxes runs after it.
		/// SECMemQTY is set to 21 here and set to 59 again on close for the AFR and EDG devices.
		/// Any failure is reported through show_error, leaving the form partly set up.
		/// </summary>
		public void frmGovSpecialFunctions_Load(object eventSender, EventArgs eventArgs)
		{
			try
			{
				NsCommon.Common.SECMemQTY = 21;
				NsCommon.Common.InitASMBSERIAL(2000);
				MakeControlArrays();
				// Selects the controls each device supports; a device name not listed only enables
				// gbLSM_SYC and keeps every other control as designed.
				switch (NsCommon.Common.myName)
				{
					case "ICM200":
					case "AFR2X0":
						{
							cbLSSFunc1.Enabled = true;
							cbLSSFunc0.Enabled = false;
							cbLSSFunc2.Enabled = false;
							gbAuxLimits.Enabled = false;
							// Key 3 is cbGovFlags2, so these lines hide that checkbox on these
							// devices.
							CheckBoxesGovFlags[3].Enabled = false;
							CheckBoxesGovFlags[3].Visible = false;
							CheckBoxesSpecial[7].Enabled = false;
							CheckBoxesSpecial[7].Visible = false;
							gbSpeedIncDec.Enabled = false;
							break;
						}

					case "AFR2X1":
						{
							cbLSSFunc1.Enabled = true;
							cbLSSFunc0.Enabled = false;
							cbLSSFunc2.Enabled = false;
							gbAuxLimits.Enabled = false;
							CheckBoxesGovFlags[3].Enabled = false;
							CheckBoxesGovFlags[3].Visible = false;
							CheckBoxesSpecial[7].Enabled = false;
							CheckBoxesSpecial[7].Visible = false;
							break;
						}

					case "EDG6000":
						{
							cbLSSFunc1.Enabled = true;
							cbLSSFunc0.Enabled = false;
							cbLSSFunc2.Enabled = false;
							gbAuxLimits.Enabled = false;
							CheckBoxesGovFlags[3].Enabled = true;
							CheckBoxesGovFlags[3].Visible = true;
							CheckBoxesSpecial[6].Enabled = false;
							gbSpeedIncDec.Enabled = false;
							break;
						}

					default:
						{
							gbLSM_SYC.Enabled = true;
							break;
						}
				}

				// Forces the first timer tick to do a full register read and apply speed scaling.
				NsCommon.Common.NeedToUpdateAll = true;
				InitCheckBoxes();
				adjustCulture(NsCommon.Common.culture);
				Text1.Focus();
			}
			catch (Exception e)
			{
				NsCommon.Common.show_error("Form_load " + e.ToString(), this);
			}
		}

		/// <summary>
		/// AFR and EDG devices get an INPUT_TEST ping, the memory quantity restored to 59 and the
		/// main form shown; ICM200 shows its own form; any other device name opens nothing.
		/// </summary>
		private void frmGovSpecialFunctions_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
		{
			switch (NsCommon.Common.myName)
			{
				case "AFR2X0":
				case "AFR2X1":
				case "EDG6000":
					{
						NsCommon.Common.SaveToAPing(AFR201Regs.ePingVal.INPUT_TEST);
						NsCommon.Common.SECMemQTY = 59;
						frmMain.Default.Show();
						break;
					}

				case "ICM200":
					{
						frmICM.Default.Show();
						break;
					}
			}
		}

		/// <summary>
		/// With true, each edit box's save handler is removed and then added, so it ends up
		/// attached exactly once whatever its previous state; the box also takes its min, max,
		/// display format and unit text from the register table. With false, only the handlers are
		/// removed.
		/// </summary>
		public void MakeUIEventHandlersActive(bool active)
		{
			if (active)
			{
				foreach (var item in TextBoxes)
				{
					if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
					{
						var registerTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
						registerTextBox.SaveHandler -= SaveTextBoxValue;
						registerTextBox.SaveHandler += SaveTextBoxValue;
						if (item.Value.Units != null)
						{
							item.Value.Units.Text = NsCommon.Common.GetStringValue(MyRegs.Register(registerTextBox.Register).unitTypeDisplay);
						}

						registerTextBox.MaxValue = MyRegs.Register(registerTextBox.Register).maxValue;
						registerTextBox.MinValue = MyRegs.Register(registerTextBox.Register).minValue;
						registerTextBox.DisplayFormat = MyRegs.Register(registerTextBox.Register).displayformat;
					}

					if (item.Value.RegisterVal is NsRegLabel.RegLabel)
					{
						var registerLabel = (NsRegLabel.RegLabel)item.Value.RegisterVal;
						if (item.Value.Units != null)
						{
							item.Value.Units.Text = NsCommon.Common.GetStringValue(MyRegs.Register(registerLabel.Register).unitTypeDisplay);
						}
					}
				}
			}
			else
			{
				foreach (var item in TextBoxes)
				{
					if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
					{
						var registerTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
						registerTextBox.SaveHandler -= SaveTextBoxValue;
					}
				}
			}
		}

		/// <summary>
		/// Each box's Register is set before it is used as the dictionary key. Dictionary.Add
		/// throws on a repeated key, so this must run only once per form instance; a second call
		/// would end in Load's catch.
		/// </summary>
		public void MakeControlArrays()
		{
			_Text2_100.Register = AFR201Regs.INTERFACE_PID_UPDATE_TIME;
			TextBoxes.Add(_Text2_100.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_100, _Label1_8, _Label2_8));
			_Text2_104.Register = AFR201Regs.INTERFACE_P_SCALE;
			TextBoxes.Add(_Text2_104.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_104, _Label1_14, null));
			_Text2_105.Register = AFR201Regs.INTERFACE_I_SCALE;
			TextBoxes.Add(_Text2_105.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_105, _Label1_13, null));
			_Text2_106.Register = AFR201Regs.INTERFACE_D_SCALE;
			TextBoxes.Add(_Text2_106.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_106, _Label1_11, null));
			_Text2_108.Register = AFR201Regs.INTERFACE_LSS_UPPER;
			TextBoxes.Add(_Text2_108.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_108, label10, label7));
			_Text2_109.Register = AFR201Regs.INTERFACE_LSS_LOWER;
			TextBoxes.Add(_Text2_109.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_109, label6, label3));
			_Text2_111.Register = AFR201Regs.INTERFACE_FILTER_SAMPLES;
			TextBoxes.Add(_Text2_111.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_111, _Label1_12, null));
			_Text2_113.Register = AFR201Regs.INTERFACE_CURRENT_SETTINGS;
			TextBoxes.Add(_Text2_113.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_113, label2, label1));
			_Text2_114.Register = AFR201Regs.INTERFACE_CURRENT_READ;
			TextBoxes.Add(_Text2_114.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_114, label5, label4));
			_Text2_115.Register = AFR201Regs.SPEED_INC_MIN;
			TextBoxes.Add(_Text2_115.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_115, label13, label11));
			_Text2_116.Register = AFR201Regs.SPEED_INC_MAX;
			TextBoxes.Add(_Text2_116.Register, new NsRegisterDisplay.RegisterDisplay(_Text2_116, label14, label12));
			CheckBoxesSpecial.Add(0, cbSpecialFunct0);
			CheckBoxesSpecial.Add(1, cbSpecialFunct1);
			CheckBoxesSpecial.Add(2, null);
			CheckBoxesSpecial.Add(3, null);
			CheckBoxesSpecial.Add(4, null);
			CheckBoxesSpecial.Add(5, null);
			CheckBoxesSpecial.Add(6, cbSpecialFunct6);
			CheckBoxesSpecial.Add(7, cbSpecialFunct7);
			foreach (var item in CheckBoxesSpecial)
			{
				if (item.Value != null)
					item.Value.CheckedChanged += CheckBoxesSpecial_CheckedChanged;
			}

			CheckBoxesLSS.Add(0, cbLSSFunc0);
			CheckBoxesLSS.Add(1, cbLSSFunc1);
			CheckBoxesLSS.Add(2, cbLSSFunc2);
			foreach (var item in CheckBoxesLSS)
			{
				if (item.Value != null)
					item.Value.CheckedChanged += CheckBoxesLSS_CheckedChanged;
			}

			CheckBoxesGovFlags.Add(0, cbGovFlags0);
			CheckBoxesGovFlags.Add(1, null);
			CheckBoxesGovFlags.Add(2, null);
			CheckBoxesGovFlags.Add(3, cbGovFlags2);
			foreach (var item in CheckBoxesGovFlags)
			{
				if (item.Value != null)
					item.Value.CheckedChanged += CheckBoxesGovFlags_CheckedChanged;
			}

			// Applies the register limits and formats, and attaches the save handlers, now that
			// every box has its real address.
			MakeUIEventHandlersActive(true);

		}

		private void turnMeOFF()
		{
			cmdStopEng.Enabled = false;
		}

		private void turnMeON()
		{
			cmdStopEng.Enabled = true;
		}

		/// <summary>
		/// Sets the gain for the two speed increment registers from the shared speed scaling; it is
		/// called only after a successful full read.
		/// </summary>
		public void AdjustScaling()
		{
			MyRegs.Register(AFR201Regs.SPEED_INC_MIN).scaling.gain = NsCommon.Common.AFRSpeedScaling;
			MyRegs.Register(AFR201Regs.SPEED_INC_MAX).scaling.gain = NsCommon.Common.AFRSpeedScaling;
		}

		/// <summary>
		/// Polls 17 registers starting at the PID update time register. It does a full read until
		/// one succeeds; after that it calls UpdateRegisters with a third argument of true. A link
		/// failure disables the stop button and forces a full read on the next tick. On success it
		/// stores the tooth count used by SaveField, then rewrites each box's text with its save
		/// handlers detached.
		/// </summary>
		public void UpdateTextBoxesALL()
		{
			CYNOREN_RS232.BaseComm.eCommStats result = CYNOREN_RS232.BaseComm.eCommStats.OK;
			try
			{
				if (NsCommon.Common.NeedToUpdateAll)
				{
					result = NsCommon.Common.UpdateRegisters(AFR201Regs.INTERFACE_PID_UPDATE_TIME, 17);
					if (result == CYNOREN_RS232.BaseComm.eCommStats.OK)
					{
						NsCommon.Common.NeedToUpdateAll = false;
						AdjustScaling();
					}
				}
				else
				{
					result = NsCommon.Common.UpdateRegisters(AFR201Regs.INTERFACE_PID_UPDATE_TIME, 17, true);
				}

				// The status bar is refreshed whatever the read result, so the user sees the link
				// state even when the values are stale.
				NsCommon.Common.UpdateStatusBarCommStatus(StatusBar1);
				if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
				{
					turnMeOFF();
					NsCommon.Common.NeedToUpdateAll = true;
				}
				else
				{
					turnMeON();
					NsCommon.Common.SysTeeth = (ushort)MyRegs.Register(AFR201Regs.XA_TeethID).uValueRaw;
					MakeUIEventHandlersActive(false);
					// The boxes are rewritten only when the status bar update reports 0.
					if (NsCommon.Common.UpdateStatusBarCommStatus(StatusBar1) == 0)
					{
						turnMeON();
						TextBoxes[AFR201Regs.INTERFACE_PID_UPDATE_TIME].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_PID_UPDATE_TIME).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_P_SCALE].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_P_SCALE).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_I_SCALE].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_I_SCALE).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_D_SCALE].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_D_SCALE).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_LSS_UPPER].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_LSS_UPPER).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_LSS_LOWER].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_LSS_LOWER).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_FILTER_SAMPLES].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_FILTER_SAMPLES).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_CURRENT_SETTINGS].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_CURRENT_SETTINGS).sValueScaled;
						TextBoxes[AFR201Regs.INTERFACE_CURRENT_READ].RegisterVal.Text = MyRegs.Register(AFR201Regs.INTERFACE_CURRENT_READ).sValueScaled;
						TextBoxes[AFR201Regs.SPEED_INC_MIN].RegisterVal.Text = MyRegs.Register(AFR201Regs.SPEED_INC_MIN).sValueScaled;
						TextBoxes[AFR201Regs.SPEED_INC_MAX].RegisterVal.Text = MyRegs.Register(AFR201Regs.SPEED_INC_MAX).sValueScaled;
						MakeUIEventHandlersActive(true);
					}
				}
			}
			catch (Exception ex)
			{
				// Stops polling after an unexpected error, so the message is not repeated every
				// second.
				Timer1.Enabled = false;
				turnMeOFF();
				StatusBar1.Items[0].Text = "0000";
				StatusBar1.Items[2].Text = "Unknown problem - please restart";
				NsCommon.Common.show_error("Timer1_Timer, a modbus error occured " + ex.ToString(), this);
				MakeUIEventHandlersActive(true);
			}
		}

		/// <summary>
		/// Timer entry point; errors escaping UpdateTextBoxesALL stop the timer in the same way as
		/// its own catch.
		/// </summary>
		public void Timer1_Tick(object eventSender, EventArgs eventArgs)
		{
			try
			{
				UpdateTextBoxesALL();
			}
			catch (Exception e)
			{
				Timer1.Enabled = false;
				turnMeOFF();
				StatusBar1.Items[0].Text = "0000";
				StatusBar1.Items[1].Text = "Unknown problem - please restart";
				NsCommon.Common.show_error("Timer1_Timer, a modbus error occured " + e.ToString(), this);
				MakeUIEventHandlersActive(true);
			}
		}

		/// <summary>
		/// Converts the box text to a raw 16-bit value and writes it to the register with the same
		/// address. Empty text writes nothing. Key 113 maps a percentage onto 0–1023: 50 gives
		/// 511.5, which rounds to 512. Keys 115 and 116 convert per-minute values using the tooth
		/// count: 120 with 4 teeth gives 120/60*4 = 8. Any parse or overflow error shows "Value did
		/// not save." and writes nothing.
		/// </summary>
		public void SaveField(ushort Index)
		{
			ushort iData = 0;
			try
			{
				if (TextBoxes[Index].RegisterVal.Text == "")
				{
					return;
				}

				switch (Index)
				{
					case 113:
						{
							iData = Conversions.ToUShort(Conversions.ToDouble(TextBoxes[Index].RegisterVal.Text) * 1023.0d / 100.0d);
							break;
						}
					case 115:
					case 116:
						{
							iData = Conversions.ToUShort(Conversions.ToDouble(TextBoxes[Index].RegisterVal.Text) / 60.0d * NsCommon.Common.SysTeeth);
							break;
						}
					default:
						{
							iData = Conversions.ToUShort(Conversions.ToDouble(TextBoxes[Index].RegisterVal.Text));
							break;
						}
				}

				NsCommon.Common.DeviceComm.WriteRegister(Index, iData);
			}
			catch
			{
				MessageBox.Show("Value did not save.");
			}
		}


		/// <summary>
		/// Reads each flag register once and checks the box whose position matches each set bit;
		/// for example, special flags 0x42 check cbSpecialFunct1 and cbSpecialFunct6. Setting
		/// Checked raises CheckedChanged only when the state changes, and startUp stops those
		/// handlers from writing the same bits back.
		/// </summary>
		private void InitCheckBoxes()
		{
			ushort flags = 0;
			flags = NsCommon.Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG);
			startUp = true;
			short index = 0;
			foreach (var checkboxEntry in CheckBoxesSpecial)
			{
				if (checkboxEntry.Value != null)
					checkboxEntry.Value.Checked = (flags & (1 << index)) > 0;
				// The counter advances for null entries too, so the positions stay aligned with
				// the register bits.
				index += 1;
			}

			flags = 0;
			flags = NsCommon.Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_LSS_FUNC);
			startUp = true;
			index = 0;
			foreach (var checkboxEntry in CheckBoxesLSS)
			{
				if (checkboxEntry.Value != null)
					checkboxEntry.Value.Checked = (flags & (1 << index)) > 0;
				index += 1;
			}

			flags = NsCommon.Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_GOVERNOR_FLAGS);
			startUp = true;
			index = 0;
			foreach (var checkboxEntry in CheckBoxesGovFlags)
			{
				if (checkboxEntry.Value != null)
				{
					checkboxEntry.Value.Checked = (flags & (1 << index)) > 0;
				}

				index += 1;
			}

			// Cleared only at the end; an exception from a read leaves startUp true, which blocks
			// later checkbox writes.
			startUp = false;
		}

		/// <summary>
		/// Finds the clicked box's bit with a reverse lookup in the map, then sets or clears that
		/// bit. Bit 1 also enables or disables the filter sample box and its label, and it does so
		/// before the startUp check so the initial load applies it too.
		/// </summary>
		private void CheckBoxesSpecial_CheckedChanged(object sender, EventArgs e)
		{
			ushort Index = 0;
			var theSender = (System.Windows.Forms.CheckBox)sender;
			Index = NsCommon.Common.GetMapKey<ushort, System.Windows.Forms.CheckBox>(CheckBoxesSpecial, theSender);
			switch (Index)
			{
				case 1:
					{
						_Text2_111.Enabled = theSender.Checked;
						_Label1_12.Enabled = theSender.Checked;
						break;
					}
			}

			if (startUp)
			{
				return;
			}

			if (theSender.Checked)
			{
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG, Index, true);
			}
			else
			{
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG, Index, false);
			}

			switch (Index)
			{
				case 1:
					{
						_Text2_111.Enabled = theSender.Checked;
						_Label1_12.Enabled = theSender.Checked;
						break;
					}
			}
		}

		/// <summary>
		/// Bit 0 disables the PID scale group while it is set; that group state is applied before
		/// the startUp check so it also holds after the initial load.
		/// </summary>
		private void CheckBoxesGovFlags_CheckedChanged(object sender, EventArgs e)
		{
			ushort Index = 0;
			var theSender = (System.Windows.Forms.CheckBox)sender;
			Index = NsCommon.Common.GetMapKey<ushort, System.Windows.Forms.CheckBox>(CheckBoxesGovFlags, theSender);
			groupBox3.Enabled = !CheckBoxesGovFlags[0].Checked;
			if (startUp)
			{
				return;
			}

			if (theSender.Checked)
			{
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, Index, true);
			}
			else
			{
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, Index, false);
			}

			groupBox3.Enabled = !CheckBoxesGovFlags[0].Checked;
		}

		/// <summary>
		/// On EDG6000 only, bit 1 enables the bit 0 and bit 2 boxes, and bit 2 enables the aux
		/// limits group; other devices just write the bit.
		/// </summary>
		private void CheckBoxesLSS_CheckedChanged(object sender, EventArgs e)
		{
			ushort Index = 0;
			var theSender = (System.Windows.Forms.CheckBox)sender;
			Index = NsCommon.Common.GetMapKey<ushort, System.Windows.Forms.CheckBox>(CheckBoxesLSS, theSender);
			if (NsCommon.Common.myName == "EDG6000")
			{
				switch (Index)
				{
					case 1:
						{
							cbLSSFunc0.Enabled = theSender.Checked;
							cbLSSFunc2.Enabled = theSender.Checked;
							break;
						}

					case 2:
						{
							gbAuxLimits.Enabled = cbLSSFunc2.Checked;
							break;
						}
				}
			}

			if (startUp)
			{
				return;
			}

			if (theSender.Checked)
			{
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_LSS_FUNC, Index, true);
			}
			else
			{
				NsCommon.Common.Write_Bit(AFR201Regs.INTERFACE_LSS_FUNC, Index, false);
			}
		}

		/// <summary>
		/// Pauses polling so a tick cannot overwrite the box or use the link in the middle of the
		/// write. It converts the box value to raw through the register's scaling, then returns
		/// focus to Text1; it returns true only when the write status is OK.
		/// </summary>
		private bool SaveTextBoxValue(NsRegTextBox.RegTextBox sender)
		{
			Timer1.Enabled = false;
			CYNOREN_RS232.BaseComm.eCommStats status = SaveValueToUnit(sender.Register, (ushort)MyRegs.Register(sender.Register).ConvertToRaw(sender.Value));
			Text1.Focus();
			Timer1.Enabled = true;
			return status == CYNOREN_RS232.BaseComm.eCommStats.OK;
		}

		/// <summary>
		/// Makes up to 3 writes (the first plus 2 retries). After each write it reads back up to 8
		/// times (the first read plus 7 more) before writing again. A matching read-back is stored
		/// as the cached raw value. Otherwise it reports WriteError and warns the user. When
		/// verification succeeds, the returned status is the status of the last write.
		/// </summary>
		private CYNOREN_RS232.BaseComm.eCommStats SaveValueToUnit(ushort Register, ushort Value)
		{
			int RetryCount = 2;
			int AttemptVerification = 7;
			uint Verification = 65535U;
			Cursor.Current = Cursors.WaitCursor;
			CYNOREN_RS232.BaseComm.eCommStats Status;
			do
			{
				Status = NsCommon.Common.DeviceComm.WriteRegister(Register, Value);
				MyRegs.Register(Register).ConvertToRaw(Value);
				AttemptVerification = 7;
				// seems to write a configuration register sometime takes up to 0.7 of second.
				do
				{
					Verification = NsCommon.Common.DeviceComm.ReadRegister(Register);
				}
				while (Verification != Value && AttemptVerification-- > 0);
			}
			while (Verification != Value && RetryCount-- > 0);
			Cursor.Current = Cursors.Default;
			if (Verification != Value)
			{
				// we didnt save
				MessageBox.Show("Value did not save.");
				Status = CYNOREN_RS232.BaseComm.eCommStats.WriteError;
			}
			else
			{
				// network may have changed it due to showing custom (ex 50.5) value, must
				// retrive unit value
				MyRegs.Register(Register).uValueRaw = Verification;
			}

			return Status;
		}

		/// <summary>
		/// Uses each register's description text as a key in the AFR_Registers resources for the
		/// given culture; when no translation exists, the untranslated description is shown. Labels
		/// without a description slot are skipped, and any failure is shown in a message box.
		/// </summary>
		public void adjustCulture(System.Globalization.CultureInfo culture)
		{
			try
			{
				var resManager = new System.Resources.ResourceManager("SmartVuEC.AFR_Registers", typeof(frmAdvancedSettings).Assembly);
				string translated = null;
				foreach (var item in TextBoxes)
				{
					if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
					{
						NsRegTextBox.RegTextBox registerTextBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
						if (item.Value.Description != null)
						{
							translated = resManager.GetString(MyRegs.Register(registerTextBox.Register).Description, culture);
							if (translated != null)
							{
								item.Value.Description.Text = translated;
							}
							else
							{
								item.Value.Description.Text = MyRegs.Register(registerTextBox.Register).Description;
							}
						}
					}

					if (item.Value.RegisterVal is NsRegLabel.RegLabel)
					{
						NsRegLabel.RegLabel registerLabel = (NsRegLabel.RegLabel)item.Value.RegisterVal;
						if (item.Value.Description != null)
						{
							translated = resManager.GetString(MyRegs.Register(registerLabel.Register).Description, culture);
							if (translated != null)
							{
								item.Value.Description.Text = translated;
							}
							else
							{
								item.Value.Description.Text = MyRegs.Register(registerLabel.Register).Description;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(this, "Translation Failed " + ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
