/*
 * Builds a fixed-size dialog with a message label and an OK button, sized and worded from the
 * form's resources, where OK or Enter just closes it. Default keeps one shared instance and builds
 * a new one once the last is closed or disposed: closing a form shown with Show disposes it, and
 * the FormClosed handler clears the shared field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartVuEC
{
    /// <summary>
    /// A message that stays open beside the window that shows it (Show, not ShowDialog).
    /// </summary>
    public partial class frmMsgBox : Form
    {
        private static frmMsgBox defaultInstance;

        public static frmMsgBox Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmMsgBox();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        public Label labelMsg;
        public MessageBoxButtons BoxStyle = MessageBoxButtons.OK;
        private Button cmdOK;

        public frmMsgBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmMsgBox));
            this.labelMsg = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            this.labelMsg.Name = "labelMsg";
            componentResourceManager.ApplyResources(this.labelMsg, "labelMsg");
            this.cmdOK.Name = "cmdOK";
            componentResourceManager.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.AcceptButton = this.cmdOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.cmdOK);
            this.Name = "frmMsgBox";
            componentResourceManager.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
