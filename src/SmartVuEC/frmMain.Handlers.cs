/*
 * Event handlers and helpers for the main window of an engine-controller tool: an engine stop
 * request, a three-click speed pot calibration, keyboard and menu shortcuts, a password-gated
 * restore of defaults, press-and-hold up/down adjustment of tuning registers, and recomputing
 * register scaling from values read from the device. State is shared through NsCommon.Common
 * (SyncControl, NeedToUpdateAll, currentTextBox, Password) and through the form's PotCalState.
 * Timer1 is switched off around modal dialogs and while an adjust button is held, and switched
 * back on afterwards. Most actions check that the second status bar item reads "Connected".
 */
using System;
using System.Windows.Forms;

namespace SmartVuEC
{
    public partial class frmMain : Form
    {
        public void cmdStopEng_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // No device write happens here; the stop request is left in the shared SyncControl
            // state for whatever reads it.
            NsCommon.Common.SyncControl = NsCommon.Common.eComState.ENGINE_STOP;
        }
        public void StopEngMsg2()
        {
            // Records the notifier ping, then shows the shared message box without blocking, owned
            // by this form.
            NsCommon.Common.SaveToAPing(AFR201Regs.ePingVal.NOTIFER2);
            frmMsgBox.Default.labelMsg.Text = "The Engine has been sent a STOP command!";
            frmMsgBox.Default.Text = "Stopping";
            frmMsgBox.Default.BoxStyle = MessageBoxButtons.OK;
            frmMsgBox.Default.Show(this);
        }

