/*
 * Steps the selected register text box up or down while a repeat timer runs, and speeds up from
 * steps of 1 to 10 to 100 as the hold count grows. A timer stops itself once device communication
 * is no longer OK. Both tick handlers share the UpDownTimeHeld counter and act on the box keyed by
 * NsCommon.Common.currentTextBox. The file also sets version-dependent maximums for three
 * registers and their progress bars, shows the firmware version and build, and enlarges the form
 * font on Ctrl+Z.
 */
using System;
using System.Windows.Forms;

namespace SmartVuEC
{
    partial class frmMain
    {
        public enum ePotCalState : short
        {
            IDLE = 0,
            POT_TO_MAX = 1,
            POT_CALIB_DONE = 2,
            POT_CALIB_FINALIZING = 3
        }

        private void tmrPIDup_Tick(object sender, EventArgs e)
        {

            // On a communication failure the timer turns itself off and focus moves to TempBox, so
            // a held button stops changing the value.
            if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
            {
                tmrPIDup.Enabled = false;
                TempBox.Focus();
            }
            else
            {
                UpDownTimeHeld += 1;

                // Each tick adds one to the hold count: up to Step1 the step is 1, above Step1 up
                // to Step2 it is 10, and beyond Step2 it is 100. Clamping the count back to Step2
                // keeps later ticks at 100 without the count growing. If Step1 were 5 and Step2
                // were 10, ticks 1–5 would add 1, ticks 6–10 would add 10, and tick 11 onward
                // would add 100.
                if (UpDownTimeHeld > UpDownTimeHeldStep2)
                {
                    ChangeValueUpDownBox(100);
                    UpDownTimeHeld = UpDownTimeHeldStep2;
                }
                else if (UpDownTimeHeld > UpDownTimeHeldStep1)
                {
                    ChangeValueUpDownBox(10);
                }
                else
                {
                    ChangeValueUpDownBox(1);
                }
            }
        }

        private void tmrPIDdown_Tick(object sender, EventArgs e)
        {

            if (NsCommon.Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
            {
                tmrPIDdown.Enabled = false;
                TempBox.Focus();
            }
            else
            {
                UpDownTimeHeld += 1;

                // Same acceleration as the up timer with negative steps, on the same shared
                // counter.
                if (UpDownTimeHeld > UpDownTimeHeldStep2)
                {
                    ChangeValueUpDownBox(-100);
                    UpDownTimeHeld = UpDownTimeHeldStep2;
                }
                else if (UpDownTimeHeld > UpDownTimeHeldStep1)
                {
                    ChangeValueUpDownBox(-10);
                }
                else
                {
                    ChangeValueUpDownBox(-1);
                }
            }
        }

        private void ChangeValueUpDownBox(short value)
        {
            Int16 DataValue = 0;
            UInt16 TextBoxKey = NsCommon.Common.currentTextBox;
            // Convert.ToInt16 throws if the box text is not a whole number in the Int16 range.
            DataValue = Convert.ToInt16(TextBoxes[TextBoxKey].RegisterVal.Text);

            DataValue = (Int16)(DataValue + value);

            NsRegTextBox.RegTextBox rTextBox = (NsRegTextBox.RegTextBox)TextBoxes[TextBoxKey].RegisterVal;
            rTextBox.Value = DataValue;

            // Uses the same currentTextBox key as TextBoxKey, so it saves the box that was just
            // changed.
            SaveTextBoxValue((NsRegTextBox.RegTextBox)TextBoxes[NsCommon.Common.currentTextBox].RegisterVal);

            // When done putting selected value in the TextBox,
            // select the TextBox so that the sequential 
            // up/down arrow keys can be immediately used
            // by user, rather than going back to the TextBox 
            // and selecting the next value.

            TextBoxes[TextBoxKey].RegisterVal.Focus();

            UpDateProgress(TextBoxKey);
        }

        private void UpdateVersionSpecificItems()
        {
            // Firmware versions above 112 get a range up to 1000 for the three registers; older
            // versions get 100.
            if (NsCommon.Common.FirmwareVersion > 112 )
            {
                // Change Max values when new version
                MyRegs.Register(AFR201Regs.XA_GainID).maxValue = 1000;
                MyRegs.Register(AFR201Regs.XA_StabilityID).maxValue = 1000;
                MyRegs.Register(AFR201Regs.XA_DerivativeID).maxValue = 1000;
            }
            else
            {
                MyRegs.Register(AFR201Regs.XA_GainID).maxValue = 100;
                MyRegs.Register(AFR201Regs.XA_StabilityID).maxValue = 100;
                MyRegs.Register(AFR201Regs.XA_DerivativeID).maxValue = 100;
            }

            // The bar maximums are copied from the register maximums just set, so this must run
            // after the branch above.
            ProgBarG.Maximum = Convert.ToInt16(MyRegs.Register(AFR201Regs.XA_GainID).maxValue);
            ProgBarS.Maximum = Convert.ToInt16(MyRegs.Register(AFR201Regs.XA_StabilityID).maxValue);
            ProgBarD.Maximum = Convert.ToInt16(MyRegs.Register(AFR201Regs.XA_DerivativeID).maxValue);
        }

        private void ReadAndDisplayFirmwareInfo()
        {
            string swv = "";
            string build = "";

            // Both strings are filled by reference from the device's software-version info.
            NsCommon.Common.ReadDevInfo(AFR201Regs.INTERFACE_SYS_INFO_SOFTWARE_VERSION, ref swv, ref build);
            lblSoftVers.Text = swv;
            lblBuild.Text = build;
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal exactly Control, so Ctrl+Shift+Z does nothing; each press keeps
            // the font name and adds one point.
            if (e.KeyCode == Keys.Z && e.Modifiers == Keys.Control)
            {
                System.Drawing.Font f = this.Font;
                float fontSize = f.Size + 1;
                this.Font = new System.Drawing.Font(f.Name, fontSize);
            }
        }
    }
}
