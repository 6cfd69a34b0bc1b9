/*
 * Starts the program by reading the communications settings. If they cannot be read, it asks for
 * them once with frmCommModbus. It then picks the main window for the configured device name and
 * runs a message loop that is bound to no form. Because Application.Run gets no form, the loop
 * runs until Application.Exit is called.
 */
using System;
using System.Windows.Forms;
using NsCommon;

namespace SmartVuEC
{
    static class Program
    {
        /// <summary>
        /// Reads the settings (asking for them when there are none), opens the main window of the configured
        /// device and runs the message loop; the windows hand over to each other and end the program themselves.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form mainWindow = Start();
            if (mainWindow == null)
            {
                return;
            }
            mainWindow.Show();
            Application.Run();
        }

        public static Form Start()
        {
            if (!ReadSettings())
            {
                // On OK the dialog writes the settings and reads them again. If the second read
                // fails, as after Cancel, Start returns null and no window opens.
                new frmCommModbus().ShowDialog();
                if (!ReadSettings())
                {
                    return null;
                }
            }

            Form mainWindow = MainWindow(Common.myName);
            if (mainWindow == null)
            {
                // After this message Start returns null, so Main ends.
                MessageBox.Show("The device " + Common.myName + " is not supported yet.", Common.SDGName);
            }
            return mainWindow;
        }

        public static bool ReadSettings()
        {
            try
            {
                return Common.openConfigFile();
            }
            catch (FormatException)
            {
                // A malformed or out-of-range number in the settings counts as having no settings,
                // which brings up the dialog.
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        public static Form MainWindow(string deviceName)
        {
            switch (deviceName)
            {
                case Common.IAMAFR200:
                case Common.IAMAFR201:
                case Common.IAMEDG:
                    // These three device names share frmMain.
                    return frmMain.Default;
                case Common.IAMSDG:
                    return frmSDGMain.Default;
                case Common.IAMDPG:
                    return SmartVuDPG.frmDPG.Default;
                case Common.IAMICM200:
                    return frmICM.Default;
                default:
                    return null;
            }
        }
    }
}
