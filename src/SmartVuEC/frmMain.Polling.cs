/*
 * Runs the main form's polling cycle and its configuration, layout, close and language actions.
 * Each timer tick checks Common.SyncControl. A requested one-shot action (engine stop, config
 * save, or reading or writing a configuration dump) runs once and the state returns to IDLE.
 * Otherwise the tick refreshes the cached registers over modbus and copies their values into text
 * boxes, progress bars and labels. Common.NeedToUpdateAll is the shared flag that makes the next
 * poll a full reload with scaling and firmware info. Dump transfers close the modbus driver, hand
 * the port to a DeviceCloner, and then call Common.setupSystem to bring normal communication back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Param;
using System.Timers;
using System.Globalization;
using System.Resources;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Configuration;
using TranslateForm;
using NsCommon;

namespace SmartVuEC
{
    public partial class frmMain : Form
    {
        #region timer

        /// <summary>
        /// Update all the text boxes 
        /// </summary>
        public void UpdateTextBoxesALL()
        {
            // Runs once per poll. It refreshes the register cache, decides online or offline from
            // the comm result, then copies cached values into the controls. Any exception that
            // escapes the inner catches stops Timer1, so polling stays off until something enables
            // the timer again.
            short o2Value;
            double scaledValue;
            CYNOREN_RS232.BaseComm.eCommStats commResult = CYNOREN_RS232.BaseComm.eCommStats.OK;
            try
            {
                //Update the register structure.
                if (Common.NeedToUpdateAll)
                {
                    // A full reload reads the main block and then the adjust-flags register.
                    // Scaling, firmware info and version items are refreshed only when both reads
                    // succeed; otherwise NeedToUpdateAll stays set and the next tick repeats the
                    // whole sequence.
                    commResult = Common.UpdateRegisters(0, 59, false);

                    //AAdjust some UI things.
                    if (commResult == CYNOREN_RS232.BaseComm.eCommStats.OK)
                    {
                        commResult = Common.UpdateRegisters(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS, 1, false);
                    }

                    if (commResult == CYNOREN_RS232.BaseComm.eCommStats.OK)
                    {
                        Common.NeedToUpdateAll = false;
                        AdjustScaling();
                        ReadAndDisplayFirmwareInfo(); // Set Various Things In The UI That NEed To Be Updated From Teh FW.
                        UpdateVersionSpecificItems();
                    }
                }
                else
                {
                    // Routine polls read only the main block, passing true as the last argument
                    // where the full reload passes false.
                    commResult = Common.UpdateRegisters(0, 59, true);
                }
                Common.UpdateStatusBarCommStatus(StatusBar1);
                // Online state is judged from Common.DeviceComm.Result, not from commResult. On
                // failure the fields are cleared, the next good poll is forced to be a full
                // reload, and the tick slows to 2000 ms. DefaultTimerInterval is restored once a
                // poll succeeds.
                if (Common.DeviceComm.Result != CYNOREN_RS232.BaseComm.eCommStats.OK)
                {
                    OnLineEnable(false);
                    Zerofields();
                    Common.NeedToUpdateAll = true;
                    Timer1.Interval = 2000;
                    return;
                }
                Timer1.Interval = DefaultTimerInterval;
                //We are online now since the modbus work fine.
                OnLineEnable(true);
                // Keeps Common.SysTeeth equal to the raw teeth register on every online poll.
                Common.SysTeeth = (UInt16)MyRegs.Register(AFR201Regs.XA_TeethID).uValueRaw;

                //Convert To F
                if (optF.Checked)
                {
                    // With Fahrenheit selected, the raw value is treated as Celsius, converted and
                    // rounded: raw 100 gives 100*9/5+32 = 212. Otherwise the register's own scaled
                    // text is shown.
                    TextBoxes[AFR201Regs.XA_PasswordID].RegisterVal.Text = Math.Round((((double)MyRegs.Register(AFR201Regs.XA_PasswordID).uValueRaw) * 9 / 5) + 32).ToString();
                }
                else
                {
                    TextBoxes[AFR201Regs.XA_PasswordID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_PasswordID).sValueScaled;
                }


                Common.SysTeeth = (UInt16)MyRegs.Register(AFR201Regs.XA_TeethID).uValueRaw;

                try
                {
                    // These lines copy each register's scaled text into its box. If any line
                    // throws, the empty catch skips the rest of the block, and the later fields
                    // keep the text from the previous poll.
                    TextBoxes[AFR201Regs.XA_CrankTerminationID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_CrankTerminationID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_StartingFuelRampID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_StartingFuelRampID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_StartingFuelStartPointID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_StartingFuelStartPointID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_OverspeedID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_OverspeedID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_TeethID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_TeethID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_FixedSpeed1ID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_FixedSpeed1ID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_Droop1ID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_Droop1ID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_FixedSpeed2ID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_FixedSpeed2ID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_Droop2ID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_Droop2ID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_FixedSpeed3ID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_FixedSpeed3ID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_Droop3ID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_Droop3ID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_RPMminID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_RPMminID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_RPMmaxID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_RPMmaxID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_DroopVarSpeedID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_DroopVarSpeedID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_ADCminID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_ADCminID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_ADCmaxID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_ADCmaxID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_GainID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_GainID).sValueScaled;
                    // Progress bars are capped at their Maximum with Math.Min, so a gain of 150 on
                    // a bar with Maximum 100 shows 100. Nothing lifts a value up to Minimum, so a
                    // negative reading throws here and ends this block through the empty catch.
                    ProgBarG.Value = Math.Min((int)MyRegs.Register(AFR201Regs.XA_GainID).dValueScaled, ProgBarG.Maximum);
                    ((NsRegTextBox.RegTextBox)TextBoxes[AFR201Regs.XA_StabilityID].RegisterVal).Value = MyRegs.Register(AFR201Regs.XA_StabilityID).dValueScaled;
                    ProgBarS.Value = Math.Min((int)MyRegs.Register(AFR201Regs.XA_StabilityID).dValueScaled, ProgBarS.Maximum);
                    ((NsRegTextBox.RegTextBox)TextBoxes[AFR201Regs.XA_DerivativeID].RegisterVal).Value = MyRegs.Register(AFR201Regs.XA_DerivativeID).dValueScaled;
                    ProgBarD.Value = Math.Min((int)MyRegs.Register(AFR201Regs.XA_DerivativeID).dValueScaled, ProgBarD.Maximum);
                    TextBoxes[AFR201Regs.XA_FuelLimitID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_FuelLimitID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_SpeedRampUpID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_SpeedRampUpID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_SpeedRampDownID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_SpeedRampDownID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_VelocityID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_VelocityID).sValueScaled;
                    // This box shows the raw velocity count beside the scaled text written just
                    // above.
                    _Text2_29.Text = MyRegs.Register(AFR201Regs.XA_VelocityID).uValueRaw.ToString();
                    TextBoxes[AFR201Regs.XA_SpeedRequestID].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_SpeedRequestID).sValueScaled;
                    TextBoxes[AFR201Regs.XA_Speed_1].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_Speed_1).sValueScaled;
                    TextBoxes[AFR201Regs.XA_Dither].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_Dither).sValueScaled;

                    // Any non-zero raw velocity counts as running. While the engine runs, the
                    // teeth box and numMap are disabled so they cannot be edited.
                    Common.isRunning = (MyRegs.Register(AFR201Regs.XA_VelocityID).uValueRaw != 0);

                    TextBoxes[AFR201Regs.XA_TeethID].RegisterVal.Enabled = !Common.isRunning;
                    numMap.Enabled = !Common.isRunning;
                }
                catch
                {
                }
                // The stepper, O2, MAP, horsepower, torque and oil pressure displays are filled
                // only for these two device names.
                if (Common.myName == "AFR2X0" || Common.myName == "AFR2X1")
                {
                    scaledValue = MyRegs.Register(AFR201Regs.XA_Stepper_Value).dValueScaled;
                    TextBoxes[AFR201Regs.XA_Stepper_Value].RegisterVal.Text = MyRegs.Register(AFR201Regs.XA_Stepper_Value).sValueScaled;
                    // The stepper bar moves only for values strictly between Minimum and Maximum.
                    // A value at or beyond either end leaves the bar at its previous position.
                    if ((scaledValue > ProgBarSTEP.Minimum) && (scaledValue < ProgBarSTEP.Maximum))
                    {
                        ProgBarSTEP.Value = (int)scaledValue;
                    }
                    TextBoxes[AFR201Regs.O2_SENSOR_LOCATION].RegisterVal.Text = MyRegs.Register(AFR201Regs.O2_SENSOR_LOCATION).sValueScaled;
                    TextBoxes[AFR201Regs.POST_O2_SENSOR].RegisterVal.Text = MyRegs.Register(AFR201Regs.POST_O2_SENSOR).sValueScaled;
                    // Convert.ToInt16 rounds the scaled O2 reading to the nearest integer, with
                    // ties going to even. It throws for values outside the Int16 range, which ends
                    // in the outer catch. The three tests cover every integer: below 450 is LEAN,
                    // above 500 is RICH, and 450 to 500 inclusive is Stoich. For example, 449.6
                    // rounds to 450 and shows Stoich.
                    o2Value = Convert.ToInt16(MyRegs.Register(AFR201Regs.O2_SENSOR_LOCATION).dValueScaled);
                    if (o2Value < 450)
                    {
                        O2Label.BackColor = System.Drawing.ColorTranslator.FromOle(0x80C0FF);
                        O2Label.Text = " LEAN ";
                    }
                    if (o2Value > 500)
                    {
                        O2Label.BackColor = System.Drawing.Color.LawnGreen;
                        O2Label.Text = " RICH ";
                    }
                    if ((o2Value >= 450) && (o2Value <= 500))
                    {
                        O2Label.BackColor = System.Drawing.ColorTranslator.FromOle(0xFFFF);
                        O2Label.Text = "Stoich";
                    }
                    scaledValue = MyRegs.Register(AFR201Regs.MAP_SENSOR_LOCATION).dValueScaled;
                    TextBoxes[AFR201Regs.MAP_SENSOR_LOCATION].RegisterVal.Text = MyRegs.Register(AFR201Regs.MAP_SENSOR_LOCATION).sValueScaled;
                    // The derived MAP value is the scaled reading times 204.6, plus the conversion
                    // offset, times the conversion gain, then rounded. With offset 0 and gain 1, a
                    // reading of 2.0 gives 409.2, shown as 409.
                    _Text2_31.Text = Math.Round((scaledValue * 204.6 + Common.ConverionVal.offset) * Common.ConverionVal.gain).ToString();

                    TextBoxes[AFR201Regs.AFR_Total_Steps].RegisterVal.Text = MyRegs.Register(AFR201Regs.AFR_Total_Steps).sValueScaled;
                    try
                    {
                        // The position bar parses the text just written to the total-steps box, so
                        // it follows the scaled display value. Text that is not a whole number
                        // throws and skips the remaining AFR lines through the empty catch.
                        ProgBarPOS.Value = Math.Min(Convert.ToInt32(TextBoxes[AFR201Regs.AFR_Total_Steps].RegisterVal.Text), ProgBarPOS.Maximum);
                        TextBoxes[AFR201Regs.AFR_PID_P].RegisterVal.Text = MyRegs.Register(AFR201Regs.AFR_PID_P).sValueScaled;
                        ProgBarAFRG.Value = Math.Min((int)MyRegs.Register(AFR201Regs.AFR_PID_P).dValueScaled, ProgBarAFRG.Maximum);
                        TextBoxes[AFR201Regs.AFR_PID_I].RegisterVal.Text = MyRegs.Register(AFR201Regs.AFR_PID_I).sValueScaled;
                        ProgBarAFRS.Value = Math.Min((int)MyRegs.Register(AFR201Regs.AFR_PID_I).dValueScaled, ProgBarAFRS.Maximum);
                        TextBoxes[AFR201Regs.AFR_Step_Offset].RegisterVal.Text = MyRegs.Register(AFR201Regs.AFR_Step_Offset).sValueScaled;
                        TextBoxes[AFR201Regs.Cranking_Steps].RegisterVal.Text = MyRegs.Register(AFR201Regs.Cranking_Steps).sValueScaled;
                        TextBoxes[AFR201Regs.Target_O2_Voltage].RegisterVal.Text = MyRegs.Register(AFR201Regs.Target_O2_Voltage).sValueScaled;
                        TextBoxes[AFR201Regs.HORSE_POWER_LOCATION].RegisterVal.Text = MyRegs.Register(AFR201Regs.HORSE_POWER_LOCATION).sValueScaled;
                    }
                    catch { } // AFR Regs missing

                    // Torque is horsepower times 5252 divided by the displayed velocity, rounded,
                    // with both values parsed back from box text. For 100 and 1800 that is
                    // 525200/1800 ≈ 291.8, shown as 292. For a velocity of zero or below the
                    // division is skipped and 0.0 is shown. Non-numeric text throws to the outer
                    // catch.
                    if (Convert.ToDouble(TextBoxes[AFR201Regs.XA_VelocityID].RegisterVal.Text) > 0)
                    {
                        lbtorque.Text = Math.Round(Convert.ToDouble(TextBoxes[AFR201Regs.HORSE_POWER_LOCATION].RegisterVal.Text) * 5252 / Convert.ToDouble(TextBoxes[AFR201Regs.XA_VelocityID].RegisterVal.Text)).ToString();
                    }
                    else
                    {
                        lbtorque.Text = "0.0";
                    }
                    TextBoxes[AFR201Regs.OIL_PRESSURE_LOCATION].RegisterVal.Text = MyRegs.Register(AFR201Regs.OIL_PRESSURE_LOCATION).sValueScaled;
                }

                // Bits 8 and 9 of the adjust-flags register are shown in numMap as 1 to 4. For
                // example, a raw value of 0x0200 gives (2 & 3) + 1 = 3.
                numMap.ValueSet = (decimal)(((MyRegs.Register(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS).uValueRaw >> 8) & 3u) + 1u);

                // UI handlers are turned back on at the end of the online path and again at the
                // end of the error path.
                MakeUIEventHandlersActive(true);
            }
            catch (Exception ex)
            {
                // Stopping the timer keeps the error dialogs below from being raised again on
                // later ticks. The status bar then shows a fixed code and a restart message.
                Timer1.Enabled = false;
                OnLineEnable(false);

                StatusBar1.Items[0].Text = "0000";
                StatusBar1.Items[2].Text = "Unknown problem - please restart";

                // Passing true asks StackTrace for file and line details, which are filled in only
                // when debug symbols are available. Each frame adds one line to the text shown in
                // the dialog.
                StackTrace st = new StackTrace(ex, true);

                string stack_trace = "";

                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    stack_trace += " Method " + sf.GetMethod() + " FileName" + sf.GetFileName() + "Line Number" + sf.GetFileLineNumber() + Environment.NewLine;
                }

                MessageBox.Show(stack_trace);


                Common.show_error("Timer1_Timer, a modbus error occured " + ex.ToString(), this);

                MakeUIEventHandlersActive(true);
            }
        }

        #endregion

        #region combobox selects

        public void Timer1_Tick(object eventSender, System.EventArgs eventArgs)
        {
            // Other code requests a one-shot action by setting Common.SyncControl. Each handled
            // case runs on this tick in place of a poll and then returns the state to IDLE. Any
            // other state polls the device.
            switch (Common.SyncControl)
            {
                //The cases below are handled here.
                case Common.eComState.ENGINE_STOP:
                    StopEngMsg2();
                    Common.SyncControl = Common.eComState.IDLE;
                    break;
                case Common.eComState.SAVE_CONFIG:
                    // SaveData sends Common.SECConfig to the configuration register.
                    SaveData(Common.SECConfig, 55);
                    Common.SyncControl = Common.eComState.IDLE;
                    break;
                case Common.eComState.READ_CONFIG:
                    // Reading or writing a dump closes the modbus driver and blocks while it runs,
                    // so the timer is stopped around the call and restarted afterwards.
                    Timer1.Enabled = false;
                    ReadConfig();
                    Common.SyncControl = Common.eComState.IDLE;
                    Timer1.Enabled = true;
                    break;
                case Common.eComState.WRITE_CONFIG:
                    Timer1.Enabled = false;
                    WriteConfig();
                    // A full reload is forced on the next poll because the device settings may
                    // have been replaced by the dump.
                    Common.NeedToUpdateAll = true;
                    Common.SyncControl = Common.eComState.IDLE;
                    Timer1.Enabled = true;
                    break;
                default:
                    UpdateTextBoxesALL();
                    break;
            }
        }

        #endregion

        #region buttonclick


        public void SaveData(UInt16 value, Int16 index)
        {
            // Only value is sent, to the CONFIGURATION register, through the shared DeviceComm
            // link.
            Common.DeviceComm.WriteRegister(AFR201Regs.CONFIGURATION, value);
        }
        #endregion
         
        #region setup
        /// <summary>
        /// Sets up what the screen looks like for a device.  It is is version dependent
        /// </summary>
        public void SetupScreenForDevice()
        {

            // The full layout is restored first, so each device branch only changes what differs.
            // A name matching none of the branches keeps that full layout.
            turnOnMainDisplay();

            if (Common.myName == "AFR2X0")
            {
                frmSensors.Visible = true;
                POST_Oxygen.Visible = false;
                mnuFuel.Enabled = true;
            }
            else if (Common.myName == "AFR2X1")
            {
                frmSensors.Visible = true;
                POST_Oxygen.Visible = true;
                // The post-sensor label colour follows Common.ResColor: white for "8" and orange
                // for any other value.
                if (Common.ResColor == "8")
                {
                    O2Label2.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    O2Label2.BackColor = System.Drawing.Color.Orange;
                }
                mnuFuel.Enabled = true;
            }
            else if (Common.myName == "EDG6000")    // Undocumented feature 
            {
                //This is a specific test for the undocumented EM6K
                Default.Height = (int)Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(8085);
                // This branch hides the sensor and fuel areas, the horsepower and cranking fields
                // and most menus. It shows the three EDG buttons that turnOnMainDisplay hides.
                frmSensors.Visible = false;
                mnuFuel.Enabled = false;
                cmdEDGP.Visible = true;
                cmdEDGI.Visible = true;
                cmdEDGD.Visible = true;
                mnuAdvancedSettings.Visible = false;
                mnuPass.Visible = false;
                mnuDisablePass.Visible = false;
                mnuFuel.Visible = false;
                mnuDiag.Visible = false;
                fraFuel.Visible = false;

                TextBoxes[AFR201Regs.Cranking_Steps].RegisterVal.Visible = false;
                lblCrankSteps.Visible = false;

                TextBoxes[AFR201Regs.HORSE_POWER_LOCATION].RegisterVal.Visible = false;
                lbtorque.Visible = false;
                label90.Visible = false;
                Label76.Visible = false;
                _Label23_3.Visible = false;
                label89.Visible = false;
                Label43.Visible = false;
                label22.Visible = false;

                //This gets what the other html version get with all the other contrls being hidden.
				fraSystemInfo.Left = fraENGINE_RESPONSE_PARAMETERS.Right - 2 * fraSystemInfo.Width;
				// With the other frames hidden, the system info frame is placed inside the engine
				// response frame, two of its own widths and heights in from that frame's right and
				// bottom edges. The save button then sits directly below the system info frame.
				fraSystemInfo.Top = fraENGINE_RESPONSE_PARAMETERS.Bottom - 2 * fraSystemInfo.Height;


                btSaveDataToDevice.Left = fraSystemInfo.Left;
                btSaveDataToDevice.Top = fraSystemInfo.Bottom;
            }
        }
        /// <summary>
        /// Toggles the display to a full screen of controls.  This can be used to turn off the screen during certain operations.
        /// </summary>
        public void turnOnMainDisplay()
        {
            // Restores the controls that the EDG6000 branch hides and hides the EDG buttons. The
            // sensor frame, fuel menu and fuel frame are not changed here.
            Frame11.Text = "";
            cmdEDGP.Visible = false;
            cmdEDGI.Visible = false;
            cmdEDGD.Visible = false;
            cmdStopEng.Visible = true;

            TextBoxes[AFR201Regs.Cranking_Steps].RegisterVal.Visible = true;
            lblCrankSteps.Visible = true;

            lblCrankSteps.Visible = true;

            TextBoxes[AFR201Regs.XA_FuelLimitID].RegisterVal.Visible = true;
            Label44.Visible = true;
            Label46.Visible = true;
            TextBoxes[AFR201Regs.XA_Dither].RegisterVal.Visible = true;
            Label56.Visible = true;
            Label57.Visible = true;

            Label76.Text = "Horsepower";
            Label76.Visible = true;
            TextBoxes[AFR201Regs.HORSE_POWER_LOCATION].RegisterVal.Visible = true;

            mnuTune.Visible = true;
            mnuDiag.Visible = true;
            mnuAdvancedSettings.Visible = true;
            mnuReload.Visible = true;
        }
        #endregion
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Common.quitTemp marks a close that should not end the application. The flag is
            // cleared after one use, and polling is stopped in both cases.
            if (!Common.quitTemp)
            {
                Application.Exit();
            }
            Common.quitTemp = false;
            Timer1.Enabled = false;
            GC.Collect();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Common.quitTemp)
            {
                // Unless quitTemp is set, the user must confirm. No cancels the close. Yes ends
                // the process at once through Environment.Exit, so later close handlers do not
                // run.
                DialogResult response = MessageBoxEx.Show(this, "Are you sure you want to quit SmartVU? Saving to a configuation file may be important.", "Quit SmartVU?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (response == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    GC.Collect();
                    Environment.Exit(0);
                }

            }

        }

        private void mnuAdvancedSettings_Click(object sender, EventArgs e)
        {
            // The settings form opens at the main window's position after CloseMain has run, using
            // its Default instance.
            frmAdvancedSettings.Default.Top = Top;
            frmAdvancedSettings.Default.Left = Left;
            CloseMain();
            frmAdvancedSettings.Default.Show();
        }

        private void governorFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGovSpecialFunctions.Default.Top = Top;
            frmGovSpecialFunctions.Default.Left = Left;
            CloseMain();
            frmGovSpecialFunctions.Default.Show();
        }

        /// <summary>
        /// Writes all the configuration settings from the module.  The potential issue is that it requires  a restart.  Otherwise the controller may
        /// not reboot correctly.
        /// </summary>

        bool WriteConfig()
        {
            // The steps run in order: pick a file, stop polling, send the dump set-up ping, close
            // the modbus driver, open the port through DeviceCloner, write the dump, and finish.
            // Every failure after the driver closes shows the cloner's error and calls
            // Common.setupSystem before returning false.
            bool OK = false;
            List<Int16> int16Data;
            try
            {
                // In case there is something still on the screen!
                Timer1.Enabled = false;
                int16Data = LoadDumpFromFile();
                // An empty list means the dialog was cancelled or the file did not parse. Nothing
                // has been closed yet, so this return needs no cleanup.
                if (int16Data.Count == 0)
                {
                    return false;
                }


                // Thread.Sleep blocks the UI thread for one second before the ping is sent.
                Thread.Sleep(1000);

                //These were originally swapped but the second write overwrote the first.  
                SaveToSDG(AFR201Regs.ePingVal.CONFIG_DUMP_SET_UP_BUTTON);

                //These were originally swapped but the second write overwrote the first.  
                Timer1.Enabled = false;

                //Close the modbus driver
                Common.DeviceComm.CloseDriver();

                // The cloner opens its own connection from Common.CommPort and Common.CommSetup
                // after the modbus driver has been closed.
                DeviceCloner DevClone = new DeviceCloner(Common.CommPort, Common.CommSetup, this);
                OK = DevClone.OpenPort();

                if (!OK)
                {
                    MessageBox.Show("Failure " + Environment.NewLine + EnumUtils.stringValueOf(DevClone.Error), "ERROR");
                    Common.setupSystem();
                    return OK;
                }

                OK = DevClone.DumpWrite(int16Data);
                if (!OK)
                {
                    MessageBox.Show("Failure " + Environment.NewLine + EnumUtils.stringValueOf(DevClone.Error), "ERROR");
                    // After a failed write, FinishDump is still called and its result is not
                    // checked. setupSystem then restores normal communication.
                    DevClone.FinishDump();
                    Common.setupSystem();
                    return OK;
                }

                OK = DevClone.FinishDump();
                if (!OK)
                {
                    MessageBox.Show("Failure. Your might have to reset Controller " + Environment.NewLine + EnumUtils.stringValueOf(DevClone.Error), "ERROR");
                    Common.setupSystem();
                    return OK;
                }

                Common.setupSystem();
            }
            catch (Exception ex)
            {
                // Any exception in the sequence is shown and setupSystem runs. The method then
                // returns the result of the last step reached, which is false if no step
                // completed.
                MessageBox.Show(ex.ToString());
                Common.setupSystem();
            }
            return OK;
        }

        /// <summary>
        /// Save the controler configuration settings to a local file.  This uses a save file dialog.
        /// </summary>
        /// <returns></returns>
        bool ReadConfig()
        {

            // Reads the dump from the device and writes it to a file the user chooses. The file is
            // chosen first, so cancelling returns false before the driver is touched. The
            // remaining steps follow WriteConfig, with DumpRead in place of DumpWrite.
            bool ok = false;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Configuration Files (*.cfg)|*.cfg";
            sfd.Title = "Save Configuration Files";
            sfd.FileName = "";

            sfd.ShowDialog();
            // FileName stays empty on cancel because it was set to empty before the dialog was
            // shown.
            if (sfd.FileName == "")
            {
                return false;
            }
            else
            {
                DeviceCloner DevClone = new DeviceCloner(Common.CommPort, Common.CommSetup, this);
                //These were originally swapped but the second write overwrote the first.
                SaveToSDG(AFR201Regs.ePingVal.CONFIG_DUMP_SET_UP_BUTTON);

                //These were originally swapped but the second write overwrote the first.
                Timer1.Enabled = false;

                //Close the modbus driver
                Common.DeviceComm.CloseDriver();

                ok = DevClone.OpenPort();
                if (!ok)
                {
                    MessageBox.Show("Failure " + Environment.NewLine + EnumUtils.stringValueOf(DevClone.Error), "ERROR");
                    Common.setupSystem();
                    return ok;
                }
                ok = DevClone.DumpRead();
                if (!ok)
                {
                    MessageBox.Show("Failure " + Environment.NewLine + EnumUtils.stringValueOf(DevClone.Error), "ERROR");
                    DevClone.FinishDump();
                    Common.setupSystem();
                    return ok;
                }

                ok = DevClone.FinishDump();
                if (!ok)
                {
                    MessageBox.Show("Failure. Your might have to reset Controller " + Environment.NewLine + EnumUtils.stringValueOf(DevClone.Error), "ERROR");
                    Common.setupSystem();
                    return ok;
                }

                // The file is written only after DumpRead and FinishDump both succeed.
                DevClone.SaveDumpToFile(sfd.FileName);
                Common.setupSystem();
                return ok;
            }
        }


        /// <summary>
        /// Loads a confuration file to the controler.
        /// </summary>
        /// <returns></returns>
        List<Int16> LoadDumpFromFile()
        {
            //Meh I should not need another datastructure.
            List<Int16> int16Data = new List<Int16>();

            // Each line of the file must hold one Int16 as text, and line order is kept as dump
            // order. A blank line or a value such as 40000 makes Convert.ToInt16 throw. The catch
            // then clears the list, so the caller sees it as empty. Cancelling the dialog also
            // returns an empty list.
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FilterIndex = 1;
                ofd.Filter = "Configuration Files (*.cfg)|*.cfg|All Files (*.*)|*.*";
                ofd.Title = "Open Configuration Files";
                ofd.FileName = "";
                ofd.ShowReadOnly = false;
                ofd.ShowDialog();
                if (ofd.FileName != "")
                {
                    // When a file is chosen, its name is recorded. The current window title is
                    // saved in myOldName and replaced with Common.SDGName.
                    Common.sFileName = ofd.FileName;
                    Common.myOldName = Text;
                    Text = Common.SDGName;

                    FileStream fs = new FileStream(ofd.FileName, FileMode.Open);
                    // Disposing the reader also closes the FileStream it wraps.
                    using (TextReader tr = new StreamReader(fs))
                    {
                        String line;
                        while ((line = tr.ReadLine()) != null)
                        {
                            int16Data.Add(Convert.ToInt16(line));
                        }
                    }
                    return int16Data;
                }
            }
            catch (Exception ex)
            {
                //The file cannot be read or holds a line that is not a 16-bit number
                MessageBox.Show("Failure " + Environment.NewLine + ex.Message, "ERROR");
                int16Data.Clear();
            }
            return int16Data;
        }

        private void InitComm()
        {
            Common.setupSystem();
        }

        #region Unit Toggle Code

        //Toggle the end of the times
        private void optCF_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // TempUnits ends up as eF exactly when optF is checked, because the second test runs
            // last and always assigns.
            if (optC.Checked)
            {
                Common.TempUnits = Common.eTempUnit.eC;
            }
            else
            {
                Common.TempUnits = Common.eTempUnit.eF;
            }

            if (optF.Checked)
            {
                Common.TempUnits = Common.eTempUnit.eF;
            }
            else
            {
                Common.TempUnits = Common.eTempUnit.eC;

            }
        }
        #endregion



        private void cmbMapOpt_Set(CParam.Scaling selection)
        {
            // Common.GetMapKey takes the MapScaling map and the chosen scaling and returns the int
            // that numMap displays.
            int mapKey = Common.GetMapKey<int, CParam.Scaling>(Common.MapScaling, selection);
            numMap.Text = mapKey.ToString();
        }

        /// <summary>
        /// Read from a config file the parameters for the controller settings and associated controls
        /// </summary>
        private void ReadConfigFile()
        {
            // Opens the executable's configuration, points its appSettings at an external file,
            // adds the HELLO entry and saves with ConfigurationSaveMode.Modified. RefreshSection
            // makes later ConfigurationManager reads see the saved values. Any error is shown,
            // after which Application.Exit is called.
            try
            {
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                cfg.AppSettings.File = "C:\\temp1\\ProgCongig.xml";
                string oldValue = cfg.AppSettings.Settings["HELLO"]?.Value;

                cfg.AppSettings.Settings.Add("HELLO", "WORLD");
                cfg.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");


            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                Application.Exit();
            }



        }

        private void mnuDisablePass_Click(object sender, EventArgs e)
        {
            // Clears the password stored in Common.
            Common.Password = "";
        }

        /// <summary>
        /// Translates in two passes. TranslationHelper handles the form's own controls. Then each
        /// register control's description label is looked up in the SmartVuEC.AFR_Registers
        /// resources, using the register's Description as the key. GetString returns null for a
        /// missing key, and the untranslated description is used instead, so a register with no
        /// zh-CN entry keeps its default text. Only RegTextBox and RegLabel entries that have a
        /// Description label change.
        /// </summary>
        public void adjustCulture(CultureInfo culture)
        {
            try
            {
                ResourceManager resManager = new ResourceManager("SmartVuEC.AFR_Registers", typeof(frmMain).Assembly);
                string newValue = null;

                /*This does all things that are in a form with the name param.*/
                TranslationHelper.TranslateForm(culture.Name, this, typeof(frmMain));

                /* Loop through all the register boxes / labels and set them to what we want.*/
                foreach (var item in TextBoxes)
                {
                    if (item.Value.RegisterVal is NsRegTextBox.RegTextBox)
                    {
                        NsRegTextBox.RegTextBox textBox = (NsRegTextBox.RegTextBox)item.Value.RegisterVal;
                        if (item.Value.Description != null)
                        {
                            newValue = resManager.GetString(MyRegs.Register(textBox.Register).Description, culture);
                            if (newValue != null)
                            {
                                item.Value.Description.Text = newValue;
                            }
                            else
                            {
                                item.Value.Description.Text = MyRegs.Register(textBox.Register).Description;
                            }
                        }
                    }
                    if (item.Value.RegisterVal is NsRegLabel.RegLabel)
                    {
                        NsRegLabel.RegLabel label = (NsRegLabel.RegLabel)item.Value.RegisterVal;
                        if (item.Value.Description != null)
                        {
                            newValue = resManager.GetString(MyRegs.Register(label.Register).Description, culture);
                            if (newValue != null)
                            {
                                item.Value.Description.Text = newValue;
                            }
                            else
                            {
                                item.Value.Description.Text = MyRegs.Register(label.Register).Description;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // A missing resource set or any other exception stops the loop and is shown.
                // Descriptions already set by then stay translated.
                MessageBoxEx.Show(this, "Translation Failed " + ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }


        }

        public void MakeXMLFile()
        {
            // Writes one resource-style data line per RegLabel entry, named after its register
            // description, with a fixed placeholder value. newValue changes only when the entry
            // has a Description label, so an entry without one repeats the previous name, or uses
            // an empty name if it comes first.
            string newValue = "";
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter("c:\\tem1\\XMLStuff.txt"))
            {
                /* Loop through all the register boxes / labels and set them to what we want.*/
                foreach (var item in TextBoxes)
                {
                    if (item.Value.RegisterVal is NsRegLabel.RegLabel)
                    {
                        NsRegLabel.RegLabel label = (NsRegLabel.RegLabel)item.Value.RegisterVal;
                        if (item.Value.Description != null)
                        {
                            newValue = MyRegs.Register(label.Register).Description;
                        }

                        sw.WriteLine("<data name=\"" + newValue + "\" xml:space=\"preserve\"><value>abcde</value> </data>");

                    }
                }
            }
        }
        #region Tranlation code



        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores the culture in Common.culture and retranslates the form with it.
            Common.culture = CultureInfo.CreateSpecificCulture("zh-CN");
            adjustCulture(Common.culture);
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Common.culture = CultureInfo.CreateSpecificCulture("en-us");
            adjustCulture(Common.culture);
        }

        #endregion
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Waits one second on the UI thread after the form appears, then starts the poll
            // timer. ShownCount counts how many times the Shown event has fired.
            Thread.Sleep(1000);
            Timer1.Enabled = true;

            ShownCount++;

        }




    }
}
