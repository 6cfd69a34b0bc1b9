/*
 * Builds a fixed dialog with no control box, so the user cannot close it from the title bar,
 * holding a public progress bar for other code to show and advance. Default shares one instance
 * and builds a new one after the last is closed or disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartVuEC
{
    /// <summary>
    /// Shows how far a save or reload to the device has gone.
    /// </summary>
    public partial class frmProgress : Form
    {
        private static frmProgress defaultInstance;

        public static frmProgress Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmProgress();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        public ProgressBar ProgressBar1;

        public frmProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmProgress));
            this.ProgressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Minimum = 0;
            this.ProgressBar1.Maximum = 22;
            componentResourceManager.ApplyResources(this.ProgressBar1, "ProgressBar1");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.ProgressBar1);
            this.Name = "frmProgress";
            componentResourceManager.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
