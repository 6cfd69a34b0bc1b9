/*
 * A modal print dialog that stores the chosen printer index, copy count and orientation code in
 * Common.printerArray for Common.PrintScreen, and sets Common.answerPrintScreen true only from
 * cmdOK_Click. The constructor lists GlobalModule.Printers by device name, selects the first one
 * if there is any, and starts in portrait. Default keeps one instance and builds a new one when
 * the last was closed or disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using NsCommon;

namespace SmartVuEC
{
    /// <summary>
    /// Asks for the printer, the number of copies and the orientation for Common.PrintScreen:
    /// Common.printerArray[0] printer index, [1] copies, [2] orientation (1 portrait, 2 landscape).
    /// </summary>
    public partial class frmPrintScreen : Form
    {
        private static frmPrintScreen defaultInstance;

        public static frmPrintScreen Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmPrintScreen();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field on close makes the next Default a fresh dialog, so the old
            // choices and answerPrintScreen are reset.
            defaultInstance = null;
        }

        private Label lblPrinter;
        private ComboBox cmbPrinter;
        private Label lblCopies;
        private NumericUpDown numCopies;
        private GroupBox fraOrientation;
        private RadioButton optPortrait;
        private RadioButton optLandscape;
        private Button cmdOK;
        private Button cmdCancel;

        public frmPrintScreen()
        {
            InitializeComponent();
            foreach (Printer printer in GlobalModule.Printers)
            {
                cmbPrinter.Items.Add(printer.DeviceName);
            }
            if (cmbPrinter.Items.Count > 0)
            {
                // With no printers the list stays empty and SelectedIndex stays -1, so OK stores
                // -1 as the printer index.
                cmbPrinter.SelectedIndex = 0;
            }
            optPortrait.Checked = true;
            Common.answerPrintScreen = false;   // only OK prints: the close box, like Cancel, does not
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmPrintScreen));
            this.lblPrinter = new Label();
            this.cmbPrinter = new ComboBox();
            this.lblCopies = new Label();
            this.numCopies = new NumericUpDown();
            this.fraOrientation = new GroupBox();
            this.optPortrait = new RadioButton();
            this.optLandscape = new RadioButton();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            ((ISupportInitialize)this.numCopies).BeginInit();
            this.fraOrientation.SuspendLayout();
            this.SuspendLayout();
            this.lblPrinter.Name = "lblPrinter";
            componentResourceManager.ApplyResources(this.lblPrinter, "lblPrinter");
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources(this.cmbPrinter, "cmbPrinter");
            this.lblCopies.Name = "lblCopies";
            componentResourceManager.ApplyResources(this.lblCopies, "lblCopies");
            this.numCopies.Name = "numCopies";
            this.numCopies.Minimum = 1;
            this.numCopies.Maximum = 99;
            this.numCopies.Value = 1;
            componentResourceManager.ApplyResources(this.numCopies, "numCopies");
            this.fraOrientation.Controls.Add(this.optPortrait);
            this.fraOrientation.Controls.Add(this.optLandscape);
            this.fraOrientation.Name = "fraOrientation";
            componentResourceManager.ApplyResources(this.fraOrientation, "fraOrientation");
            this.optPortrait.Name = "optPortrait";
            componentResourceManager.ApplyResources(this.optPortrait, "optPortrait");
            this.optLandscape.Name = "optLandscape";
            componentResourceManager.ApplyResources(this.optLandscape, "optLandscape");
            this.cmdOK.Name = "cmdOK";
            componentResourceManager.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Name = "cmdCancel";
            componentResourceManager.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.lblCopies);
            this.Controls.Add(this.numCopies);
            this.Controls.Add(this.fraOrientation);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmPrintScreen";
            componentResourceManager.ApplyResources(this, "$this");
            ((ISupportInitialize)this.numCopies).EndInit();
            this.fraOrientation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Common.printerArray[0] = (short)cmbPrinter.SelectedIndex;
            // numCopies is bounded to 1-99, so the cast to short keeps the value.
            Common.printerArray[1] = (short)numCopies.Value;
            Common.printerArray[2] = (short)(optLandscape.Checked ? 2 : 1);
            Common.answerPrintScreen = true;
            // Common.PrintScreen captures the screen next: let the windows under this dialog paint again first.
            Hide();
            Application.DoEvents();
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Common.answerPrintScreen = false;
            Close();
        }
    }
}
