/*
 * Edits the communications settings. The constructor fills the fields from the settings already
 * loaded in Common. OK checks each field, writes the nine trimmed values as lines in field order
 * to the settings file, then reloads them. On closing, if the dialog has an owner and ended with
 * OK, the owner closes and the main window for the newly configured device opens; otherwise only
 * Common.quitTemp is cleared.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using NsCommon;

namespace SmartVuEC
{
    /// <summary>
    /// Communications settings: the 9 lines of the settings file that Common.openConfigFile reads
    /// (COM port number, Modbus node, baud, data bits, parity, stop bits, mode, device name, configuration word).
    /// </summary>
    public partial class frmCommModbus : Form
    {
        private Label lblPort;
        private Label lblNode;
        private Label lblBaud;
        private Label lblDataBits;
        private Label lblParity;
        private Label lblStopBits;
        private Label lblMode;
        private Label lblDevice;
        private Label lblConfig;
        private TextBox txtPort;
        private TextBox txtNode;
        private TextBox txtBaud;
        private TextBox txtDataBits;
        private ComboBox cmbParity;
        private TextBox txtStopBits;
        private TextBox txtMode;
        private ComboBox cmbDevice;
        private TextBox txtConfig;
        private GroupBox fraPort;
        private GroupBox fraDevice;
        private Button cmdOK;
        private Button cmdCancel;

        public frmCommModbus()
        {
            InitializeComponent();
            cmbParity.Items.AddRange(new object[] { "N", "E", "O" });
            // DropDownList keeps the device name to one of these entries.
            cmbDevice.Items.AddRange(new object[] { Common.IAMAFR200, Common.IAMAFR201, Common.IAMEDG, Common.IAMSDG, Common.IAMDPG, Common.IAMICM200 });
            // If no settings are loaded yet, the fields stay empty.
            if (Common.CommSetup != null)
            {
                // CommSetup holds baud, parity, data bits and stop bits separated by commas. For
                // example, "9600,N,8,1" gives Configuration[0] = "9600" and Configuration[1] =
                // "N".
                string[] Configuration = Common.CommSetup.Split(',');
                txtPort.Text = Common.CommPort.ToString();
                txtNode.Text = Common.CommNode;
                txtBaud.Text = Configuration[0];
                cmbParity.Text = Configuration[1];
                txtDataBits.Text = Configuration[2];
                txtStopBits.Text = Configuration[3];
                txtMode.Text = Common.CommMode.ToString();
                cmbDevice.Text = Common.myName;
                txtConfig.Text = Common.SECConfig.ToString();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmCommModbus));
            this.fraPort = new GroupBox();
            this.fraDevice = new GroupBox();
            this.lblPort = new Label();
            this.lblNode = new Label();
            this.lblBaud = new Label();
            this.lblDataBits = new Label();
            this.lblParity = new Label();
            this.lblStopBits = new Label();
            this.lblMode = new Label();
            this.lblDevice = new Label();
            this.lblConfig = new Label();
            this.txtPort = new TextBox();
            this.txtNode = new TextBox();
            this.txtBaud = new TextBox();
            this.txtDataBits = new TextBox();
            this.cmbParity = new ComboBox();
            this.txtStopBits = new TextBox();
            this.txtMode = new TextBox();
            this.cmbDevice = new ComboBox();
            this.txtConfig = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.fraPort.SuspendLayout();
            this.fraDevice.SuspendLayout();
            this.SuspendLayout();
            this.fraPort.Controls.Add(this.lblPort);
            this.fraPort.Controls.Add(this.txtPort);
            this.fraPort.Controls.Add(this.lblBaud);
            this.fraPort.Controls.Add(this.txtBaud);
            this.fraPort.Controls.Add(this.lblDataBits);
            this.fraPort.Controls.Add(this.txtDataBits);
            this.fraPort.Controls.Add(this.lblParity);
            this.fraPort.Controls.Add(this.cmbParity);
            this.fraPort.Controls.Add(this.lblStopBits);
            this.fraPort.Controls.Add(this.txtStopBits);
            this.fraPort.Name = "fraPort";
            componentResourceManager.ApplyResources(this.fraPort, "fraPort");
            this.fraDevice.Controls.Add(this.lblDevice);
            this.fraDevice.Controls.Add(this.cmbDevice);
            this.fraDevice.Controls.Add(this.lblNode);
            this.fraDevice.Controls.Add(this.txtNode);
            this.fraDevice.Controls.Add(this.lblMode);
            this.fraDevice.Controls.Add(this.txtMode);
            this.fraDevice.Controls.Add(this.lblConfig);
            this.fraDevice.Controls.Add(this.txtConfig);
            this.fraDevice.Name = "fraDevice";
            componentResourceManager.ApplyResources(this.fraDevice, "fraDevice");
            this.lblPort.Name = "lblPort";
            componentResourceManager.ApplyResources(this.lblPort, "lblPort");
            this.txtPort.Name = "txtPort";
            componentResourceManager.ApplyResources(this.txtPort, "txtPort");
            this.lblBaud.Name = "lblBaud";
            componentResourceManager.ApplyResources(this.lblBaud, "lblBaud");
            this.txtBaud.Name = "txtBaud";
            componentResourceManager.ApplyResources(this.txtBaud, "txtBaud");
            this.lblDataBits.Name = "lblDataBits";
            componentResourceManager.ApplyResources(this.lblDataBits, "lblDataBits");
            this.txtDataBits.Name = "txtDataBits";
            componentResourceManager.ApplyResources(this.txtDataBits, "txtDataBits");
            this.lblParity.Name = "lblParity";
            componentResourceManager.ApplyResources(this.lblParity, "lblParity");
            this.cmbParity.Name = "cmbParity";
            componentResourceManager.ApplyResources(this.cmbParity, "cmbParity");
            this.lblStopBits.Name = "lblStopBits";
            componentResourceManager.ApplyResources(this.lblStopBits, "lblStopBits");
            this.txtStopBits.Name = "txtStopBits";
            componentResourceManager.ApplyResources(this.txtStopBits, "txtStopBits");
            this.lblDevice.Name = "lblDevice";
            componentResourceManager.ApplyResources(this.lblDevice, "lblDevice");
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources(this.cmbDevice, "cmbDevice");
            this.lblNode.Name = "lblNode";
            componentResourceManager.ApplyResources(this.lblNode, "lblNode");
            this.txtNode.Name = "txtNode";
            componentResourceManager.ApplyResources(this.txtNode, "txtNode");
            this.lblMode.Name = "lblMode";
            componentResourceManager.ApplyResources(this.lblMode, "lblMode");
            this.txtMode.Name = "txtMode";
            componentResourceManager.ApplyResources(this.txtMode, "txtMode");
            this.lblConfig.Name = "lblConfig";
            componentResourceManager.ApplyResources(this.lblConfig, "lblConfig");
            this.txtConfig.Name = "txtConfig";
            componentResourceManager.ApplyResources(this.txtConfig, "txtConfig");
            this.cmdOK.Name = "cmdOK";
            componentResourceManager.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            componentResourceManager.ApplyResources(this.cmdCancel, "cmdCancel");
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.fraPort);
            this.Controls.Add(this.fraDevice);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmCommModbus";
            this.FormClosed += new FormClosedEventHandler(this.frmCommModbus_FormClosed);
            componentResourceManager.ApplyResources(this, "$this");
            this.fraPort.ResumeLayout(false);
            this.fraPort.PerformLayout();
            this.fraDevice.ResumeLayout(false);
            this.fraDevice.PerformLayout();
            this.ResumeLayout(false);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Fields and Captions are parallel arrays in the order of the file's lines. The index
            // ties each field to its line and to the caption named in the warning.
            Control[] Fields = { txtPort, txtNode, txtBaud, txtDataBits, cmbParity, txtStopBits, txtMode, cmbDevice, txtConfig };
            Label[] Captions = { lblPort, lblNode, lblBaud, lblDataBits, lblParity, lblStopBits, lblMode, lblDevice, lblConfig };
            string[] Lines = new string[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                Lines[i] = Fields[i].Text.Trim();
                int number;
                short number16;
                ushort word;
                // Parity and device are text fields. Every other field must parse as an int, and
                // the port, node, mode and configuration word must also fit their narrower types.
                // For example, a node of 70000 passes int but fails ushort.
                bool numeric = Fields[i] != cmbParity && Fields[i] != cmbDevice;
                // as Common.openConfigFile reads them: port and mode short, configuration word ushort; the node as InitASMBSERIAL converts it, ushort
                if (Lines[i] == "" || (numeric && !int.TryParse(Lines[i], out number))
                    || ((Fields[i] == txtPort || Fields[i] == txtMode) && !short.TryParse(Lines[i], out number16))
                    || ((Fields[i] == txtNode || Fields[i] == txtConfig) && !ushort.TryParse(Lines[i], out word)))
                {
                    // TrimEnd drops the caption's trailing colon, so a caption "Baud:" gives
                    // "Please enter a valid Baud."
                    MessageBoxEx.Show(this, "Please enter a valid " + Captions[i].Text.TrimEnd(':') + ".", "Setup Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Fields[i].Focus();
                    // The first bad field stops the check, and nothing is written.
                    return;
                }
            }

            // The reread loads the new lines into Common before the dialog closes.
            File.WriteAllLines(Common.GetDefaultDocumentPath(true) + @"\" + Common.CommConfigFile, Lines);
            Common.openConfigFile();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmCommModbus_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Opened from a device window, which set Common.quitTemp so that closing it does not end the program:
            // with the new settings it hands over to the main window of the configured device, which connects.
            Form owner = Owner;
            // With no owner, as at program start, or after Cancel, nothing is handed over.
            if (owner != null && DialogResult == DialogResult.OK)
            {
                // once this dialog has ended: the owner stays disabled (and cannot close) until then
                owner.BeginInvoke(new MethodInvoker(() => HandOver(owner)));
            }
            else
            {
                Common.quitTemp = false;
            }
        }

        private static void HandOver(Form owner)
        {
            // The owner closes while quitTemp is still set, so a device window such as frmICM does
            // not call Application.Exit. Clearing quitTemp afterwards restores normal exit.
            owner.Close();
            Program.MainWindow(Common.myName).Show();
            Common.quitTemp = false;
        }
    }
}
