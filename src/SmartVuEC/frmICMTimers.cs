/*
 * Shows two running-time counters read from a device, refreshing every 500 ms from the Timers
 * tick. Each tick reads the comm status into the status bar. Only when that status is 0 does it
 * clear the ImShutDown flag set by ModbusFail and call DiaplayTimers. DiaplayTimers reads four
 * 16-bit registers, joins them into an engine counter and an ICM counter in seconds, and shows
 * each as years, days and hours:minutes. One shared form is exposed through Default. Closing the
 * form stops the timer and shows frmICM.Default again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NsCommon;

namespace SmartVuEC
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmICMTimers : System.Windows.Forms.Form
	{
															
		const int VK_MENU = 0x12;
		const int VK_SNAPSHOT = 0x2C;
		const int KEYEVENTF_KEYUP = 0x2;
														
		[DllImport("user32", EntryPoint = "MapVirtualKeyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int MapVirtualKey(int wCode, int wMapType);
		[DllImport("user32", EntryPoint = "GetKeyState", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern short GetKeyState(int nVirtKey);
		[DllImport("user32", EntryPoint = "keybd_event", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
																				
															
		static frmICMTimers defaultInstance;

		/// <summary>
		/// Builds a new form whenever none exists or the previous one was disposed. It also hooks
		/// FormClosed so the static reference is dropped, and the next access then creates a fresh
		/// form.
		/// </summary>
		public static frmICMTimers Default
		{
			get
			{
				if (defaultInstance == null || defaultInstance.IsDisposed)
				{
					defaultInstance = new frmICMTimers();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}
					
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}
																
		/// <summary>
		/// Set by ModbusFail and cleared through turnUsON on the next tick whose comm status is 0.
		/// </summary>
		private bool ImShutDown;
																		
		public ToolTip ToolTip1;
		public ToolStripMenuItem mnuBack;
		public ToolStripSeparator mnuSpace2;
		public ToolStripMenuItem mnuAbout;
		public ToolStripMenuItem menuOptions;
		public MenuStrip MainMenu1;
		public Timer Timers;
		public OpenFileDialog CommonDialog1Open;
		public SaveFileDialog CommonDialog1Save;
		public ToolStripStatusLabel _StatusBar1_Panel1;
		public ToolStripStatusLabel _StatusBar1_Panel2;
		public ToolStripStatusLabel _StatusBar1_Panel3;
		public StatusStrip StatusBar1;
		private System.ComponentModel.IContainer components;
		public TextBox Text1;
		public GroupBox Frame1;
		public Label lblENGYR;
		public Label lblO21YR;
		public Label Label13;
		public Label lblENGDY;
		public Label lblO21DY;
		public Label Label1;
		public Label Label3;
		public Label lblTimer1;
		public Label lblTimer2;
		public Label lblO21HM;
		public Label lblENGHM;
		public frmICMTimers()
		{
																		
			InitializeComponent();
		}
		public void mnuBack_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}
		public void cmdStop_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
		}
		public void cmdStopEng_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Writes the StopEngine ping value through Common.SaveToAPing, then warns the user.
			Common.SaveToAPing(AFR201Regs.ePingVal.StopEngine);
			MessageBox.Show("The Engine has been sent a STOP command!", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		public void frmICMTimers_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			{
															
				try
				{
																						
					Cursor.Current = Cursors.WaitCursor;
					// When ResColor is "8", the value labels get plain white instead of the
					// lavender background set in InitializeComponent. Any exception is swallowed,
					// and the cursor is always restored in finally.
					if (Common.ResColor == "8")
					{
						lblENGHM.BackColor = Color.White;
						lblENGDY.BackColor = Color.White;
						lblENGYR.BackColor = Color.White;
						lblO21HM.BackColor = Color.White;
						lblO21DY.BackColor = Color.White;
						lblO21YR.BackColor = Color.White;
					}
																						
				}
				catch
				{
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}
		private void DiaplayTimers()
		{
			
			int highPart = 0;
			int lowPart = 0;
			int engineSeconds;
			int icmSeconds;
			List<ushort> RegisterList;
			// Registers come back in order: [0] low and [1] high word of the ICM counter, then [2]
			// low and [3] high word of the engine counter. If fewer than four are returned, the
			// indexing throws, and Timers_Tick catches it.
			RegisterList = Common.DeviceComm.ReadMultiRegisters((ushort) AFR210Regs.ePRegister.PGesLowEngTm, 4);
			
			// The value is high word * 65536 + low word. For example, a high word of 1 and a low
			// word of 20864 give 86400 seconds, which is one day.
			highPart = ConvToLong(RegisterList[3]) * 65536;
			lowPart = ConvToLong(RegisterList[2]);
			engineSeconds = highPart + lowPart;
			
			highPart = ConvToLong(RegisterList[1]);
			highPart = highPart * 65536;
			lowPart = ConvToLong(RegisterList[0]);
			icmSeconds = highPart + lowPart;

			TimeSpan delta = TimeSpan.FromSeconds(engineSeconds);
			// Years are seconds / 31536000 (365 days of 86400 s), and the day label is Days % 365.
			// For example, 31626061 s shows year "01", day "01", and "01:01".
			lblENGHM.Text = delta.Hours.ToString("00") + ":" + delta.Minutes.ToString("00");
			lblENGDY.Text = (delta.Days % 365).ToString("00");
			lblENGYR.Text = (engineSeconds / 31536000).ToString("00");

			delta = TimeSpan.FromSeconds(icmSeconds);
			lblO21HM.Text = delta.Hours.ToString("00") + ":" + delta.Minutes.ToString("00");
			lblO21DY.Text = (delta.Days % 365).ToString("00");
			lblO21YR.Text = (icmSeconds / 31536000).ToString("00");

		}
		
		/// <summary>
		/// Returns the word's unsigned value from 0 to 65535. Bit 15 is split off and added back as
		/// 32768, so 0x8001 gives 1 + 32768 = 32769.
		/// </summary>
		private int ConvToLong(ushort word)
		{
			int value = word & 32767;  //ConvToLong will clear high bit before converting
			if ((word & 32768) != 0)  //Get High Bit and use as + 32768)
			{
				value = 32768 + value;
			}
			return value;
		}
		public void mnuExit_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}
		public void Timers_Tick(System.Object eventSender, System.EventArgs eventArgs)
		{
			
			try
			{
				Common.DeviceComm.ReadMultiRegisters((ushort) AFR210Regs.ePRegister.PGesLowEngTm, 4);				
				// A return of 0 counts as working communication. Any other value skips the refresh
				// and leaves the last shown values in place.
				if (Common.UpdateStatusBarCommStatus(StatusBar1) == 0)
				{
					if (ImShutDown)
					{
						turnUsON();
					}
					
					DiaplayTimers();
				}
			}
			catch (Exception e)
			{
				// Any failure during a tick, including a short register list, reports the error
				// and closes the form. Closing stops the timer through FormClosed.
				Common.show_error("Timers_Timer " + e.ToString(), this);
				
				Close();
			}
		}
		public void ModbusFail(short Result)
		{
			// Writes to the third status panel and sets the flag that the next successful tick
			// clears.
			StatusBar1.Items[2].Text = "Communications Stopped";
			ImShutDown = true;
		}
		public void turnUsON()
		{
			ImShutDown = false;
		}
		public void mnuAbout_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			frmAbout aboutBox = new frmAbout();
			aboutBox.ShowDialog(this);
		}
		public void frmICMTimers_KeyPress(System.Object eventSender, KeyPressEventArgs eventArgs)
		{
			short KeyAscii = (short)(eventArgs.KeyChar);
			// Esc closes the form. KeyPreview is true, so this fires whichever control has focus.
			// A KeyChar of 0 is marked handled.
			if (KeyAscii == 27)
			{
				Close();
			}
			eventArgs.KeyChar = ((char)KeyAscii);
			if (KeyAscii == 0)
			{
				eventArgs.Handled = true;
			}
		}
		private void frmICMTimers_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The timer is disabled first, so no further tick polls the device. The shared frmICM
			// form is then shown again.
			Timers.Enabled = false;
			frmICM.Default.Show();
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

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmICMTimers));
			this.ToolTip1 = new ToolTip(this.components);
			this.MainMenu1 = new MenuStrip();
			this.menuOptions = new ToolStripMenuItem();
			this.mnuBack = new ToolStripMenuItem();
			this.mnuSpace2 = new ToolStripSeparator();
			this.mnuAbout = new ToolStripMenuItem();
			this.Timers = new Timer(this.components);
			this.CommonDialog1Open = new OpenFileDialog();
			this.CommonDialog1Save = new SaveFileDialog();
			this.StatusBar1 = new StatusStrip();
			this._StatusBar1_Panel1 = new ToolStripStatusLabel();
			this._StatusBar1_Panel2 = new ToolStripStatusLabel();
			this._StatusBar1_Panel3 = new ToolStripStatusLabel();
			this.Text1 = new TextBox();
			this.Frame1 = new GroupBox();
			this.lblENGYR = new Label();
			this.lblO21YR = new Label();
			this.Label13 = new Label();
			this.lblENGDY = new Label();
			this.lblO21DY = new Label();
			this.Label1 = new Label();
			this.Label3 = new Label();
			this.lblTimer1 = new Label();
			this.lblTimer2 = new Label();
			this.lblO21HM = new Label();
			this.lblENGHM = new Label();
			this.MainMenu1.SuspendLayout();
			this.StatusBar1.SuspendLayout();
			this.Frame1.SuspendLayout();
			this.SuspendLayout();
			//
			//MainMenu1
			//
			this.MainMenu1.Items.AddRange(new ToolStripItem[] { this.menuOptions });
			this.MainMenu1.Location = new Point(0, 0);
			this.MainMenu1.Name = "MainMenu1";
			this.MainMenu1.Size = new Size(307, 24);
			this.MainMenu1.TabIndex = 49;
			//
			//menuOptions
			//
			this.menuOptions.DropDownItems.AddRange(new ToolStripItem[] { this.mnuBack, this.mnuSpace2, this.mnuAbout });
			this.menuOptions.Name = "menuOptions";
			this.menuOptions.Size = new Size(63, 20);
			this.menuOptions.Text = "&Options";
			//
			//mnuBack
			//
			this.mnuBack.Name = "mnuBack";
			this.mnuBack.ShortcutKeys = Keys.Control | Keys.B;
			this.mnuBack.Size = new Size(235, 22);
			this.mnuBack.Text = "Back to Main Screen";
			this.mnuBack.Click += new EventHandler(this.mnuBack_Click);
			//
			//mnuSpace2
			//
			this.mnuSpace2.Name = "mnuSpace2";
			this.mnuSpace2.Size = new Size(232, 6);
			//
			//mnuAbout
			//
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new Size(235, 22);
			this.mnuAbout.Text = "About...";
			this.mnuAbout.Click += new EventHandler(this.mnuAbout_Click);
			//
			//Timers
			//
			this.Timers.Enabled = true;
			this.Timers.Interval = 500;
			this.Timers.Tick += new EventHandler(this.Timers_Tick);
			//
			//StatusBar1
			//
			this.StatusBar1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.StatusBar1.Items.AddRange(new ToolStripItem[] { this._StatusBar1_Panel1, this._StatusBar1_Panel2, this._StatusBar1_Panel3 });
			this.StatusBar1.Location = new Point(0, 131);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Size = new Size(307, 22);
			this.StatusBar1.TabIndex = 40;
			//
			//_StatusBar1_Panel1
			//
			this._StatusBar1_Panel1.AutoSize = false;
			this._StatusBar1_Panel1.BorderSides = ToolStripStatusLabelBorderSides.All;
			this._StatusBar1_Panel1.BorderStyle = Border3DStyle.SunkenOuter;
			this._StatusBar1_Panel1.Margin = new Padding(0);
			this._StatusBar1_Panel1.Name = "_StatusBar1_Panel1";
			this._StatusBar1_Panel1.Size = new Size(34, 22);
			this._StatusBar1_Panel1.TextAlign = ContentAlignment.MiddleLeft;
			//
			//_StatusBar1_Panel2
			//
			this._StatusBar1_Panel2.AutoSize = false;
			this._StatusBar1_Panel2.BorderSides = ToolStripStatusLabelBorderSides.All;
			this._StatusBar1_Panel2.BorderStyle = Border3DStyle.SunkenOuter;
			this._StatusBar1_Panel2.Margin = new Padding(0);
			this._StatusBar1_Panel2.Name = "_StatusBar1_Panel2";
			this._StatusBar1_Panel2.Size = new Size(334, 22);
			this._StatusBar1_Panel2.Text = "STATUS";
			this._StatusBar1_Panel2.TextAlign = ContentAlignment.MiddleLeft;
			//
			//_StatusBar1_Panel3
			//
			this._StatusBar1_Panel3.AutoSize = false;
			this._StatusBar1_Panel3.BorderSides = ToolStripStatusLabelBorderSides.All;
			this._StatusBar1_Panel3.BorderStyle = Border3DStyle.SunkenOuter;
			this._StatusBar1_Panel3.Margin = new Padding(0);
			this._StatusBar1_Panel3.Name = "_StatusBar1_Panel3";
			this._StatusBar1_Panel3.Size = new Size(428, 22);
			this._StatusBar1_Panel3.TextAlign = ContentAlignment.MiddleLeft;
			//
			//Text1
			//
			this.Text1.AcceptsReturn = true;
			this.Text1.BackColor = SystemColors.Window;
			this.Text1.Cursor = Cursors.IBeam;
			this.Text1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Text1.ForeColor = SystemColors.WindowText;
			this.Text1.Location = new Point(380, 65);
			this.Text1.MaxLength = 0;
			this.Text1.Name = "Text1";
			this.Text1.RightToLeft = RightToLeft.No;
			this.Text1.Size = new Size(60, 20);
			this.Text1.TabIndex = 44;
			this.Text1.Visible = false;
			//
			//Frame1
			//
			this.Frame1.BackColor = SystemColors.Control;
			this.Frame1.Controls.Add(this.lblENGYR);
			this.Frame1.Controls.Add(this.lblO21YR);
			this.Frame1.Controls.Add(this.Label13);
			this.Frame1.Controls.Add(this.lblENGDY);
			this.Frame1.Controls.Add(this.lblO21DY);
			this.Frame1.Controls.Add(this.Label1);
			this.Frame1.Controls.Add(this.Label3);
			this.Frame1.Controls.Add(this.lblTimer1);
			this.Frame1.Controls.Add(this.lblTimer2);
			this.Frame1.Controls.Add(this.lblO21HM);
			this.Frame1.Controls.Add(this.lblENGHM);
			this.Frame1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Frame1.ForeColor = SystemColors.ControlText;
			this.Frame1.Location = new Point(12, 25);
			this.Frame1.Name = "Frame1";
			this.Frame1.Padding = new Padding(0);
			this.Frame1.RightToLeft = RightToLeft.No;
			this.Frame1.Size = new Size(284, 98);
			this.Frame1.TabIndex = 2;
			this.Frame1.TabStop = false;
			//
			//lblENGYR
			//
			this.lblENGYR.BackColor = Color.FromArgb(192, 192, 255);
			this.lblENGYR.Cursor = Cursors.Default;
			this.lblENGYR.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblENGYR.ForeColor = SystemColors.ControlText;
			this.lblENGYR.Location = new Point(90, 30);
			this.lblENGYR.Name = "lblENGYR";
			this.lblENGYR.RightToLeft = RightToLeft.No;
			this.lblENGYR.Size = new Size(32, 13);
			this.lblENGYR.TabIndex = 36;
			this.lblENGYR.Text = "00";
			this.lblENGYR.TextAlign = ContentAlignment.TopCenter;
			//
			//lblO21YR
			//
			this.lblO21YR.BackColor = Color.FromArgb(192, 192, 255);
			this.lblO21YR.Cursor = Cursors.Default;
			this.lblO21YR.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblO21YR.ForeColor = SystemColors.ControlText;
			this.lblO21YR.Location = new Point(90, 58);
			this.lblO21YR.Name = "lblO21YR";
			this.lblO21YR.RightToLeft = RightToLeft.No;
			this.lblO21YR.Size = new Size(32, 13);
			this.lblO21YR.TabIndex = 35;
			this.lblO21YR.Text = "00";
			this.lblO21YR.TextAlign = ContentAlignment.TopCenter;
			//
			//Label13
			//
			this.Label13.AutoSize = true;
			this.Label13.BackColor = SystemColors.Control;
			this.Label13.Cursor = Cursors.Default;
			this.Label13.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label13.ForeColor = SystemColors.ControlText;
			this.Label13.Location = new Point(91, 12);
			this.Label13.Name = "Label13";
			this.Label13.RightToLeft = RightToLeft.No;
			this.Label13.Size = new Size(31, 14);
			this.Label13.TabIndex = 31;
			this.Label13.Text = "Year";
			this.Label13.TextAlign = ContentAlignment.TopCenter;
			//
			//lblENGDY
			//
			this.lblENGDY.BackColor = Color.FromArgb(192, 192, 255);
			this.lblENGDY.Cursor = Cursors.Default;
			this.lblENGDY.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblENGDY.ForeColor = SystemColors.ControlText;
			this.lblENGDY.Location = new Point(131, 30);
			this.lblENGDY.Name = "lblENGDY";
			this.lblENGDY.RightToLeft = RightToLeft.No;
			this.lblENGDY.Size = new Size(32, 13);
			this.lblENGDY.TabIndex = 30;
			this.lblENGDY.Text = "000";
			this.lblENGDY.TextAlign = ContentAlignment.TopCenter;
			//
			//lblO21DY
			//
			this.lblO21DY.BackColor = Color.FromArgb(192, 192, 255);
			this.lblO21DY.Cursor = Cursors.Default;
			this.lblO21DY.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblO21DY.ForeColor = SystemColors.ControlText;
			this.lblO21DY.Location = new Point(131, 58);
			this.lblO21DY.Name = "lblO21DY";
			this.lblO21DY.RightToLeft = RightToLeft.No;
			this.lblO21DY.Size = new Size(32, 13);
			this.lblO21DY.TabIndex = 29;
			this.lblO21DY.Text = "000";
			this.lblO21DY.TextAlign = ContentAlignment.TopCenter;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = SystemColors.Control;
			this.Label1.Cursor = Cursors.Default;
			this.Label1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label1.ForeColor = SystemColors.ControlText;
			this.Label1.Location = new Point(134, 12);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = RightToLeft.No;
			this.Label1.Size = new Size(26, 14);
			this.Label1.TabIndex = 25;
			this.Label1.Text = "Day";
			this.Label1.TextAlign = ContentAlignment.TopCenter;
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.BackColor = SystemColors.Control;
			this.Label3.Cursor = Cursors.Default;
			this.Label3.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label3.ForeColor = SystemColors.ControlText;
			this.Label3.Location = new Point(171, 12);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = RightToLeft.No;
			this.Label3.Size = new Size(49, 14);
			this.Label3.TabIndex = 20;
			this.Label3.Text = "Hour/Min";
			//
			//lblTimer1
			//
			this.lblTimer1.AutoSize = true;
			this.lblTimer1.BackColor = SystemColors.Control;
			this.lblTimer1.Cursor = Cursors.Default;
			this.lblTimer1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTimer1.ForeColor = SystemColors.ControlText;
			this.lblTimer1.Location = new Point(28, 27);
			this.lblTimer1.Name = "lblTimer1";
			this.lblTimer1.RightToLeft = RightToLeft.No;
			this.lblTimer1.Size = new Size(39, 14);
			this.lblTimer1.TabIndex = 4;
			this.lblTimer1.Text = "Engine";
			//
			//lblTimer2
			//
			this.lblTimer2.AutoSize = true;
			this.lblTimer2.BackColor = SystemColors.Control;
			this.lblTimer2.Cursor = Cursors.Default;
			this.lblTimer2.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTimer2.ForeColor = SystemColors.ControlText;
			this.lblTimer2.Location = new Point(28, 57);
			this.lblTimer2.Name = "lblTimer2";
			this.lblTimer2.RightToLeft = RightToLeft.No;
			this.lblTimer2.Size = new Size(24, 14);
			this.lblTimer2.TabIndex = 7;
			this.lblTimer2.Text = "ICM";
			//
			//lblO21HM
			//
			this.lblO21HM.BackColor = Color.FromArgb(192, 192, 255);
			this.lblO21HM.Cursor = Cursors.Default;
			this.lblO21HM.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblO21HM.ForeColor = SystemColors.ControlText;
			this.lblO21HM.Location = new Point(172, 58);
			this.lblO21HM.Name = "lblO21HM";
			this.lblO21HM.RightToLeft = RightToLeft.No;
			this.lblO21HM.Size = new Size(41, 13);
			this.lblO21HM.TabIndex = 6;
			this.lblO21HM.Text = "00:00";
			this.lblO21HM.TextAlign = ContentAlignment.TopCenter;
			//
			//lblENGHM
			//
			this.lblENGHM.BackColor = Color.FromArgb(192, 192, 255);
			this.lblENGHM.Cursor = Cursors.Default;
			this.lblENGHM.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblENGHM.ForeColor = SystemColors.ControlText;
			this.lblENGHM.Location = new Point(172, 30);
			this.lblENGHM.Name = "lblENGHM";
			this.lblENGHM.RightToLeft = RightToLeft.No;
			this.lblENGHM.Size = new Size(41, 13);
			this.lblENGHM.TabIndex = 3;
			this.lblENGHM.Text = "00:00";
			this.lblENGHM.TextAlign = ContentAlignment.TopCenter;
			//
			//frmICMTimers
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(307, 153);
			this.Controls.Add(this.Frame1);
			this.Controls.Add(this.Text1);
			this.Controls.Add(this.StatusBar1);
			this.Controls.Add(this.MainMenu1);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Location = new Point(3, 49);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmICMTimers";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Timers";
			this.Load += new EventHandler(this.frmICMTimers_Load);
			this.FormClosed += new FormClosedEventHandler(this.frmICMTimers_FormClosed);
			this.KeyPress += new KeyPressEventHandler(this.frmICMTimers_KeyPress);
			this.MainMenu1.ResumeLayout(false);
			this.MainMenu1.PerformLayout();
			this.StatusBar1.ResumeLayout(false);
			this.StatusBar1.PerformLayout();
			this.Frame1.ResumeLayout(false);
			this.Frame1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
																
	}
}  //end namespace
