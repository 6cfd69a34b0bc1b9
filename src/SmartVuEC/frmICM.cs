/*
 * The ICM200 main window. On load it sets up the link, reads the firmware version and build date,
 * and starts a half-second timer. Each tick reads 14 registers starting at the cylinder count and
 * shows the link state. The timers and diagnostics menus are enabled only while that read
 * succeeds. The firmware read is retried until it works, and while the dwell window is open the
 * tick writes 13 values into it. Menu choices that open other windows close this one with
 * Common.quitTemp set, so the program keeps running; an ordinary close exits the program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYNOREN_RS232;
using NsCommon;

namespace SmartVuEC
{
    /// <summary>
    /// The ICM200 ignition module's main window: the module's software version and build date, the link state,
    /// and the ICM windows (run timers, cylinder dwell, Diagnostics). While the dwell window is open its timer
    /// keeps it fed. Closing it ends the program unless Common.quitTemp is set (it then hands over to another window).
    /// </summary>
    public partial class frmICM : Form
    {
        /// <summary>
        /// A single shared instance, reset to null on close so that the next Default builds a fresh
        /// form.
        /// </summary>
        private static frmICM defaultInstance;

        public static frmICM Default
        {
            get
            {
                // A disposed form cannot be shown again, so a new one is made.
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmICM();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private IContainer components;
        public MenuStrip MainMenu1;
        public ToolStripMenuItem menuFile;
        public ToolStripMenuItem mnuExit;
        public ToolStripMenuItem menuOptions;
        public ToolStripMenuItem mnuICMTimers;
        public ToolStripMenuItem mnuDwell;
        public ToolStripMenuItem mnuDiag;
        public GroupBox fraInfo;
        public Label lblSoftVersCap;
        public Label lblSoftVers;
        public Label lblBuildCap;
        public Label lblBuild;
        public StatusStrip StatusBar1;
        public ToolStripStatusLabel _StatusBar1_Panel1;
        public ToolStripStatusLabel _StatusBar1_Panel2;
        public ToolStripStatusLabel _StatusBar1_Panel3;
        public Timer Timer1;
        /// <summary>
        /// Set once the firmware read succeeds, so later ticks stop retrying it.
        /// </summary>
        private bool infoRead;

        public frmICM()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmICM));
            this.MainMenu1 = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.menuOptions = new ToolStripMenuItem();
            this.mnuICMTimers = new ToolStripMenuItem();
            this.mnuDwell = new ToolStripMenuItem();
            this.mnuDiag = new ToolStripMenuItem();
            this.fraInfo = new GroupBox();
            this.lblSoftVersCap = new Label();
            this.lblSoftVers = new Label();
            this.lblBuildCap = new Label();
            this.lblBuild = new Label();
            this.StatusBar1 = new StatusStrip();
            this._StatusBar1_Panel1 = new ToolStripStatusLabel();
            this._StatusBar1_Panel2 = new ToolStripStatusLabel();
            this._StatusBar1_Panel3 = new ToolStripStatusLabel();
            this.Timer1 = new Timer(this.components);
            this.MainMenu1.SuspendLayout();
            this.fraInfo.SuspendLayout();
            this.StatusBar1.SuspendLayout();
            this.SuspendLayout();
            //
            // MainMenu1
            //
            this.MainMenu1.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuOptions });
            this.MainMenu1.Name = "MainMenu1";
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            this.menuOptions.DropDownItems.AddRange(new ToolStripItem[] { this.mnuICMTimers, this.mnuDwell, this.mnuDiag });
            this.menuOptions.Name = "menuOptions";
            resources.ApplyResources(this.menuOptions, "menuOptions");
            this.mnuICMTimers.Name = "mnuICMTimers";
            resources.ApplyResources(this.mnuICMTimers, "mnuICMTimers");
            this.mnuICMTimers.Click += new EventHandler(this.mnuICMTimers_Click);
            this.mnuDwell.Name = "mnuDwell";
            resources.ApplyResources(this.mnuDwell, "mnuDwell");
            this.mnuDwell.Click += new EventHandler(this.mnuDwell_Click);
            this.mnuDiag.Name = "mnuDiag";
            resources.ApplyResources(this.mnuDiag, "mnuDiag");
            this.mnuDiag.Click += new EventHandler(this.mnuDiag_Click);
            //
            // fraInfo
            //
            this.fraInfo.Controls.Add(this.lblSoftVersCap);
            this.fraInfo.Controls.Add(this.lblSoftVers);
            this.fraInfo.Controls.Add(this.lblBuildCap);
            this.fraInfo.Controls.Add(this.lblBuild);
            this.fraInfo.Name = "fraInfo";
            resources.ApplyResources(this.fraInfo, "fraInfo");
            this.lblSoftVersCap.Name = "lblSoftVersCap";
            resources.ApplyResources(this.lblSoftVersCap, "lblSoftVersCap");
            this.lblSoftVers.Name = "lblSoftVers";
            this.lblSoftVers.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSoftVers, "lblSoftVers");
            this.lblBuildCap.Name = "lblBuildCap";
            resources.ApplyResources(this.lblBuildCap, "lblBuildCap");
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBuild, "lblBuild");
            //
            // StatusBar1
            //
            this.StatusBar1.Items.AddRange(new ToolStripItem[] { this._StatusBar1_Panel1, this._StatusBar1_Panel2, this._StatusBar1_Panel3 });
            this.StatusBar1.Name = "StatusBar1";
            this._StatusBar1_Panel1.AutoSize = false;
            this._StatusBar1_Panel1.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel1.Name = "_StatusBar1_Panel1";
            resources.ApplyResources(this._StatusBar1_Panel1, "_StatusBar1_Panel1");
            this._StatusBar1_Panel2.AutoSize = false;
            this._StatusBar1_Panel2.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel2.Name = "_StatusBar1_Panel2";
            resources.ApplyResources(this._StatusBar1_Panel2, "_StatusBar1_Panel2");
            this._StatusBar1_Panel3.BorderSides = ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel3.Spring = true;
            this._StatusBar1_Panel3.Name = "_StatusBar1_Panel3";
            //
            // Timer1
            //
            this.Timer1.Interval = 500;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            //
            // frmICM
            //
            this.Controls.Add(this.fraInfo);
            this.Controls.Add(this.StatusBar1);
            this.Controls.Add(this.MainMenu1);
            this.MainMenuStrip = this.MainMenu1;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmICM";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.frmICM_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmICM_FormClosed);
            this.MainMenu1.ResumeLayout(false);
            this.MainMenu1.PerformLayout();
            this.fraInfo.ResumeLayout(false);
            this.StatusBar1.ResumeLayout(false);
            this.StatusBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmICM_Load(object sender, EventArgs e)
        {
            Common.setupSystem();
            ReadAndDisplayFirmwareInfo();
            Common.UpdateStatusBarCommStatus(StatusBar1);
            Timer1.Enabled = true;
        }

        private void ReadAndDisplayFirmwareInfo()
        {
            string swv = "";
            string build = "";
            // On failure the labels keep their text and infoRead stays false, so the next good
            // tick tries again.
            if (Common.ReadDevInfo((ushort)AFR210Regs.ePRegister.PGesSoftwareVersion, ref swv, ref build) == BaseComm.eCommStats.OK)
            {
                lblSoftVers.Text = swv;
                lblBuild.Text = build;
                infoRead = true;
            }
        }

        /// <summary>Checks the link, keeps Common.ICMCylinderCount and, while it is open, the dwell window up to date.</summary>
        public void Timer1_Tick(object sender, EventArgs e)
        {
            // One read covers the cylinder count at the start and the 13 dwell values after it.
            List<ushort> read = Common.DeviceComm.ReadMultiRegisters((ushort)AFR210Regs.ePRegister.PGesCylinderCount, 14);
            // A short answer counts as offline, so the read[i + 1] indexing below stays inside the
            // 14 values.
            if (Common.UpdateStatusBarCommStatus(StatusBar1) != 0 || read.Count != 14)
            {
                OnLineEnable(false);
                return;
            }
            OnLineEnable(true);
            if (!infoRead)
            {
                ReadAndDisplayFirmwareInfo();
            }
            short cylinders = (short)read[0];
            // The comparison must come before the store, so EnableFields runs only when the count
            // actually changes.
            bool changed = cylinders != Common.ICMCylinderCount;
            Common.ICMCylinderCount = cylinders;
            if (frmICMdwell.Default.IamOpen)
            {
                if (changed)
                {
                    frmICMdwell.Default.EnableFields(cylinders);
                }
                for (short i = 0; i <= 12; i++)
                {
                    // Values are shown in hundredths: a raw 1250 shows as 12.50.
                    frmICMdwell.Default.TextBoxes[i].Text = (read[i + 1] / 100.0).ToString("F2");
                }
            }
        }

        private void OnLineEnable(bool Enable)
        {
            // mnuDwell is not touched here, so it stays enabled while offline.
            mnuICMTimers.Enabled = Enable;
            mnuDiag.Enabled = Enable;
        }

        /// <summary>Closes this window without ending the program (another window takes over).</summary>
        public void CloseICM()
        {
            // Set before Close so that frmICM_FormClosed skips Application.Exit; that handler then
            // resets it to false.
            Common.quitTemp = true;
            Timer1.Enabled = false;
            Close();
            Dispose();
        }

        public void mnuICMTimers_Click(object sender, EventArgs e)
        {
            CloseICM();
            frmICMTimers.Default.Show();
        }

        public void mnuDwell_Click(object sender, EventArgs e)
        {
            // Shown with this window as its owner. Activate brings it to the front if it was
            // already open.
            frmICMdwell.Default.Show(this);
            frmICMdwell.Default.Activate();
        }

        public void mnuDiag_Click(object sender, EventArgs e)
        {
            // The position is copied before CloseICM disposes this window.
            frmTimers.Default.Top = Top;
            frmTimers.Default.Left = Left;
            CloseICM();
            frmTimers.Default.Show();
        }

        public void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmICM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped so that no tick runs against a closed form.
            Timer1.Enabled = false;
            if (Common.quitTemp == false)
            {
                Application.Exit();
            }
            // Reset so that the next window closed in the normal way ends the program.
            Common.quitTemp = false;
        }
    }
}
