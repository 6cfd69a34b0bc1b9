using System.Windows.Forms;

namespace SmartVuEC
{
    public partial class frmICM : Form
    {
        private static frmICM defaultInstance;

        public static frmICM Default
        {
            get
            {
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
    }
}