        public void cmdSpeedPot_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Clicks do nothing unless the second status bar item reads exactly "Connected".
            if (StatusBar1.Items[1].Text == "Connected")
            {
                // The calibration takes three clicks: IDLE goes to POT_TO_MAX, POT_TO_MAX goes to
                // POT_CALIB_FINALIZING, and POT_CALIB_FINALIZING finishes and returns to IDLE.
                // Only one RPM box is editable at each step.
                if (PotCalState == ePotCalState.IDLE)
                {
                    cmdSpeedPot.Text = "Continue";
                    potCalLabel.Text = "Set Pot to minimum and enter Speed min data";
                    PotCalState = ePotCalState.POT_TO_MAX;
                    TextBoxes[AFR201Regs.XA_RPMminID].RegisterVal.Enabled = true;
                    TextBoxes[AFR201Regs.XA_RPMminID].RegisterVal.Focus();
                    NsCommon.Common.NeedToUpdateAll = true;
                }
                else if (PotCalState == ePotCalState.POT_TO_MAX)
                {
                    cmdSpeedPot.Text = "Continue";
                    potCalLabel.Text = "Set Pot to maximum and enter Speed max data";
                    // The minimum speed is saved before PotCal writes the ADC minimum register, so
                    // the device holds the matching speed value before the capture command.
                    SaveTextBoxValue((NsRegTextBox.RegTextBox)TextBoxes[AFR201Regs.XA_RPMminID].RegisterVal);
                    PotCal(AFR201Regs.XA_ADCminID);

                    TextBoxes[AFR201Regs.XA_RPMminID].RegisterVal.Enabled = false;
                    TextBoxes[AFR201Regs.XA_RPMmaxID].RegisterVal.Enabled = true;
                    TextBoxes[AFR201Regs.XA_RPMmaxID].RegisterVal.Focus();
                    PotCalState = ePotCalState.POT_CALIB_FINALIZING;
                    NsCommon.Common.NeedToUpdateAll = true;
                }
                else
                {
                    // Any other state, such as POT_CALIB_DONE, skips this block and only moves
                    // focus away.
                    if (PotCalState == ePotCalState.POT_CALIB_FINALIZING)
                    {
                        cmdSpeedPot.Text = "Speed Pot Calibration";
                        TextBoxes[AFR201Regs.XA_RPMminID].RegisterVal.Enabled = false;
                        TextBoxes[AFR201Regs.XA_RPMmaxID].RegisterVal.Enabled = false;
                        SaveTextBoxValue((NsRegTextBox.RegTextBox)TextBoxes[AFR201Regs.XA_RPMmaxID].RegisterVal);
                        potCalLabel.Text = "";
                        PotCalState = ePotCalState.POT_CALIB_DONE;
                        PotCal(AFR201Regs.XA_ADCmaxID);
                        // Timer1 stays off while the modal box is open, so the periodic update
                        // does not run during the dialog.
                        Timer1.Enabled = false;
                        MessageBox.Show(this, "Calibration is Complete!", "Speed Pot Calibration");
                        Timer1.Enabled = true;
                        // The state is set to DONE and then straight back to IDLE, so the next
                        // click starts a new calibration.
                        PotCalState = ePotCalState.IDLE;
                        NsCommon.Common.NeedToUpdateAll = true;
                    }
                    // Moves focus off the RPM register boxes once calibration is finished or the
                    // state is unexpected.
                    TempBox.Focus();
                }
            }
        }
        /// <summary>
        /// Writes the value 1 to the given register. The calibration handler calls it with the ADC
        /// minimum and maximum registers.
        /// </summary>
        private void PotCal(ushort Register)
        {
            NsCommon.Common.DeviceComm.WriteRegister(Register, 1);

        }
        public void frmMain_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            char KeyAscii = eventArgs.KeyChar;

            // Backspace passes through unchanged, and Escape closes the window.
            if (KeyAscii == 8)
            {//Backspace key is pressed
            }
            else if (KeyAscii == 27)
            {
                this.Close();
            }

            eventArgs.KeyChar = KeyAscii;
            // KeyAscii is never changed above, so the key is marked handled only when the incoming
            // character is already 0.
            if (KeyAscii == 0)
            {
                eventArgs.Handled = true;
            }
        }
        public void mnuGain_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Each menu item reuses the matching button handler, so the menu and the button follow
            // one code path.
            cmdTuneP_Click(cmdTuneP, new System.EventArgs());
        }
        public void mnuStability_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            cmdTuneI_Click(cmdTuneI, new System.EventArgs());
        }
        public void mnuStepper_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            cmdTuneS_Click(cmdTuneS, new System.EventArgs());
        }
        public void mnuRequest1_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            cmdTuneO1_Click(cmdTuneO1, new System.EventArgs());
        }
        public void mnuReload_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Timer1 is enabled first, so it stays on if the password check fails and nothing else
            // happens.
            Timer1.Enabled = true;
            DialogResult answer;
            // A device named "EDG6000" restores defaults at once, with no password and no
            // confirmation.
            if (NsCommon.Common.myName != "EDG6000")
            {
                if (NsCommon.Common.Password != NsCommon.Common.PASSWORD1)
                {
                    // The dialog is shown only if the stored password does not already match. The
                    // second check then decides whether to go on, so a wrong entry simply ends the
                    // handler.
                    frmPassword.Default.ShowDialog((IWin32Window)this);
                }
                if (NsCommon.Common.Password == NsCommon.Common.PASSWORD1)
                {
                    Timer1.Enabled = false;
                    answer = MessageBox.Show("Are you sure you want to reload the system default parameters. This is permanent!", "Reload System Default?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (answer == DialogResult.No)
                    {
                        Timer1.Enabled = true;
                        return;
                    }
                    // NeedToUpdateAll is set after the restore so the form reloads every register
                    // value.
                    SaveToSDG(AFR201Regs.ePingVal.RESTORE_SYSTEM_DEFAULTS);
                    NsCommon.Common.NeedToUpdateAll = true;
                    Timer1.Enabled = true;
                }
            } else
            {
                SaveToSDG(AFR201Regs.ePingVal.RESTORE_SYSTEM_DEFAULTS);
                NsCommon.Common.NeedToUpdateAll = true;
                Timer1.Enabled = true;
            }
        }
        /// <summary>
        /// Prompts only when the stored password is wrong and shows a message if it is still wrong.
        /// It returns nothing, so a caller must check Password again itself.
        /// </summary>
        private void checkPassword()
        {
            if (NsCommon.Common.Password != NsCommon.Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog((IWin32Window)this);
                if (NsCommon.Common.Password != NsCommon.Common.PASSWORD1)
                {
                    MessageBox.Show("Sorry thats not the right password");
                }
            }
        }
        public void mnuDiag_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The diagnostics form is placed at this window's position, and this window is closed
            // before it is shown.
            frmTimers.Default.Top = this.Top;
            frmTimers.Default.Left = this.Left;
            CloseMain();
            frmTimers.Default.Show();
        }
        public void mnuPass_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            frmPassword.Default.ShowDialog((IWin32Window)this);
        }
        public void cmdUP_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            // Releasing the button stops both repeat timers and resumes the main timer.
            tmrPIDup.Enabled = false;
            tmrPIDdown.Enabled = false;
            Timer1.Enabled = true;
            ushort index;
            index = NsCommon.Common.currentTextBox;
            NsRegTextBox.RegTextBox other = (NsRegTextBox.RegTextBox)TextBoxes[index].RegisterVal;
            // Clearing the hold time makes the next press start its repeat timing from zero.
            UpDownTimeHeld = 0;
        }
        public void cmdUP_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            // Timer1 is paused for as long as the button is held and is resumed in cmdUP_MouseUp.
            Timer1.Enabled = false;
            short mouseButton = (short)((int)eventArgs.Button >> 20); // VB6's code: 1 left, 2 right, 4 middle
            Button pressed = (Button)eventSender;
            ushort index = NsCommon.Common.GetIndex(cmdUP1, pressed);
            ushort register;
            short newValue;
            // Only the left button (value 1) or no button (0) goes on; right (2) and middle (4)
            // are ignored.
            if (mouseButton <= 1)
            {
                register = NsCommon.Common.currentTextBox;

                // Index 0 steps up and index 1 steps down. Either is refused unless the focused
                // register is Gain, Derivative or Stability, or when the scaled value is already
                // at its max (up) or min (down).
                if (index == 0 && (!(register == AFR201Regs.XA_GainID || register == AFR201Regs.XA_DerivativeID || register == AFR201Regs.XA_StabilityID) || MyRegs.Register(register).dValueScaled >= MyRegs.Register(register).maxValue))
                {
                    return;
                }
                if (index == 1 && (!(register == AFR201Regs.XA_GainID || register == AFR201Regs.XA_DerivativeID || register == AFR201Regs.XA_StabilityID) || MyRegs.Register(register).dValueScaled <= MyRegs.Register(register).minValue))
                {
                    return;
                }

                // Convert.ToInt16 throws on text that is not a whole number in the 16-bit range,
                // before either repeat timer starts.
                newValue = System.Convert.ToInt16(TextBoxes[register].RegisterVal.Text);
                if (index == 0)
                {
                    tmrPIDup.Enabled = true;
                    // One step is applied at once, and the enabled timer repeats it while the
                    // button stays down.
                    ChangeValueUpDownBox(1);
                }
                else
                {
                    tmrPIDdown.Enabled = true;
                    ChangeValueUpDownBox(-1);
                }

                // Focus goes back to the register box so that later steps and MouseUp act on the
                // same currentTextBox.
                this.TextBoxes[register].RegisterVal.Focus();
            }
        }
        /// <summary>
        /// Copies the integer text of the given register's box into the matching progress bar.
        /// ProgressBar.Value throws if the number falls outside the bar's Minimum and Maximum, and
        /// Convert.ToInt32 throws on text that is not a number.
        /// </summary>
        private void UpDateProgress(ushort index)
        {
            if (AFR201Regs.XA_GainID == index)
            {
                ProgBarG.Value = System.Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
            if (AFR201Regs.XA_StabilityID == index)
            {
                ProgBarS.Value = System.Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
            if (AFR201Regs.XA_DerivativeID == index)
            {
                ProgBarD.Value = System.Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
            if (AFR201Regs.AFR_PID_P == index)
            {
                ProgBarAFRG.Value = System.Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
            if (AFR201Regs.AFR_PID_I == index)
            {
                ProgBarAFRS.Value = System.Convert.ToInt32(TextBoxes[index].RegisterVal.Text);
            }
        }
        public void cmdStart_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Timer1.Enabled = true;
        }
        public void cmdStop_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Timer1.Enabled = false;
        }
        private void Text2_Enter(Object sender, System.EventArgs e)
        {
            // Enter events can fire before the TextBoxes array exists, so the handler returns
            // early in that case.
            if (TextBoxes == null)
                return;
            ushort register;
            NsRegTextBox.RegTextBox currentBox = (NsRegTextBox.RegTextBox)sender;
            register = currentBox.Register;
            if (AFR201Regs.XA_GainID == register)
            {
                UpDnEnable(true, false);
            }
            if (AFR201Regs.XA_StabilityID == register || AFR201Regs.XA_DerivativeID == register)
            {
                UpDnEnable(true, false);
            }
            // For the AFR PID registers, the governor up/down buttons are turned off.
            if (AFR201Regs.AFR_PID_P == register || AFR201Regs.AFR_PID_I == register)
            {
                UpDnEnable(false, true);
            }
            // When not connected, focus is pushed to TempBox so no register box can be edited.
            // When connected, the focused register and its current text are recorded for the
            // up/down and save logic.
            if (StatusBar1.Items[1].Text != "Connected")
            {
                TempBox.Focus();
            }
            else
            {
                NsCommon.Common.currentTextBox = register;
                NsCommon.Common.currentTextVal = TextBoxes[NsCommon.Common.currentTextBox].RegisterVal.Text;
            }
            return;
        }
        private void UpDnEnable(bool governorButtons, bool fuelButtons)
        {
            // Only element 0 of each button array is switched.
            cmdDN1[0].Enabled = governorButtons;
            cmdUP1[0].Enabled = governorButtons;

        }
        public void AdjustScaling()
        {
            // Reads the stepper step count from the device before deriving the gains. The teeth
            // register and the flags register must already hold current values in MyRegs. Example:
            // 120 teeth gives a speed gain of 60 / 120 = 0.5.
            NsCommon.Common.AFRStepperSteps = NsCommon.Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_MAX_STEPS);
            NsCommon.Common.AFRSpeedScaling = 60d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled;

            //---SPEED BASED
            MyRegs.Register(AFR201Regs.XA_CrankTerminationID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_FixedSpeed2ID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_FixedSpeed3ID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_RPMminID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_RPMmaxID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_SpeedRampUpID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_SpeedRampDownID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_SpeedRequestID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_VelocityID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_SPEED).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_FixedSpeed1ID).scaling.gain = NsCommon.Common.AFRSpeedScaling;
            MyRegs.Register(AFR201Regs.XA_OverspeedID).scaling.gain = NsCommon.Common.AFRSpeedScaling;

            //---STEPPER BASED
            MyRegs.Register(AFR201Regs.XA_Stepper_Value).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;
            MyRegs.Register(AFR201Regs.AFR_Total_Steps).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;
            MyRegs.Register(AFR201Regs.AFR_Step_Offset).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;
            MyRegs.Register(AFR201Regs.Cranking_Steps).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;
            MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_STEPPER).scaling.gain = 100d / NsCommon.Common.AFRStepperSteps;

            // The upper limits shrink as the tooth count grows. Example: with 100 teeth, crank
            // termination is capped at 1145 and the speed setpoints at 5150 + 1 = 5151.
            MyRegs.Register(AFR201Regs.XA_CrankTerminationID).maxValue = 114500d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled;
            MyRegs.Register(AFR201Regs.XA_FixedSpeed1ID).maxValue = (515000d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled) + 1;
            MyRegs.Register(AFR201Regs.XA_FixedSpeed2ID).maxValue = (515000d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled) + 1;
            MyRegs.Register(AFR201Regs.XA_FixedSpeed3ID).maxValue = (515000d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled) + 1;
            MyRegs.Register(AFR201Regs.XA_RPMminID).maxValue = (515000d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled) + 1;
            MyRegs.Register(AFR201Regs.XA_RPMmaxID).maxValue = (515000d / MyRegs.Register(AFR201Regs.XA_TeethID).dValueScaled) + 1;

            //--OXYGEN RELATED
            if ((MyRegs.Register(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS).uValueRaw & 0x400) == 0x400)
            {
                NsCommon.Common.OxygenSensorScaling = 1.6276041666666667;
            }
            else
            {
                NsCommon.Common.OxygenSensorScaling = NsCommon.Common.OxygenSensorNoScaling;
            }
            MyRegs.Register(AFR201Regs.INTERFACE_O2_UPPER_LIMIT).scaling.gain = NsCommon.Common.OxygenSensorScaling;
            MyRegs.Register(AFR201Regs.INTERFACE_O2_LOWER_LIMIT).scaling.gain = NsCommon.Common.OxygenSensorScaling;

            MyRegs.Register(AFR201Regs.O2_SENSOR_LOCATION).scaling.gain = NsCommon.Common.OxygenSensorScaling;
            MyRegs.Register(AFR201Regs.POST_O2_SENSOR).scaling.gain = NsCommon.Common.OxygenSensorScaling;
            MyRegs.Register(AFR201Regs.Target_O2_Voltage).scaling.gain = NsCommon.Common.OxygenSensorScaling;
            MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_POST_O2).scaling.gain = NsCommon.Common.OxygenSensorScaling;
            MyRegs.Register(AFR201Regs.INTERFACE_GRAPH_PRE_O2).scaling.gain = NsCommon.Common.OxygenSensorScaling;

            //--MAP RELATED
            ushort mapType;
            // Bits 8 and 9 of the flags give a map type from 0 to 3, which is read at index
            // mapType + 1, so MapScaling needs at least five entries. Example: flags 0x0600 gives
            // map type 2, uses MapScaling[3], and also sets the oxygen bit.
            mapType = (ushort)((MyRegs.Register(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS).uValueRaw >> 8) & 0x3);
            NsCommon.Common.ConverionVal = NsCommon.Common.MapScaling[mapType + 1];

            // KPAMAX is the value that corresponds to 5 under the selected offset and gain.
            // Convert.ToInt16 rounds to the nearest whole number and throws if the result falls
            // outside the 16-bit range.
            NsCommon.Common.KPAMAX = System.Convert.ToInt16((5d + NsCommon.Common.ConverionVal.offset) / NsCommon.Common.ConverionVal.gain);
            // Both load cut-off registers are given the same scaling value that was just selected.
            MyRegs.Register(AFR201Regs.INTERFACE_LOAD_CUTT_OFF).scaling = NsCommon.Common.ConverionVal;
            MyRegs.Register(AFR201Regs.INTERFACE_POST_O2_MAP_CUT_OFF).scaling = NsCommon.Common.ConverionVal;
        }
    }
}
