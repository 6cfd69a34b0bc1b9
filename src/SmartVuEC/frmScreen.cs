using System.Windows.Forms;

namespace SmartVuEC
{
    public partial class frmScreen : Form
    {
        private static frmScreen defaultInstance;

        public static frmScreen Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmScreen();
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
