/*
 * Drives the AFR main window through its own event handlers, menu items and buttons while the
 * device answers, then checks both what the window shows and what the device registers hold.
 * OnMain starts the device with the given options, writes its settings, clears the entered
 * password and opens the window on the UI thread, and it closes the window even when an assertion
 * fails. A dialog answer must be registered with Ui.OnDialog or AnswerPassword before the action
 * that opens the dialog, because that action waits until the modal dialog closes. Reg reads
 * straight from the device, so an assertion sees what was written rather than what a box shows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NsCommon;
using NsRegNumericUpDown;
using NsRegTextBox;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>The jobs of the AFR/EDG main window (frmMain), run through its own handlers against the device stand-in.</summary>
    [Collection("device")]
    public class MainWindowTests
    {
        /// <summary>
        /// Left-button press passed to the cmdUP_MouseDown and cmdUP_MouseUp handlers, which the
        /// tests call directly instead of clicking.
        /// </summary>
        private static readonly MouseEventArgs LeftButton = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        private readonly Device device;

        public MainWindowTests(Device device)
        {
            this.device = device;
        }

        /// <summary>Starts the stand-in with these options, opens the main window as the program starts and runs the test on it.</summary>
        private void OnMain(string options, Action<frmMain> test)
        {
            device.Start("--device AFR2X1 " + options);
            Device.WriteSettings("AFR2X1");
            // Clears any entered password, so password-guarded menu items ask again in every test.
            Common.Password = "";
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                try
                {
                    test(main);
                }
                finally
                {
                    // In finally, so a failed assertion still closes the window before the next
                    // test starts the device again.
                    main.CloseMain();
                }
            });
        }

        private static int Reg(ushort register)
        {
            // Asks the device itself, not the window's boxes, so the result is what was actually
            // written.
            return Common.DeviceComm.ReadRegister(register);
        }

        /// <summary>
        /// Sends Enter to a box the way the keyboard would; the window's KeyPress handling is what
        /// writes the value.
        /// </summary>
        private static void PressEnter(Control box)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyPressEventArgs('\r') }); // as the key does: raises KeyPress
        }

        private static void AnswerPassword(string password)
        {
            // Registers the answer for the next dialog: it fills the first text box found and
            // presses OK.
            Ui.OnDialog(dialog =>
            {
                Ui.Find<TextBox>(dialog, t => true).Text = password;
                Ui.Click(dialog, "OK");
            });
        }

        [Fact]
        public void LiveViewRefreshesAndShowsALostLinkUntilItComesBack()
        {
            OnMain("--speed 1500", main =>
            {
                // The engine speed box has no public field, so it is fetched by name.
                Control speed = Ui.Field<Control>(main, "_Text2_26");
                // Sets a new engine speed on the device, which the poll must pick up without any
                // user action.
                device.Type("2000");
                Ui.WaitFor(() => speed.Text == "2000");
                Common.DeviceComm.WriteRegister(AFR201Regs.XA_GainID, 55); // a Tunable register changed on the device
                Ui.WaitFor(() => main._Text2_16.Text == "55");

                // Once the device stops, polls time out, and the window must zero the live boxes
                // and disable the speed box and the stop button until the link returns.
                device.Stop();
                Ui.WaitFor(() => main.StatusBar1.Items[1].Text == "Modbus Timeout");
                Assert.Equal("0", speed.Text);
                Assert.Equal("0", main._Text2_5.Text);
                Assert.False(main._Text2_5.Enabled);
                Assert.False(main.cmdStopEng.Enabled);

                // Restarting at a different speed proves that the values shown afterwards are new
                // reads and not the ones held before the loss.
                device.Start("--device AFR2X1 --speed 1800");
                Ui.WaitFor(() => main.StatusBar1.Items[1].Text == "Connected" && speed.Text == "1800");
                Assert.Equal("1800", main._Text2_5.Text);
                Assert.True(main._Text2_5.Enabled);
                Assert.True(main.cmdStopEng.Enabled);
            });
        }

        [Fact]
        public void EnterSavesTheValueRoundedToRawAndTheBoxShowsWhatTheDeviceHolds()
        {
            OnMain("--speed 1500", main =>
            {
                // Droop2 has a scale of 0.1, so 2.30 is written as raw 23, and the poll then shows
                // the device's value with one decimal, 2.3, in place of the typed text.
                RegTextBox droop2 = main._Text2_8;
                droop2.Text = "2.30";
                PressEnter(droop2);
                Assert.Equal(23, Reg(AFR201Regs.XA_Droop2ID));
                Ui.WaitFor(() => droop2.Text == "2.3");
            });
        }

        [Fact]
        public void OverspeedBelowTheSpeedRequestIsRefusedAndNotWritten()
        {
            OnMain("--speed 1500", main =>
            {
                // Waits until the speed request reads 1500, so the overspeed check has a request
                // to compare against.
                Ui.WaitFor(() => Ui.Field<Control>(main, "_Text2_27").Text == "1500");
                main._Text2_3.Text = "1000";
                // Answers the refusal message box that Enter will open.
                Ui.OnDialog("OK");
                PressEnter(main._Text2_3);
                Assert.Equal("Minimum Exceeded!\nOverspeed cannot be less than Speed Request", Ui.Dialogs.Last());
                Assert.Equal(4200, Reg(AFR201Regs.XA_OverspeedID)); // 2100 rpm at 120 teeth, as before
            });
        }

        [Fact]
        public void UpClickStepsTheSelectedValueAndItsOwnBarFollows()
        {
            OnMain("--speed 1500", main =>
            {
                // Text2_Enter makes stability the value that the up and down buttons act on; a
                // press and release with no timer tick is one step of 1, from 40 to 41.
                RegTextBox stability = main._Text2_17;
                Ui.Call(main, "Text2_Enter", stability, EventArgs.Empty);
                Ui.Call(main, "cmdUP_MouseDown", main._cmdUP_0, LeftButton);
                Ui.Call(main, "cmdUP_MouseUp", main._cmdUP_0, LeftButton);
                Assert.Equal("41", stability.Text);
                Assert.Equal(41, Reg(AFR201Regs.XA_StabilityID));
                // ProgBarS is the stability bar; only the selected value's own bar moves.
                Assert.Equal(41, main.ProgBarS.Value);
                Assert.Equal(12, main.ProgBarAFRG.Value); // the AFR gain bar keeps showing AFR P
                device.Type("2000");   // the live view goes on after the button is let go
                Ui.WaitFor(() => Ui.Field<Control>(main, "_Text2_26").Text == "2000");
            });
        }

        [Fact]
        public void MapSensorTypeWritesBits8And9AndRescalesEachTimeItIsChanged()
        {
            OnMain("--speed 0", main =>
            {
                // The MAP sensor type is a numeric up-down, written both on Enter and when focus
                // leaves it.
                RegNumericUpDown map = Ui.Field<RegNumericUpDown>(main, "numMap");
                Control kPa = Ui.Field<Control>(main, "_Text2_31");
                // Waits until the first poll has enabled the box and the kPa reading shows 101, so
                // later readings have a base to compare with.
                Ui.WaitFor(() => map.Enabled && kPa.Text == "101");
                map.Focus();
                map.Value = 2;
                PressEnter(map);
                // Type 2 sets only bit 8 (0x100) and type 3 below sets only bit 9 (0x200); in both
                // cases bits 9-8 hold the type minus 1.
                Assert.Equal(0x100, Reg(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS));
                Ui.WaitFor(() => kPa.Text == "200");

                map.Focus(); // then the arrows, and leaving the box
                map.Value = 3;
                // Moving focus to another control takes the leave path, which writes the value
                // without Enter.
                Ui.Field<Control>(main, "TempBox").Focus();
                Assert.Equal(0x200, Reg(AFR201Regs.INTERFACE_TABLE_ADJUST_FLAGS));
                Ui.WaitFor(() => kPa.Text == "303");

                Ui.Call(main, "cmbMapOpt_Set", Common.MapScaling[2]); // as the window opens with type 2
                Assert.Equal("2", map.Text);
            });
        }

        [Fact]
        public void SaveAsksForTheDevicePasswordThenSendsSaveWithProgress()
        {
            OnMain("--speed 1500 --password abc", main =>
            {
                // The Shown handler keeps the caption that the progress window had while the save
                // ran.
                frmProgress progress = frmProgress.Default;
                string shown = null;
                progress.Shown += (s, e) => shown = progress.Text;
                // Registered before the click: with --password given to the device, a save first
                // asks for the device password.
                AnswerPassword("abc");
                main.btSaveDataToDevice.PerformClick();
                Assert.StartsWith("Password", Ui.Dialogs.Last());
                Assert.Equal("Saving Data to this device", shown);
                // The save itself is the SAVE value written to the PING register.
                Assert.Equal((int)AFR201Regs.ePingVal.SAVE, Reg(AFR201Regs.PING));
            });
        }

        [Fact]
        public void ReloadPutsBackTheDefaultsAndNoKeepsPolling()
        {
            OnMain("--speed 1500", main =>
            {
                // Moves Droop2 away from its default, so a reload can be seen.
                Common.DeviceComm.WriteRegister(AFR201Regs.XA_Droop2ID, 50);
                Ui.OnDialog("No");
                main.mnuReload.PerformClick();
                // Answering No must leave the polling timer on and the device unchanged.
                Assert.True(main.Timer1.Enabled);
                Assert.Equal(50, Reg(AFR201Regs.XA_Droop2ID));

                Ui.OnDialog("Yes");
                main.mnuReload.PerformClick();
                Assert.StartsWith("Reload System Default?", Ui.Dialogs.Last());
                // Yes reloads the defaults: Droop2 goes back to raw 10, which the box shows as 1.0
                // at a scale of 0.1.
                Assert.Equal(10, Reg(AFR201Regs.XA_Droop2ID));
                Ui.WaitFor(() => main._Text2_8.Text == "1.0");
            });
        }

        [Fact]
        public void StopEngineStopsTheDeviceAndSaysSo()
        {
            OnMain("--speed 1500", main =>
            {
                // The stop command brings the device's engine speed to 0, which the poll then
                // shows.
                main.cmdStopEng.PerformClick();
                Ui.WaitFor(() => Ui.Field<Control>(main, "_Text2_26").Text == "0");
                // The confirmation is still open after the click returns, so it is found among the
                // open forms and closed here.
                frmMsgBox box = Application.OpenForms.OfType<frmMsgBox>().Single();
                Assert.Equal("The Engine has been sent a STOP command!", box.labelMsg.Text);
                box.Close();
            });
        }

        [Fact]
        public void SpeedPotCalibrationSavesRpmMinMaxAndTheAdcEnds()
        {
            OnMain("--speed 1500", main =>
            {
                // The first click starts calibration and renames the button Continue; each later
                // click stores one end of the pot range.
                main.cmdSpeedPot.PerformClick();
                Assert.Equal("Continue", main.cmdSpeedPot.Text);
                // The pot reading set on the device becomes the low ADC end, stored together with
                // the 900 rpm minimum.
                device.Type("pot 100");
                main._Text2_11.Value = 900;
                main.cmdSpeedPot.PerformClick();
                Assert.Equal(1800, Reg(AFR201Regs.XA_RPMminID)); // 900 rpm at 120 teeth
                device.Type("pot 900");
                main._Text2_12.Value = 2100;
                Ui.OnDialog("OK");
                main.cmdSpeedPot.PerformClick();
                // 2100 × 120 / 60 = 4200.
                Assert.Equal(4200, Reg(AFR201Regs.XA_RPMmaxID));
                Assert.Equal("Speed Pot Calibration\nCalibration is Complete!", Ui.Dialogs.Last());
                // The caption comes back once the second end has been stored.
                Assert.Equal("Speed Pot Calibration", main.cmdSpeedPot.Text);
                // The ADC ends 100 and 900 set on the device appear in their boxes after the next
                // poll.
                Ui.WaitFor(() => Ui.Field<Control>(main, "_Text2_14").Text == "100" && Ui.Field<Control>(main, "_Text2_15").Text == "900");
            });
        }

        [Fact]
        public void TemperatureOptionsSwitchTheCoolantBetweenCelsiusAndFahrenheit()
        {
            OnMain("--speed 1500", main =>
            {
                Control coolant = Ui.Field<Control>(main, "_Text2_25");
                // The coolant box follows this register: 100 is shown as 100 in Celsius and as 212
                // in Fahrenheit (100 × 9 / 5 + 32).
                Common.DeviceComm.WriteRegister(AFR201Regs.XA_PasswordID, 100);
                Ui.WaitFor(() => coolant.Text == "100");
                main.optF.Checked = true;
                Ui.WaitFor(() => coolant.Text == "212");
                main.optC.Checked = true;
                Ui.WaitFor(() => coolant.Text == "100");
            });
        }

        [Fact]
        public void PasswordSetAndResetChangeTheDevicePasswordAndDisableClearsTheEnteredOne()
        {
            OnMain("--speed 1500", main =>
            {
                // One handler makes three tries in the same box: first passwordset, then abcdef,
                // which has six characters and is refused with a message answered by the OK
                // registered inside, then xy, which is kept.
                Ui.OnDialog(dialog =>
                {
                    TextBox box = Ui.Find<TextBox>(dialog, t => true);
                    box.Text = "passwordset";
                    Ui.Click(dialog, "OK");
                    // Registered inside the handler, before the click that opens the too-long
                    // message.
                    Ui.OnDialog("OK");
                    box.Text = "abcdef";
                    Ui.Click(dialog, "OK");
                    box.Text = "xy";
                    Ui.Click(dialog, "OK");
                });
                main.mnuPass.PerformClick();
                Assert.Contains(Ui.Dialogs, d => d.Contains("at most 5 characters"));
                Assert.Equal("xy", Common.PASSWORD1);
                // The device password is stored one character per register from 201 on, with
                // 0xFFFF in the register after the last character.
                Assert.Equal(new[] { 'x', 'y', 0xFFFF }, new[] { Reg(201), Reg(202), Reg(203) });

                // Disable clears the password entered in the program, not the one on the device.
                main.mnuDisablePass.PerformClick();
                Assert.Equal("", Common.Password);

                // passwordreset clears the device password, which puts 0xFFFF back in register
                // 201.
                AnswerPassword("passwordreset");
                main.mnuPass.PerformClick();
                Assert.Equal("", Common.PASSWORD1);
                Assert.Equal(0xFFFF, Reg(201));
            });
        }

        [Fact]
        public void ExitMenuEscapeAndCloseAskAndNoKeepsTheWindow()
        {
            OnMain("--speed 1500", main =>
            {
                // Each of the three ways to quit asks the same question, and each No is registered
                // just before its own action.
                Ui.OnDialog("No");
                main.mnuExit.PerformClick();
                Ui.OnDialog("No");
                // Character 27 is Escape.
                Ui.Call(main, "frmMain_KeyPress", main, new KeyPressEventArgs((char)27));
                Ui.OnDialog("No");
                main.Close();
                Assert.True(main.Visible);
                // a question left owned by the window is finalized at exit after GDI+ has gone: a fatal exception
                Assert.Empty(main.OwnedForms);
                // The last three recorded dialogs must all be the quit question.
                Assert.Equal(3, Ui.Dialogs.Skip(Ui.Dialogs.Count - 3)
                    .Count(d => d.StartsWith("Quit SmartVU?\nAre you sure you want to quit SmartVU?")));
            });
        }

        // The rules the jobs rest on

        [Fact]
        public void PollReadsOnlyTheLiveAndTunableRegistersOfItsRange()
        {
            // Sets up the communication and the register table without a window, so
            // UpdateRegisters can be called directly.
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
            Common.openConfigFile();
            Common.InitASMBSERIAL(2000);
            MyRegs.MyReg = new AFR201Regs();
            // read-write, Tunable, read-only (engine speed), Tunable (stepper), read-write
            ushort[] regs = { AFR201Regs.XA_FixedSpeed1ID, AFR201Regs.XA_GainID, AFR201Regs.XA_VelocityID, AFR201Regs.XA_Stepper_Value, AFR201Regs.XA_Dither };
            // Seeds each register with 7, so any value that changes has been read from the device.
            foreach (ushort r in regs)
            {
                MyRegs.Register(r).uValueRaw = 7;
            }
            // Reading 10 registers from 30 refreshes only velocity and stepper; velocity is 1500 ×
            // 120 / 60 = 3000, and the read-write registers stay 7 in both calls.
            Assert.Equal(CYNOREN_RS232.BaseComm.eCommStats.OK, Common.UpdateRegisters(30, 10, true));
            Assert.Equal(new uint[] { 7, 7, 3000, 900, 7 }, regs.Select(r => MyRegs.Register(r).uValueRaw));
            // The full range 0-59 also brings Gain to the device's 30.
            Common.UpdateRegisters(0, 59, true);
            Assert.Equal(new uint[] { 7, 30, 3000, 900, 7 }, regs.Select(r => MyRegs.Register(r).uValueRaw));
        }

        [Fact]
        public void ScaledValuesRoundToTheNearestRawValue()
        {
            // Droop has a scale of 0.1: both 2.3 and 2.26 (22.6, rounded to the nearest) give raw
            // 23, and setting the scaled text 0.7 sets raw 7.
            Param.CParam droop = new AFR201Regs().Registers[AFR201Regs.XA_Droop1ID];
            Assert.Equal(23u, droop.ConvertToRaw(2.3));
            Assert.Equal(23u, droop.ConvertToRaw(2.26));
            droop.sValueScaled = "0.7";
            Assert.Equal(7u, droop.uValueRaw);
        }

        [Fact]
        public void ValuesPastMaximumOrMinimumAreRefusedWithTheBoxsMessage()
        {
            OnMain("--speed 1500", main =>
            {
                // 5000 is above the box's maximum of 4293, so a message box opens and FixedSpeed1
                // keeps raw 3600, which is 1800 rpm.
                main._Text2_5.Text = "5000";
                Ui.OnDialog("OK");
                PressEnter(main._Text2_5);
                Assert.Equal("ERROR\nThe value cannot be greater than 4293", Ui.Dialogs.Last());
                Assert.Equal(3600, Reg(AFR201Regs.XA_FixedSpeed1ID));

                // -1 is below Droop3's minimum of 0.0, so the register keeps raw 20.
                main._Text2_10.Text = "-1";
                Ui.OnDialog("OK");
                PressEnter(main._Text2_10);
                Assert.Equal("ERROR\nThe value cannot be less than 0.0", Ui.Dialogs.Last());
                Assert.Equal(20, Reg(AFR201Regs.XA_Droop3ID));
            });
        }

        [Fact]
        public void SaveAndReloadNeedTheDevicePasswordUntilItIsEntered()
        {
            OnMain("--speed 1500 --password abc", main =>
            {
                Common.DeviceComm.WriteRegister(AFR201Regs.XA_Droop2ID, 50);
                int dialogs = Ui.Dialogs.Count;
                AnswerPassword("xyz");
                main.mnuReload.PerformClick();
                AnswerPassword("xyz");
                main.btSaveDataToDevice.PerformClick();
                Assert.Equal(dialogs + 2, Ui.Dialogs.Count); // two password dialogs, no confirmation
                Assert.Equal(50, Reg(AFR201Regs.XA_Droop2ID));
                Assert.NotEqual((int)AFR201Regs.ePingVal.SAVE, Reg(AFR201Regs.PING));

                // With the right password, the Yes confirmation comes next and the reload puts
                // Droop2 back to 10.
                AnswerPassword("abc");
                Ui.OnDialog("Yes");
                main.mnuReload.PerformClick();
                Assert.Equal(10, Reg(AFR201Regs.XA_Droop2ID));

                // Clearing the entered password makes the next reload ask for it again.
                main.mnuDisablePass.PerformClick();
                AnswerPassword("");
                main.mnuReload.PerformClick();
                Assert.StartsWith("Password", Ui.Dialogs.Last());
            });
        }

        [Fact]
        public void HoldingUpOrDownStepsBy1Then10Then100()
        {
            OnMain("--speed 1500", main =>
            {
                RegTextBox gain = main._Text2_16;
                // Gain starts at 30, and MouseDown steps it once to 31 before any tick.
                Ui.Call(main, "Text2_Enter", gain, EventArgs.Empty);
                Ui.Call(main, "cmdUP_MouseDown", main._cmdUP_0, LeftButton);
                string held = "";
                // Twelve timer ticks give five steps of 1, then five of 10, then steps of 100, as
                // the expected string shows.
                for (int i = 0; i < 12; i++)
                {
                    Ui.Call(main, "tmrPIDup_Tick", null, EventArgs.Empty);
                    held += " " + gain.Text;
                }
                Ui.Call(main, "cmdUP_MouseUp", main._cmdUP_0, LeftButton);
                Assert.Equal(" 32 33 34 35 36 46 56 66 76 86 186 286", held);

                // The same MouseDown handler serves the down button, told apart by its sender; a
                // new press starts again at steps of 1: 286 to 285 on the press and 284 on the
                // tick.
                Ui.Call(main, "cmdUP_MouseDown", main._cmdDN_0, LeftButton);
                Ui.Call(main, "tmrPIDdown_Tick", null, EventArgs.Empty);
                Ui.Call(main, "cmdUP_MouseUp", main._cmdDN_0, LeftButton);
                Assert.Equal("284", gain.Text);
                Assert.Equal(284, Reg(AFR201Regs.XA_GainID));
                Assert.Equal(284, main.ProgBarG.Value);
            });
        }
    }
}
