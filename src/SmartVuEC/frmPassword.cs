/*
 * Prompts for a password in a masked box. On OK it decides what the entry means by comparing it
 * with Common.PASSWORD2 and Common.PASSWORD3; any other text is stored in Common.Password, and the
 * form closes with DialogResult.OK. The PASSWORD2 entry switches this same form into a second
 * step, where the next OK writes a new password, so the form's state carries across two OK clicks.
 * Default shares one instance and rebuilds it after it is closed or disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NsCommon;

namespace SmartVuEC
{
    /// <summary>
    /// Asks for the device password (Common.Password is compared with the device's Common.PASSWORD1).
    /// Entering Common.PASSWORD2 lets the user give the device a new password; Common.PASSWORD3 clears it.
    /// </summary>
    public partial class frmPassword : Form
    {
        private static frmPassword defaultInstance;

        public static frmPassword Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmPassword();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private Label lblPrompt;
        private TextBox txtPassword;
        private Button cmdOK;
        private Button cmdCancel;
        /// <summary>
        /// Set only at the PASSWORD2 step and never cleared on this instance. Default drops a
        /// closed instance, so a new prompt starts with it false.
        /// </summary>
        private bool SettingNewPassword = false;

        public frmPassword()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmPassword));
            this.lblPrompt = new Label();
            this.txtPassword = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            this.lblPrompt.Name = "lblPrompt";
            componentResourceManager.ApplyResources(this.lblPrompt, "lblPrompt");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            componentResourceManager.ApplyResources(this.txtPassword, "txtPassword");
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
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmPassword";
            componentResourceManager.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            string entered = txtPassword.Text;
            if (SettingNewPassword)
            {
                // A too-long entry is refused and the form stays open for retyping. An empty entry
                // passes this check and goes on to WritePassword.
                if (entered.Length > Common.DevicePasswordSize)
                {
                    MessageBoxEx.Show(this, "The password can have at most " + Common.DevicePasswordSize + " characters.", "Password", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
                if (!Common.WritePassword(entered))
                {
                    MessageBoxEx.Show(this, "The password could not be written to the device.", "Password", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
                // Takes the value back from Common.ReadPassword rather than using the typed text,
                // so Common.Password ends up equal to PASSWORD1.
                Common.PASSWORD1 = Common.ReadPassword();
                Common.Password = Common.PASSWORD1;
            }
            else if (entered == Common.PASSWORD2)
            {
                // Returns without closing: the same dialog now asks for the new password, with the
                // box emptied and focused.
                SettingNewPassword = true;
                lblPrompt.Text = "Enter the new device password (at most " + Common.DevicePasswordSize + " characters):";
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            else if (entered == Common.PASSWORD3)
            {
                Common.ResetPassword();
                Common.PASSWORD1 = Common.ReadPassword();
                Common.Password = Common.PASSWORD1;
            }
            else
            {
                // Any other text is stored as typed, with no comparison made in this form.
                Common.Password = entered;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
