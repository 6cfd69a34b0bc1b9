/*
 * Shows an error text in a read-only, scrolling box; OK closes the dialog. The text is either a
 * given string or an exception's full ToString.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartVuEC
{
    /// <summary>
    /// Shows an error that a routine of the program has caught.
    /// </summary>
    public partial class frmError : Form
    {
        private TextBox txtError;
        private Button cmdOK;

        public frmError(string routine)
        {
            InitializeComponent();
            txtError.Text = routine;
        }

        /// <summary>
        /// Exception.ToString includes the type, the message and the stack trace.
        /// </summary>
        public frmError(Exception routine) : this(routine.ToString())
        {
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmError));
            this.txtError = new TextBox();
            this.cmdOK = new Button();
            this.SuspendLayout();
            this.txtError.Multiline = true;
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = ScrollBars.Vertical;
            this.txtError.Name = "txtError";
            componentResourceManager.ApplyResources(this.txtError, "txtError");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.DialogResult = DialogResult.OK;
            componentResourceManager.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.AcceptButton = this.cmdOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.cmdOK);
            this.Name = "frmError";
            componentResourceManager.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
