using System.Windows.Forms;

namespace SmartVuEC
{
    public partial class frmStepTune : Form
    {
        private static frmStepTune defaultInstance;

        public static frmStepTune Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmStepTune();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
    }
}
