/*
 * Opens the SDG window with the device started as an SDG5XX and checks what the window shows and
 * writes: the first poll, live refresh, a lost link, limits on Enter, held up and down stepping,
 * speed pot calibration, saving, XML save and open, and quitting. Open starts the device at a
 * given engine speed, builds the window through Program.Start and waits until it reports Connected
 * and a software version. Speeds are checked as raw counts: with 120 teeth one rpm is 120 ×
 * 2.097152 / 60 = 4.194304 counts, so 1700 rpm is 7130 and 1800 rpm is 7550 after rounding. Each
 * test closes the window in a finally or before its file checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>The SDG window (frmSDGMain) with the stand-in as an SDG5XX; speeds are raw = rpm * teeth * 2.097152 / 60.</summary>
    [Collection("device")]
    public class SdgMainTests
    {
        private readonly Device device;

        public SdgMainTests(Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// rpm is the device's engine speed; 0 keeps the engine stopped, which Save As requires.
        /// </summary>
        private frmSDGMain Open(int rpm)
        {
            device.Start("--device SDG5XX --speed " + rpm);
            Device.WriteSettings("SDG5XX");
            frmSDGMain sdg = (frmSDGMain)Program.Start();
            sdg.Show();
            // Waiting for the software version as well as Connected means the boxes already hold
            // device values when a test starts.
            Ui.WaitFor(() => sdg.StatusBar1.Items[1].Text == "Connected" && sdg.lblSoftVers.Text != "");
            return sdg;
        }

        private static ushort Reg(ushort reg)
        {
            return Common.DeviceComm.ReadRegister(reg);
        }

        private static string Box(frmSDGMain sdg, string name)
        {
            return Ui.Field<Control>(sdg, name).Text;
        }

        /// <summary>Enter in a box, as the keyboard sends it (Control.OnKeyPress raises the box's KeyPress).</summary>
        private static void PressEnter(NsRegTextBox.RegTextBox box)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>Runs a File menu item and answers its file dialog with this file.</summary>
        private static void UseFileMenu(ToolStripMenuItem item, string file)
        {
            Ui.OnDialog(dialog =>
            {
                // The first combo box with an editable drop-down takes the file name.
                Ui.Find<ComboBox>(dialog, box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // The button is Save or Open, chosen by the dialog's title.
                Ui.Click(dialog, dialog.Text.StartsWith("Save") ? "Save" : "Open");
            });
            // The answer is registered first because the click waits for the modal file dialog.
            item.PerformClick();
        }

        [Fact]
        public void StartShowsTheDevicesValues()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(1500);
                try
                {
                    // Each box is paired by position with its expected text; 5.0 and 10.0 are
                    // scaled values shown with one decimal.
                    string[] boxes = { "_Text2_0", "_Text2_5", "_Text2_3", "_Text2_4", "_Text2_11", "_Text2_16", "_Text2_17", "_Text2_18",
                                       "_Text2_14", "_Text2_15", "_Text2_26", "_Text2_27", "_Text2_8", "_Text2_10" };
                    Assert.Equal(new[] { "500", "1800", "2100", "120", "1000", "30", "40", "10", "50", "970", "1500", "1500", "5.0", "10.0" },
                                 Array.ConvertAll(boxes, name => Box(sdg, name)));
                    Assert.Equal("115", sdg.lblSoftVers.Text);
                    Assert.Equal("2024", sdg.lblBuild.Text);
                    // The stability bar matches the stability box, 40.
                    Assert.Equal(40, sdg.ProgBarS.Value);
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        /// <summary>The poll refreshes velocity and speed request, passing over the registers it reads that SDGRegs does not hold (34-35).</summary>
        [Fact]
        public void VelocityAndSpeedRequestRefresh()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(1500);
                try
                {
                    // a failing poll opens error boxes from the timer: close them so the wait ends
                    Ui.OnDialog(dialog => dialog.Close());
                    Ui.OnDialog(dialog => dialog.Close());
                    device.Type("2000");
                    // Both engine speed and speed request follow the new 2000 rpm.
                    Ui.WaitFor(() => Box(sdg, "_Text2_26") == "2000" && Box(sdg, "_Text2_27") == "2000");
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void ALostLinkZeroesTheFields()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(1500);
                try
                {
                    device.Stop();
                    Common.NeedToUpdateAll = true; // the next tick reads everything, as after a user's change
                    // The build label reads 0 / 0000 once a failed full read has zeroed the
                    // fields.
                    Ui.WaitFor(() => sdg.lblBuild.Text == "0 / 0000");
                    Assert.Equal(new[] { "0", "0", "0" }, new[] { Box(sdg, "_Text2_5"), Box(sdg, "_Text2_16"), Box(sdg, "_Text2_26") });
                    Assert.Equal("Modbus Timeout", sdg.StatusBar1.Items[1].Text);
                    Assert.False(sdg._Text2_5.Enabled);
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void EnterWritesTheValueAndRefusesOnePastItsLimit()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(0);
                try
                {
                    NsRegTextBox.RegTextBox speed1 = sdg._Text2_5;
                    speed1.Text = "1700";
                    PressEnter(speed1);
                    // 1700 × 4.194304 = 7130.3, stored as 7130.
                    Assert.Equal(7130, Reg(SDGRegs.XA_FixedSpeed1ID));

                    Ui.OnDialog("OK");
                    speed1.Text = "20000";
                    PressEnter(speed1);
                    // 20000 is over the 18000 maximum, so the register keeps 7130.
                    Assert.Equal("ERROR\nThe value cannot be greater than 18000", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    Assert.Equal(7130, Reg(SDGRegs.XA_FixedSpeed1ID));

                    // an overspeed below the speed request is refused, and the poll goes on
                    device.Type("1500");
                    Ui.WaitFor(() => Box(sdg, "_Text2_27") == "1500");
                    Ui.OnDialog("OK");
                    sdg._Text2_3.Text = "1400";
                    PressEnter(sdg._Text2_3);
                    Assert.Equal("Minimum Exceeded!\nOverspeed cannot be less than Speed Request", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    // 8808 is 2100 rpm (2100 × 4.194304 = 8808.04); the box goes back to 2100 on
                    // the next poll.
                    Assert.Equal(8808, Reg(SDGRegs.XA_OverspeedID));
                    Ui.WaitFor(() => Box(sdg, "_Text2_3") == "2100");
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void UpAndDownChangeTheValueFasterWhileHeldAndTheBarFollows()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(0);
                try
                {
                    MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                    // Selects stability, which is 40; MouseDown alone already steps it once to 41
                    // and writes it.
                    Ui.Call(sdg, "Text2_Enter", sdg._Text2_17, EventArgs.Empty);
                    sdg.cmdUP_MouseDown(sdg._cmdUP_0, left);
                    Assert.Equal(41, Reg(SDGRegs.XA_StabilityID));
                    Assert.Equal(41, sdg.ProgBarS.Value);
                    // held: five more steps of 1 (every 0.5 s), then steps of 10
                    Ui.WaitFor(() => sdg._Text2_17.Text == "56");
                    sdg.cmdUP_MouseUp(sdg._cmdUP_0, left);
                    // A down click with no wait steps once, from 56 to 55, and the polling timer
                    // stays on.
                    sdg.cmdUP_MouseDown(sdg._cmdDN_0, left);
                    sdg.cmdUP_MouseUp(sdg._cmdDN_0, left);
                    Assert.Equal(55, Reg(SDGRegs.XA_StabilityID));
                    Assert.Equal(55, sdg.ProgBarS.Value);
                    Assert.Equal("55", sdg._Text2_17.Text);
                    Assert.True(sdg.Timer1.Enabled);
                    // only the left button steps
                    sdg.cmdUP_MouseDown(sdg._cmdUP_0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                    Assert.Equal(55, Reg(SDGRegs.XA_StabilityID));
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void SpeedPotCalibrationSavesTheSpeedsAndTheAdcEnds()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(0);
                try
                {
                    // The first click starts calibration; with the pot at 30, the second click
                    // stores 1200 rpm as the low end.
                    sdg.cmdSpeedPot_Click(sdg.cmdSpeedPot, EventArgs.Empty);
                    device.Type("pot 30");
                    sdg._Text2_11.Value = 1200;
                    sdg.cmdSpeedPot_Click(sdg.cmdSpeedPot, EventArgs.Empty);
                    Assert.Equal("Set Pot to maximum and enter Speed max data", sdg.potCalLabel.Text);
                    device.Type("pot 1000");
                    sdg._Text2_12.Value = 2200;
                    Ui.OnDialog("OK");
                    sdg.cmdSpeedPot_Click(sdg.cmdSpeedPot, EventArgs.Empty);
                    Assert.Equal("Speed Pot Calibration\nCalibration is Complete!", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    // 1200 and 2200 rpm give 5033.16 and 9227.47 counts, stored as 5033 and 9227;
                    // the ADC ends are the pot readings 30 and 1000.
                    Assert.Equal(new ushort[] { 5033, 9227, 30, 1000 },
                        new[] { Reg(SDGRegs.XA_RPMminID), Reg(SDGRegs.XA_RPMmaxID), Reg(SDGRegs.XA_ADCminID), Reg(SDGRegs.XA_ADCmaxID) });
                    Ui.WaitFor(() => Box(sdg, "_Text2_14") == "30" && Box(sdg, "_Text2_15") == "1000");
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void SaveDataToDeviceSendsSaveWithTheProgressWindow()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(0);
                try
                {
                    // The button handler and the menu item must both perform the same save.
                    foreach (Action save in new Action[] { () => Ui.Call(sdg, "btSaveDataToDevice_Click", null, EventArgs.Empty),
                                                           () => sdg.mnuSaveData.PerformClick() })
                    {
                        // Clears the actuator code, so the 1 that appears after the save can be
                        // seen.
                        Common.DeviceComm.WriteRegister(SDGRegs.XA_ActuatorCodeID, 0);
                        int progress = -1;
                        // Keeps the progress bar value at the moment the progress window closes;
                        // the save must reach 22.
                        frmProgress.Default.FormClosing += (sender, e) => progress = ((frmProgress)sender).ProgressBar1.Value;
                        save();
                        Assert.Equal(1, Reg(SDGRegs.XA_ActuatorCodeID));
                        Assert.Equal(22, progress);
                        // Polling resumes after the save.
                        Assert.True(sdg.Timer1.Enabled);
                    }
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void SaveAsWritesEveryRegisterAndIsRefusedWhileTheEngineRuns()
        {
            string file = Path.Combine(device.Folder, "sdg-saved.xml");
            File.Delete(file);
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(1500);
                // At 1500 rpm Save As is refused with a warning and no file dialog, so no file is
                // written.
                Ui.OnDialog("OK");
                sdg.mnuSaveAs.PerformClick();
                sdg.CloseMain();
                Assert.Equal("Warning\nSystem must be stopped to Save Parameters.", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                Assert.False(File.Exists(file));

                sdg = Open(0);
                UseFileMenu(sdg.mnuSaveAs, file);
                sdg.CloseMain();
            });
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // 33 registers are written, each with its name, value, type, limits and scaling.
            Assert.Equal(33, doc.SelectNodes("//DeviceConfig/Reg").Count);
            XmlNode speed1 = doc.SelectSingleNode("//Reg[@ID='6']");
            Assert.Equal("XA_FixedSpeed1ID", speed1["Name"].InnerText);
            // 1800 rpm × 4.194304 = 7549.75, rounded to 7550.
            Assert.Equal("7550", speed1["Value"].InnerText);
            Assert.Equal("UnSigned", speed1["DataType"].InnerText);
            Assert.Equal("18000", speed1["DataMax"].InnerText);
            Assert.Equal("0", speed1["DataMin"].InnerText);
            // ScalingGain is rpm per count, 60 / 120 / 2.097152, the inverse of 4.194304, compared
            // to 12 places.
            Assert.Equal(60 / 120.0 / (16.777216 / 8), double.Parse(speed1["ScalingGain"].InnerText), 12);
            Assert.Equal("0", speed1["ScalingOffset"].InnerText);
            // Register 1 holds the software version, shown as 115.
            Assert.Equal("115", doc.SelectSingleNode("//Reg[@ID='1']/Value").InnerText);
        }

        [Fact]
        public void OpenWritesTheFilesValuesBackAndAnotherXmlFileChangesNothing()
        {
            string file = Path.Combine(device.Folder, "sdg-restore.xml");
            string other = Path.Combine(device.Folder, "other.xml");
            // A well-formed XML file that is not a register file.
            File.WriteAllText(other, "<?xml version=\"1.0\"?><Settings><Value>1</Value></Settings>");
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(0);
                try
                {
                    UseFileMenu(sdg.mnuSaveAs, file);
                    sdg._Text2_5.Text = "1700";
                    PressEnter(sdg._Text2_5);
                    Assert.Equal(7130, Reg(SDGRegs.XA_FixedSpeed1ID));

                    // Reads registers 0-35 before opening the other file, to show that none of
                    // them change.
                    List<ushort> before = Common.DeviceComm.ReadMultiRegisters(0, 36);
                    UseFileMenu(sdg.mnuFileOpen, other);
                    Assert.Equal(before, Common.DeviceComm.ReadMultiRegisters(0, 36));

                    // Opening the saved file writes 7550 back, undoing the 1700 typed above.
                    UseFileMenu(sdg.mnuFileOpen, file);
                    Assert.Equal(7550, Reg(SDGRegs.XA_FixedSpeed1ID));
                    Ui.WaitFor(() => sdg._Text2_5.Text == "1800");
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }

        [Fact]
        public void EscAndExitAskBeforeQuitting()
        {
            Ui.Run(() =>
            {
                frmSDGMain sdg = Open(0);
                try
                {
                    // Counts the dialogs first, so both quit questions can be found after it.
                    int asked = Ui.Dialogs.Count;
                    Ui.OnDialog("No");
                    sdg.frmSDGMain_KeyPress(sdg, new KeyPressEventArgs((char)27));
                    Assert.StartsWith("Quit SmartVU?\nAre you sure you want to quit SmartVU?", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    Ui.OnDialog("No");
                    sdg.mnuExit.PerformClick();
                    Assert.Equal(asked + 2, Ui.Dialogs.Count);
                    // Escape and Exit ask the same question.
                    Assert.Equal(Ui.Dialogs[asked], Ui.Dialogs[asked + 1]);
                    Assert.True(sdg.Visible);
                }
                finally
                {
                    sdg.CloseMain();
                }
            });
        }
    }
}
