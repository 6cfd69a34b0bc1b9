using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SmartVuEC
{
    [DesignerGenerated()]
    public partial class frmTimers : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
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

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var DataGridViewCellStyle1 = new DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimers));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MainMenu1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpace5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPass = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpace2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.Timers = new System.Windows.Forms.Timer(this.components);
            this.CommonDialog1Open = new System.Windows.Forms.OpenFileDialog();
            this.CommonDialog1Save = new System.Windows.Forms.SaveFileDialog();
            this.sstDiag = new System.Windows.Forms.TabControl();
            this._sstDiag_TabPage0 = new System.Windows.Forms.TabPage();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.fraSDG = new System.Windows.Forms.GroupBox();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdResCOL = new System.Windows.Forms.Button();
            this.cmdResALL = new System.Windows.Forms.Button();
            this.cmdResMAP = new System.Windows.Forms.Button();
            this.cmdResO22 = new System.Windows.Forms.Button();
            this.cmdResO21 = new System.Windows.Forms.Button();
            this.cmdResENG = new System.Windows.Forms.Button();
            this.lblENGYR = new System.Windows.Forms.Label();
            this.lblO21YR = new System.Windows.Forms.Label();
            this.lblO22YR = new System.Windows.Forms.Label();
            this.lblMAPYR = new System.Windows.Forms.Label();
            this.lblCOLYR = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.lblENGDY = new System.Windows.Forms.Label();
            this.lblO21DY = new System.Windows.Forms.Label();
            this.lblO22DY = new System.Windows.Forms.Label();
            this.lblMAPDY = new System.Windows.Forms.Label();
            this.lblCOLDY = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblTimer5 = new System.Windows.Forms.Label();
            this.lblTimer1 = new System.Windows.Forms.Label();
            this.lblTimer4 = new System.Windows.Forms.Label();
            this.lblTimer3 = new System.Windows.Forms.Label();
            this.lblTimer2 = new System.Windows.Forms.Label();
            this.lblCOLHM = new System.Windows.Forms.Label();
            this.lblMAPHM = new System.Windows.Forms.Label();
            this.lblO22HM = new System.Windows.Forms.Label();
            this.lblO21HM = new System.Windows.Forms.Label();
            this.lblENGHM = new System.Windows.Forms.Label();
            this._sstDiag_TabPage1 = new System.Windows.Forms.TabPage();
            this.pGridHolder = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.cmdScan = new System.Windows.Forms.Button();
            this.cmdStop = new System.Windows.Forms.Button();
            this.cmdClearLog = new System.Windows.Forms.Button();
            this.StatusBar1 = new System.Windows.Forms.StatusStrip();
            this._StatusBar1_Panel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._StatusBar1_Panel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this._StatusBar1_Panel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainMenu1.SuspendLayout();
            this.sstDiag.SuspendLayout();
            this._sstDiag_TabPage0.SuspendLayout();
            this.Frame1.SuspendLayout();
            this._sstDiag_TabPage1.SuspendLayout();
            this.pGridHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.StatusBar1.SuspendLayout();
            this.SuspendLayout();
            //
            //MainMenu1
            //
            this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFile, this.menuOptions });
            this.MainMenu1.Location = new System.Drawing.Point(0, 0);
            this.MainMenu1.Name = "MainMenu1";
            this.MainMenu1.Size = new System.Drawing.Size(565, 24);
            this.MainMenu1.TabIndex = 49;
            //
            //mnuFile
            //
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPrint, this.mnuSpace5, this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(40, 20);
            this.mnuFile.Text = "&File";
            //
            //mnuPrint
            //
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(158, 22);
            this.mnuPrint.Text = "Print Screen...";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            //
            //mnuSpace5
            //
            this.mnuSpace5.Name = "mnuSpace5";
            this.mnuSpace5.Size = new System.Drawing.Size(155, 6);
            //
            //mnuExit
            //
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(158, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            //
            //menuOptions
            //
            this.menuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuBack, this.mnuPass, this.mnuSpace2, this.mnuAbout });
            this.menuOptions.Name = "menuOptions";
            this.menuOptions.Size = new System.Drawing.Size(63, 20);
            this.menuOptions.Text = "&Options";
            //
            //mnuBack
            //
            this.mnuBack.Name = "mnuBack";
            this.mnuBack.ShortcutKeys = Keys.Control | Keys.B;
            this.mnuBack.Size = new System.Drawing.Size(235, 22);
            this.mnuBack.Text = "Back to Main Screen";
            this.mnuBack.Click += new System.EventHandler(this.mnuBack_Click);
            //
            //mnuPass
            //
            this.mnuPass.Name = "mnuPass";
            this.mnuPass.Size = new System.Drawing.Size(235, 22);
            this.mnuPass.Text = "Password";
            this.mnuPass.Click += new System.EventHandler(this.mnuPass_Click);
            //
            //mnuSpace2
            //
            this.mnuSpace2.Name = "mnuSpace2";
            this.mnuSpace2.Size = new System.Drawing.Size(232, 6);
            //
            //mnuAbout
            //
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(235, 22);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            //
            //Timers
            //
            this.Timers.Enabled = true;
            this.Timers.Interval = 500;
            this.Timers.Tick += new System.EventHandler(this.Timers_Tick);
            //
            //sstDiag
            //
            this.sstDiag.Controls.Add(this._sstDiag_TabPage0);
            this.sstDiag.Controls.Add(this._sstDiag_TabPage1);
            this.sstDiag.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sstDiag.ItemSize = new System.Drawing.Size(42, 18);
            this.sstDiag.Location = new System.Drawing.Point(0, 22);
            this.sstDiag.Name = "sstDiag";
            this.sstDiag.SelectedIndex = 1;
            this.sstDiag.Size = new System.Drawing.Size(555, 396);
            this.sstDiag.TabIndex = 0;
            this.sstDiag.SelectedIndexChanged += new System.EventHandler(this.sstDiag_SelectedIndexChanged);
            //
            //_sstDiag_TabPage0
            //
            this._sstDiag_TabPage0.Controls.Add(this.Frame1);
            this._sstDiag_TabPage0.Location = new System.Drawing.Point(4, 22);
            this._sstDiag_TabPage0.Name = "_sstDiag_TabPage0";
            this._sstDiag_TabPage0.Size = new System.Drawing.Size(547, 370);
            this._sstDiag_TabPage0.TabIndex = 0;
            this._sstDiag_TabPage0.Text = "Timers";
            this._sstDiag_TabPage0.UseVisualStyleBackColor = true;
            //
            //Frame1
            //
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Controls.Add(this.fraSDG);
            this.Frame1.Controls.Add(this.cmdRefresh);
            this.Frame1.Controls.Add(this.cmdResCOL);
            this.Frame1.Controls.Add(this.cmdResALL);
            this.Frame1.Controls.Add(this.cmdResMAP);
            this.Frame1.Controls.Add(this.cmdResO22);
            this.Frame1.Controls.Add(this.cmdResO21);
            this.Frame1.Controls.Add(this.cmdResENG);
            this.Frame1.Controls.Add(this.lblENGYR);
            this.Frame1.Controls.Add(this.lblO21YR);
            this.Frame1.Controls.Add(this.lblO22YR);
            this.Frame1.Controls.Add(this.lblMAPYR);
            this.Frame1.Controls.Add(this.lblCOLYR);
            this.Frame1.Controls.Add(this.Label13);
            this.Frame1.Controls.Add(this.lblENGDY);
            this.Frame1.Controls.Add(this.lblO21DY);
            this.Frame1.Controls.Add(this.lblO22DY);
            this.Frame1.Controls.Add(this.lblMAPDY);
            this.Frame1.Controls.Add(this.lblCOLDY);
            this.Frame1.Controls.Add(this.Label1);
            this.Frame1.Controls.Add(this.Label3);
            this.Frame1.Controls.Add(this.lblTimer5);
            this.Frame1.Controls.Add(this.lblTimer1);
            this.Frame1.Controls.Add(this.lblTimer4);
            this.Frame1.Controls.Add(this.lblTimer3);
            this.Frame1.Controls.Add(this.lblTimer2);
            this.Frame1.Controls.Add(this.lblCOLHM);
            this.Frame1.Controls.Add(this.lblMAPHM);
            this.Frame1.Controls.Add(this.lblO22HM);
            this.Frame1.Controls.Add(this.lblO21HM);
            this.Frame1.Controls.Add(this.lblENGHM);
            this.Frame1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame1.Location = new System.Drawing.Point(23, 41);
            this.Frame1.Name = "Frame1";
            this.Frame1.Padding = new System.Windows.Forms.Padding(0);
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(348, 206);
            this.Frame1.TabIndex = 2;
            this.Frame1.TabStop = false;
            //
            //fraSDG
            //
            this.fraSDG.BackColor = System.Drawing.SystemColors.Control;
            this.fraSDG.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fraSDG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraSDG.Location = new System.Drawing.Point(29, 81);
            this.fraSDG.Name = "fraSDG";
            this.fraSDG.Padding = new System.Windows.Forms.Padding(0);
            this.fraSDG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraSDG.Size = new System.Drawing.Size(299, 94);
            this.fraSDG.TabIndex = 41;
            this.fraSDG.TabStop = false;
            this.fraSDG.Visible = false;
            //
            //cmdRefresh
            //
            this.cmdRefresh.AutoSize = true;
            this.cmdRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRefresh.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRefresh.Location = new System.Drawing.Point(29, 175);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRefresh.Size = new System.Drawing.Size(63, 24);
            this.cmdRefresh.TabIndex = 19;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = false;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            //
            //cmdResCOL
            //
            this.cmdResCOL.AutoSize = true;
            this.cmdResCOL.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResCOL.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdResCOL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdResCOL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResCOL.Location = new System.Drawing.Point(275, 139);
            this.cmdResCOL.Name = "cmdResCOL";
            this.cmdResCOL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdResCOL.Size = new System.Drawing.Size(45, 24);
            this.cmdResCOL.TabIndex = 18;
            this.cmdResCOL.Text = "Reset";
            this.cmdResCOL.UseVisualStyleBackColor = false;
            this.cmdResCOL.Visible = false;
            //
            //cmdResALL
            //
            this.cmdResALL.AutoSize = true;
            this.cmdResALL.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResALL.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdResALL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdResALL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResALL.Location = new System.Drawing.Point(253, 175);
            this.cmdResALL.Name = "cmdResALL";
            this.cmdResALL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdResALL.Size = new System.Drawing.Size(63, 24);
            this.cmdResALL.TabIndex = 15;
            this.cmdResALL.Text = "All Reset";
            this.cmdResALL.UseVisualStyleBackColor = false;
            this.cmdResALL.Click += new System.EventHandler(this.cmdResALL_Click);
            //
            //cmdResMAP
            //
            this.cmdResMAP.AutoSize = true;
            this.cmdResMAP.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResMAP.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdResMAP.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdResMAP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResMAP.Location = new System.Drawing.Point(275, 111);
            this.cmdResMAP.Name = "cmdResMAP";
            this.cmdResMAP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdResMAP.Size = new System.Drawing.Size(45, 24);
            this.cmdResMAP.TabIndex = 14;
            this.cmdResMAP.Text = "Reset";
            this.cmdResMAP.UseVisualStyleBackColor = false;
            this.cmdResMAP.Visible = false;
            //
            //cmdResO22
            //
            this.cmdResO22.AutoSize = true;
            this.cmdResO22.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResO22.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdResO22.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdResO22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResO22.Location = new System.Drawing.Point(275, 81);
            this.cmdResO22.Name = "cmdResO22";
            this.cmdResO22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdResO22.Size = new System.Drawing.Size(45, 24);
            this.cmdResO22.TabIndex = 11;
            this.cmdResO22.Text = "Reset";
            this.cmdResO22.UseVisualStyleBackColor = false;
            this.cmdResO22.Click += new System.EventHandler(this.cmdResO22_Click);
            //
            //cmdResO21
            //
            this.cmdResO21.AutoSize = true;
            this.cmdResO21.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResO21.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdResO21.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdResO21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResO21.Location = new System.Drawing.Point(275, 53);
            this.cmdResO21.Name = "cmdResO21";
            this.cmdResO21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdResO21.Size = new System.Drawing.Size(45, 24);
            this.cmdResO21.TabIndex = 8;
            this.cmdResO21.Text = "Reset";
            this.cmdResO21.UseVisualStyleBackColor = false;
            this.cmdResO21.Click += new System.EventHandler(this.cmdResO21_Click);
            //
            //cmdResENG
            //
            this.cmdResENG.AutoSize = true;
            this.cmdResENG.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResENG.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdResENG.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdResENG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResENG.Location = new System.Drawing.Point(275, 26);
            this.cmdResENG.Name = "cmdResENG";
            this.cmdResENG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdResENG.Size = new System.Drawing.Size(45, 24);
            this.cmdResENG.TabIndex = 5;
            this.cmdResENG.Text = "Reset";
            this.cmdResENG.UseVisualStyleBackColor = false;
            this.cmdResENG.Click += new System.EventHandler(this.cmdResENG_Click);
            //
            //lblENGYR
            //
            this.lblENGYR.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblENGYR.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblENGYR.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblENGYR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblENGYR.Location = new System.Drawing.Point(138, 30);
            this.lblENGYR.Name = "lblENGYR";
            this.lblENGYR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblENGYR.Size = new System.Drawing.Size(32, 13);
            this.lblENGYR.TabIndex = 36;
            this.lblENGYR.Text = "00";
            this.lblENGYR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblO21YR
            //
            this.lblO21YR.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblO21YR.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblO21YR.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblO21YR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblO21YR.Location = new System.Drawing.Point(138, 58);
            this.lblO21YR.Name = "lblO21YR";
            this.lblO21YR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblO21YR.Size = new System.Drawing.Size(32, 13);
            this.lblO21YR.TabIndex = 35;
            this.lblO21YR.Text = "00";
            this.lblO21YR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblO22YR
            //
            this.lblO22YR.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblO22YR.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblO22YR.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblO22YR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblO22YR.Location = new System.Drawing.Point(138, 85);
            this.lblO22YR.Name = "lblO22YR";
            this.lblO22YR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblO22YR.Size = new System.Drawing.Size(32, 13);
            this.lblO22YR.TabIndex = 34;
            this.lblO22YR.Text = "00";
            this.lblO22YR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblMAPYR
            //
            this.lblMAPYR.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblMAPYR.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMAPYR.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMAPYR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMAPYR.Location = new System.Drawing.Point(138, 113);
            this.lblMAPYR.Name = "lblMAPYR";
            this.lblMAPYR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMAPYR.Size = new System.Drawing.Size(32, 13);
            this.lblMAPYR.TabIndex = 33;
            this.lblMAPYR.Text = "00";
            this.lblMAPYR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblCOLYR
            //
            this.lblCOLYR.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblCOLYR.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCOLYR.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCOLYR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCOLYR.Location = new System.Drawing.Point(138, 141);
            this.lblCOLYR.Name = "lblCOLYR";
            this.lblCOLYR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLYR.Size = new System.Drawing.Size(32, 13);
            this.lblCOLYR.TabIndex = 32;
            this.lblCOLYR.Text = "00";
            this.lblCOLYR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //Label13
            //
            this.Label13.AutoSize = true;
            this.Label13.BackColor = System.Drawing.SystemColors.Control;
            this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label13.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label13.Location = new System.Drawing.Point(138, 12);
            this.Label13.Name = "Label13";
            this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label13.Size = new System.Drawing.Size(31, 14);
            this.Label13.TabIndex = 31;
            this.Label13.Text = "Year";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblENGDY
            //
            this.lblENGDY.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblENGDY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblENGDY.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblENGDY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblENGDY.Location = new System.Drawing.Point(179, 30);
            this.lblENGDY.Name = "lblENGDY";
            this.lblENGDY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblENGDY.Size = new System.Drawing.Size(32, 13);
            this.lblENGDY.TabIndex = 30;
            this.lblENGDY.Text = "000";
            this.lblENGDY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblO21DY
            //
            this.lblO21DY.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblO21DY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblO21DY.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblO21DY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblO21DY.Location = new System.Drawing.Point(179, 58);
            this.lblO21DY.Name = "lblO21DY";
            this.lblO21DY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblO21DY.Size = new System.Drawing.Size(32, 13);
            this.lblO21DY.TabIndex = 29;
            this.lblO21DY.Text = "000";
            this.lblO21DY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblO22DY
            //
            this.lblO22DY.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblO22DY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblO22DY.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblO22DY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblO22DY.Location = new System.Drawing.Point(179, 85);
            this.lblO22DY.Name = "lblO22DY";
            this.lblO22DY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblO22DY.Size = new System.Drawing.Size(32, 13);
            this.lblO22DY.TabIndex = 28;
            this.lblO22DY.Text = "000";
            this.lblO22DY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblMAPDY
            //
            this.lblMAPDY.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblMAPDY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMAPDY.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMAPDY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMAPDY.Location = new System.Drawing.Point(179, 113);
            this.lblMAPDY.Name = "lblMAPDY";
            this.lblMAPDY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMAPDY.Size = new System.Drawing.Size(32, 13);
            this.lblMAPDY.TabIndex = 27;
            this.lblMAPDY.Text = "000";
            this.lblMAPDY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblCOLDY
            //
            this.lblCOLDY.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblCOLDY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCOLDY.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCOLDY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCOLDY.Location = new System.Drawing.Point(179, 141);
            this.lblCOLDY.Name = "lblCOLDY";
            this.lblCOLDY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLDY.Size = new System.Drawing.Size(32, 13);
            this.lblCOLDY.TabIndex = 26;
            this.lblCOLDY.Text = "000";
            this.lblCOLDY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(182, 12);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(26, 14);
            this.Label1.TabIndex = 25;
            this.Label1.Text = "Day";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(219, 12);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(49, 14);
            this.Label3.TabIndex = 20;
            this.Label3.Text = "Hour/Min";
            //
            //lblTimer5
            //
            this.lblTimer5.AutoSize = true;
            this.lblTimer5.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimer5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimer5.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTimer5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimer5.Location = new System.Drawing.Point(26, 140);
            this.lblTimer5.Name = "lblTimer5";
            this.lblTimer5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimer5.Size = new System.Drawing.Size(112, 14);
            this.lblTimer5.TabIndex = 17;
            this.lblTimer5.Text = "Engine Not Resettable";
            //
            //lblTimer1
            //
            this.lblTimer1.AutoSize = true;
            this.lblTimer1.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimer1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTimer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimer1.Location = new System.Drawing.Point(26, 29);
            this.lblTimer1.Name = "lblTimer1";
            this.lblTimer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimer1.Size = new System.Drawing.Size(39, 14);
            this.lblTimer1.TabIndex = 4;
            this.lblTimer1.Text = "Engine";
            //
            //lblTimer4
            //
            this.lblTimer4.AutoSize = true;
            this.lblTimer4.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimer4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimer4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTimer4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimer4.Location = new System.Drawing.Point(26, 112);
            this.lblTimer4.Name = "lblTimer4";
            this.lblTimer4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimer4.Size = new System.Drawing.Size(101, 14);
            this.lblTimer4.TabIndex = 13;
            this.lblTimer4.Text = "AFR Not Resettable";
            //
            //lblTimer3
            //
            this.lblTimer3.AutoSize = true;
            this.lblTimer3.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimer3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimer3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTimer3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimer3.Location = new System.Drawing.Point(26, 84);
            this.lblTimer3.Name = "lblTimer3";
            this.lblTimer3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimer3.Size = new System.Drawing.Size(75, 14);
            this.lblTimer3.TabIndex = 10;
            this.lblTimer3.Text = "Oxygen POST";
            //
            //lblTimer2
            //
            this.lblTimer2.AutoSize = true;
            this.lblTimer2.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimer2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTimer2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimer2.Location = new System.Drawing.Point(26, 57);
            this.lblTimer2.Name = "lblTimer2";
            this.lblTimer2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimer2.Size = new System.Drawing.Size(67, 14);
            this.lblTimer2.TabIndex = 7;
            this.lblTimer2.Text = "Oxygen PRE";
            //
            //lblCOLHM
            //
            this.lblCOLHM.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblCOLHM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCOLHM.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCOLHM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCOLHM.Location = new System.Drawing.Point(220, 141);
            this.lblCOLHM.Name = "lblCOLHM";
            this.lblCOLHM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLHM.Size = new System.Drawing.Size(41, 13);
            this.lblCOLHM.TabIndex = 16;
            this.lblCOLHM.Text = "00:00";
            this.lblCOLHM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblMAPHM
            //
            this.lblMAPHM.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblMAPHM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMAPHM.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMAPHM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMAPHM.Location = new System.Drawing.Point(220, 113);
            this.lblMAPHM.Name = "lblMAPHM";
            this.lblMAPHM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMAPHM.Size = new System.Drawing.Size(41, 13);
            this.lblMAPHM.TabIndex = 12;
            this.lblMAPHM.Text = "00:00";
            this.lblMAPHM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblO22HM
            //
            this.lblO22HM.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblO22HM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblO22HM.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblO22HM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblO22HM.Location = new System.Drawing.Point(220, 85);
            this.lblO22HM.Name = "lblO22HM";
            this.lblO22HM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblO22HM.Size = new System.Drawing.Size(41, 13);
            this.lblO22HM.TabIndex = 9;
            this.lblO22HM.Text = "00:00";
            this.lblO22HM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblO21HM
            //
            this.lblO21HM.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblO21HM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblO21HM.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblO21HM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblO21HM.Location = new System.Drawing.Point(220, 58);
            this.lblO21HM.Name = "lblO21HM";
            this.lblO21HM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblO21HM.Size = new System.Drawing.Size(41, 13);
            this.lblO21HM.TabIndex = 6;
            this.lblO21HM.Text = "00:00";
            this.lblO21HM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblENGHM
            //
            this.lblENGHM.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblENGHM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblENGHM.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblENGHM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblENGHM.Location = new System.Drawing.Point(220, 30);
            this.lblENGHM.Name = "lblENGHM";
            this.lblENGHM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblENGHM.Size = new System.Drawing.Size(41, 13);
            this.lblENGHM.TabIndex = 3;
            this.lblENGHM.Text = "00:00";
            this.lblENGHM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //_sstDiag_TabPage1
            //
            this._sstDiag_TabPage1.Controls.Add(this.pGridHolder);
            this._sstDiag_TabPage1.Controls.Add(this.lblTotal);
            this._sstDiag_TabPage1.Controls.Add(this.Label4);
            this._sstDiag_TabPage1.Controls.Add(this.cmdScan);
            this._sstDiag_TabPage1.Controls.Add(this.cmdStop);
            this._sstDiag_TabPage1.Controls.Add(this.cmdClearLog);
            this._sstDiag_TabPage1.Location = new System.Drawing.Point(4, 22);
            this._sstDiag_TabPage1.Name = "_sstDiag_TabPage1";
            this._sstDiag_TabPage1.Size = new System.Drawing.Size(547, 370);
            this._sstDiag_TabPage1.TabIndex = 1;
            this._sstDiag_TabPage1.Text = "Logging";
            this._sstDiag_TabPage1.UseVisualStyleBackColor = true;
            //
            //pGridHolder
            //
            this.pGridHolder.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pGridHolder.Controls.Add(this.dataGridView1);
            this.pGridHolder.Location = new System.Drawing.Point(8, 45);
            this.pGridHolder.Name = "pGridHolder";
            this.pGridHolder.Size = new System.Drawing.Size(525, 267);
            this.pGridHolder.TabIndex = 50;
            //
            //dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            DataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID, this.Column1, this.ColTime });
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(525, 267);
            this.dataGridView1.TabIndex = 0;
            //
            //ID
            //
            this.ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ID.FillWeight = 130.0f;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 41;
            //
            //Column1
            //
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Description";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            //
            //ColTime
            //
            this.ColTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ColTime.HeaderText = "Time";
            this.ColTime.Name = "ColTime";
            this.ColTime.ReadOnly = true;
            this.ColTime.Width = 54;
            //
            //lblTotal
            //
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.lblTotal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTotal.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotal.Location = new System.Drawing.Point(304, 341);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotal.Size = new System.Drawing.Size(13, 14);
            this.lblTotal.TabIndex = 42;
            this.lblTotal.Text = "0";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(273, 341);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(33, 14);
            this.Label4.TabIndex = 43;
            this.Label4.Text = "Total:";
            //
            //cmdScan
            //
            this.cmdScan.AutoSize = true;
            this.cmdScan.BackColor = System.Drawing.SystemColors.Control;
            this.cmdScan.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdScan.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdScan.Location = new System.Drawing.Point(20, 338);
            this.cmdScan.Name = "cmdScan";
            this.cmdScan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdScan.Size = new System.Drawing.Size(60, 24);
            this.cmdScan.TabIndex = 21;
            this.cmdScan.Text = "Scan";
            this.cmdScan.UseVisualStyleBackColor = false;
            this.cmdScan.Click += new System.EventHandler(this.cmdScan_Click);
            //
            //cmdStop
            //
            this.cmdStop.AutoSize = true;
            this.cmdStop.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStop.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStop.Enabled = false;
            this.cmdStop.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStop.Location = new System.Drawing.Point(94, 338);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStop.Size = new System.Drawing.Size(60, 24);
            this.cmdStop.TabIndex = 22;
            this.cmdStop.Text = "Cancel";
            this.cmdStop.UseVisualStyleBackColor = false;
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            //
            //cmdClearLog
            //
            this.cmdClearLog.AutoSize = true;
            this.cmdClearLog.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClearLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClearLog.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdClearLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClearLog.Location = new System.Drawing.Point(412, 336);
            this.cmdClearLog.Name = "cmdClearLog";
            this.cmdClearLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClearLog.Size = new System.Drawing.Size(63, 24);
            this.cmdClearLog.TabIndex = 24;
            this.cmdClearLog.Text = "Clear Log";
            this.cmdClearLog.UseVisualStyleBackColor = false;
            this.cmdClearLog.Click += new System.EventHandler(this.cmdClearLog_Click);
            //
            //StatusBar1
            //
            this.StatusBar1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.StatusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._StatusBar1_Panel1, this._StatusBar1_Panel2, this._StatusBar1_Panel3 });
            this.StatusBar1.Location = new System.Drawing.Point(0, 422);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Size = new System.Drawing.Size(565, 22);
            this.StatusBar1.TabIndex = 40;
            //
            //StatusBar1_Panel1
            //
            this._StatusBar1_Panel1.AutoSize = false;
            this._StatusBar1_Panel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel1.BorderStyle = Border3DStyle.SunkenOuter;
            this._StatusBar1_Panel1.Margin = new Padding(0);
            this._StatusBar1_Panel1.Name = "_StatusBar1_Panel1";
            this._StatusBar1_Panel1.Size = new System.Drawing.Size(34, 22);
            this._StatusBar1_Panel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //StatusBar1_Panel2
            //
            this._StatusBar1_Panel2.AutoSize = false;
            this._StatusBar1_Panel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel2.BorderStyle = Border3DStyle.SunkenOuter;
            this._StatusBar1_Panel2.Margin = new Padding(0);
            this._StatusBar1_Panel2.Name = "_StatusBar1_Panel2";
            this._StatusBar1_Panel2.Size = new System.Drawing.Size(334, 22);
            this._StatusBar1_Panel2.Text = "STATUS";
            this._StatusBar1_Panel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //StatusBar1_Panel3
            //
            this._StatusBar1_Panel3.AutoSize = false;
            this._StatusBar1_Panel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._StatusBar1_Panel3.BorderStyle = Border3DStyle.SunkenOuter;
            this._StatusBar1_Panel3.Margin = new Padding(0);
            this._StatusBar1_Panel3.Name = "_StatusBar1_Panel3";
            this._StatusBar1_Panel3.Size = new System.Drawing.Size(428, 20);
            this._StatusBar1_Panel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //frmTimers
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(565, 444);
            this.Controls.Add(this.sstDiag);
            this.Controls.Add(this.StatusBar1);
            this.Controls.Add(this.MainMenu1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(3, 49);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimers";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Diagnostics";
            this.Load += new System.EventHandler(this.frmTimers_Load);
            this.Activated += new System.EventHandler(this.frmTimers_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTimers_FormClosed_1);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTimers_KeyPress);
            this.MainMenu1.ResumeLayout(false);
            this.MainMenu1.PerformLayout();
            this.sstDiag.ResumeLayout(false);
            this._sstDiag_TabPage0.ResumeLayout(false);
            this.Frame1.ResumeLayout(false);
            this.Frame1.PerformLayout();
            this._sstDiag_TabPage1.ResumeLayout(false);
            this._sstDiag_TabPage1.PerformLayout();
            this.pGridHolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.StatusBar1.ResumeLayout(false);
            this.StatusBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ToolStripMenuItem mnuPrint;
        public System.Windows.Forms.ToolStripSeparator mnuSpace5;
        public System.Windows.Forms.ToolStripMenuItem mnuExit;
        public System.Windows.Forms.ToolStripMenuItem mnuFile;
        public System.Windows.Forms.ToolStripMenuItem mnuBack;
        public System.Windows.Forms.ToolStripMenuItem mnuPass;
        public System.Windows.Forms.ToolStripSeparator mnuSpace2;
        public System.Windows.Forms.ToolStripMenuItem mnuAbout;
        public System.Windows.Forms.ToolStripMenuItem menuOptions;
        public System.Windows.Forms.MenuStrip MainMenu1;
        public System.Windows.Forms.Timer Timers;
        public System.Windows.Forms.OpenFileDialog CommonDialog1Open;
        public System.Windows.Forms.SaveFileDialog CommonDialog1Save;
        public System.Windows.Forms.GroupBox fraSDG;
        public System.Windows.Forms.Button cmdRefresh;
        public System.Windows.Forms.Button cmdResCOL;
        public System.Windows.Forms.Button cmdResALL;
        public System.Windows.Forms.Button cmdResMAP;
        public System.Windows.Forms.Button cmdResO22;
        public System.Windows.Forms.Button cmdResO21;
        public System.Windows.Forms.Button cmdResENG;
        public System.Windows.Forms.Label lblENGYR;
        public System.Windows.Forms.Label lblO21YR;
        public System.Windows.Forms.Label lblO22YR;
        public System.Windows.Forms.Label lblMAPYR;
        public System.Windows.Forms.Label lblCOLYR;
        public System.Windows.Forms.Label Label13;
        public System.Windows.Forms.Label lblENGDY;
        public System.Windows.Forms.Label lblO21DY;
        public System.Windows.Forms.Label lblO22DY;
        public System.Windows.Forms.Label lblMAPDY;
        public System.Windows.Forms.Label lblCOLDY;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Label lblTimer5;
        public System.Windows.Forms.Label lblTimer1;
        public System.Windows.Forms.Label lblTimer4;
        public System.Windows.Forms.Label lblTimer3;
        public System.Windows.Forms.Label lblTimer2;
        public System.Windows.Forms.Label lblCOLHM;
        public System.Windows.Forms.Label lblMAPHM;
        public System.Windows.Forms.Label lblO22HM;
        public System.Windows.Forms.Label lblO21HM;
        public System.Windows.Forms.Label lblENGHM;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.TabPage _sstDiag_TabPage0;
        public System.Windows.Forms.Label lblTotal;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.Button cmdScan;
        public System.Windows.Forms.Button cmdStop;
        public System.Windows.Forms.Button cmdClearLog;
        public System.Windows.Forms.TabPage _sstDiag_TabPage1;
        public System.Windows.Forms.TabControl sstDiag;
        public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel1;
        public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel2;
        public System.Windows.Forms.ToolStripStatusLabel _StatusBar1_Panel3;
        public System.Windows.Forms.StatusStrip StatusBar1;
        private Panel pGridHolder;
        private DataGridView dataGridView1;
        private System.ComponentModel.IContainer components;
        public GridTest.MapGrid MapDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime;
    }
}
