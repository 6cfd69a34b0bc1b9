using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using NsCommon;
using NsDPGComm;
using SmartVuDPG;
using Xunit;
using BaseComm = CYNOREN_RS232.BaseComm;

namespace SmartVuEC.Tests
{
    /// <summary>The DPG window (frmDPG) and its link (DPGComm) with the stand-in as a DPG (120 teeth: raw speed = rpm * 2).</summary>
    [Collection("device")]
    public class DpgTests
    {
        /// <summary>
        /// The one Device instance that xUnit hands to every class in the "device" collection; each
        /// test restarts it with its own options.
        /// </summary>
        private readonly Device device;

        public DpgTests(Device device)
        {
            this.device = device;
        }

        private frmDPG Open(int rpm, string more = "")
        {
            device.Start("--device DPG --speed " + rpm + more);
            Device.WriteSettings("DPG");
            frmDPG dpg = (frmDPG)Program.Start();
            dpg.Show();
            Ui.WaitFor(() => dpg.StatusBar1.Items[1].Text == "Connected" && dpg._Text_14.Text == "120");
            return dpg;
        }

        // Its FormClosed ends the program unless quitTemp is set.
        private static void Close(frmDPG dpg)
        {
            // Reset straight after the close, so that a later Close in the program still ends it.
            Common.quitTemp = true;
            dpg.Close();
            Common.quitTemp = false;
        }

        private static uint Reg(frmDPG dpg, ushort reg)
        {
            // Reads the value from the device over the window's private "DPG" link rather than
            // from a text box, so asserts see what the device actually holds.
            return Ui.Field<DPGComm>(dpg, "DPG").ReadRegister(reg);
        }

        private static void PressEnter(NsRegTextBox.RegTextBox box)
        {
            // OnKeyPress is protected, so it is called by reflection; passing '\r' runs the box's
            // own Enter handling as if the user had pressed Enter.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        }

        private static void UseFileMenu(ToolStripMenuItem item, string file)
        {
            // The handler is registered before the click because the file dialog opens inside
            // PerformClick and blocks it. It types the path into the dialog's editable combo box,
            // then presses Save or Open depending on the dialog's title.
            Ui.OnDialog(dialog =>
            {
                Ui.Find<ComboBox>(dialog, box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Ui.Click(dialog, dialog.Text.StartsWith("Save") ? "Save" : "Open");
            });
            item.PerformClick();
        }

        private static double LastPoint(Chart chart, int series)
        {
            return chart.Series[series].Points[chart.Series[series].Points.Count - 1].YValues[0];
        }

        [Fact]
        public void StartShowsTheLiveValuesAndChartAndALostLink()
        {
            Ui.Run(() =>
            {
                frmDPG dpg = Open(1500);
                try
                {
                    // At 1500 rpm the five boxes show these values; _Text_12 and _Text_09 are
                    // public fields, the other three are reached by name.
                    Assert.Equal(new[] { "1500", "45", "1.80", "1800", "2100" },
                                 new[] { Ui.Field<Control>(dpg, "_Text_00").Text, Ui.Field<Control>(dpg, "_Text_01").Text,
                                         Ui.Field<Control>(dpg, "_Text_02").Text, dpg._Text_12.Text, dpg._Text_09.Text });
                    device.Type("2000");
                    Chart chart = Ui.Field<Chart>(dpg, "chart1");
                    Ui.WaitFor(() => LastPoint(chart, 0) == 2000);
                    Assert.Equal(55, LastPoint(chart, 1));
                    Assert.Equal("2000", Ui.Field<Control>(dpg, "_Text_00").Text);

                    device.Stop();
                    Ui.WaitFor(() => dpg.StatusBar1.Items[1].Text == "Communicaton Error");
                    Assert.Equal("Timeout", dpg.StatusBar1.Items[0].Text);
                    Assert.False(dpg._Text_12.Enabled);
                    device.Start("--device DPG --speed 1000");
                    Ui.WaitFor(() => dpg.StatusBar1.Items[1].Text == "Connected" && LastPoint(chart, 0) == 1000);
                    Assert.True(dpg._Text_12.Enabled);
                }
                finally
                {
                    Close(dpg);
                }
            });
        }

        [Fact]
        public void EnterWritesTheValueAndRefusesOnePastItsLimit()
        {
            Ui.Run(() =>
            {
                frmDPG dpg = Open(0);
                try
                {
                    dpg._Text_12.Text = "1700";
                    PressEnter(dpg._Text_12);
                    // The entered 1700 is stored as 3400 on the device and also in the window's
                    // local register map MyRegs, so both copies must agree.
                    Assert.Equal(3400u, Reg(dpg, DPGRegs.FIXED_SPEED_1_REGISTER));
                    Assert.Equal(3400u, MyRegs.Register(DPGRegs.FIXED_SPEED_1_REGISTER).uValueRaw);

                    // Set up before the Enter, because the range error opens a modal box. The last
                    // recorded dialog text shows the refusal, and the register keeping its
                    // starting 30 shows nothing was written.
                    Ui.OnDialog("OK");
                    dpg._Text_06.Text = "150";
                    PressEnter(dpg._Text_06);
                    Assert.Equal("ERROR\nThe value cannot be greater than 100", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    Assert.Equal(30u, Reg(dpg, DPGRegs.STARTING_FUEL_START_POINT_REGISTER));
                }
                finally
                {
                    Close(dpg);
                }
            });
        }

        [Fact]
        public void UpAndDownChangeTheTuningValueByOne()
        {
            Ui.Run(() =>
            {
                frmDPG dpg = Open(0);
                try
                {
                    MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                    // Entering _Text_15 chooses which value the up and down buttons change. Two
                    // presses move the gain from 30 to 32, and the progress bar follows it.
                    Ui.Call(dpg, "Text2_Enter", dpg._Text_15, EventArgs.Empty);
                    dpg.cmdUP_MouseDown(dpg._cmdUP_0, left);
                    dpg.cmdUP_MouseDown(dpg._cmdUP_0, left);
                    Assert.Equal(32u, Reg(dpg, DPGRegs.GAIN_REGISTER));
                    Assert.Equal(32, dpg.ProgBarG.Value);
                    // After focus moves to _Text_17, the down button lowers the dead time from 10
                    // to 9 instead.
                    Ui.Call(dpg, "Text2_Enter", dpg._Text_17, EventArgs.Empty);
                    dpg.cmdUP_MouseDown(dpg._cmdDN_0, left);
                    Assert.Equal(9u, Reg(dpg, DPGRegs.DEADTIME_REGISTER));
                    Assert.Equal("9", dpg._Text_17.Text);
                }
                finally
                {
                    Close(dpg);
                }
            });
        }

        [Fact]
        public void AValueTheWindowCannotShowFailsTheReadAndLeavesTheBoxesWorking()
        {
            Ui.Run(() =>
            {
                frmDPG dpg = Open(0);
                try
                {
                    // Written past the UI, so the next full read meets a value the Gain bar cannot
                    // hold.
                    Ui.Field<DPGComm>(dpg, "DPG").WriteRegister(DPGRegs.GAIN_REGISTER, 150);   // past the Gain bar's end (100)
                    // Forces ReadRegisters to read every register, so it reaches the gain and
                    // returns IllegalDataValue.
                    Common.NeedToUpdateAll = true;
                    Assert.Equal(BaseComm.eCommStats.IllegalDataValue, dpg.ReadRegisters());
                    // The write after the failed read must still go through: the failed read must
                    // not leave the boxes unable to write.
                    dpg._Text_12.Text = "1700";
                    PressEnter(dpg._Text_12);
                    Assert.Equal(3400u, Reg(dpg, DPGRegs.FIXED_SPEED_1_REGISTER));
                }
                finally
                {
                    Close(dpg);
                }
            });
        }

        [Fact]
        public void SpecialFunctionBoxesShowAndSetTheFlagBits()
        {
            Ui.Run(() =>
            {
                frmDPG dpg = Open(0);
                try
                {
                    CheckBox[] boxes = Array.ConvertAll(new[] { "cbSpecialFunct0", "cbSpecialFunct1", "cbSpecialFunct2", "cbSpecialFunct3" },
                                                        name => Ui.Field<CheckBox>(dpg, name));
                    Assert.Equal(new[] { true, false, true, false }, Array.ConvertAll(boxes, box => box.Checked));
                    // Each tick writes only its own bit: setting bit 3 gives 0x05 | 0x08 = 0x0D,
                    // and then clearing bit 0 gives 0x0C.
                    boxes[3].Checked = true;
                    Assert.Equal(0x0Du, Reg(dpg, DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER));
                    boxes[0].Checked = false;
                    Assert.Equal(0x0Cu, Reg(dpg, DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER));
                }
                finally
                {
                    Close(dpg);
                }
            });
        }

        [Fact]
        public void SaveAsWritesTheRegistersAndOpenWritesThemBack()
        {
            string file = Path.Combine(device.Folder, "dpg.xml");
            Ui.Run(() =>
            {
                frmDPG dpg = Open(0);
                try
                {
                    UseFileMenu(dpg.mnuSaveAs, file);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    // The saved XML holds one Reg node per register in the map, each with a Name,
                    // a Value and a DataType; Value holds the raw number, such as 3600 for the
                    // 1800 shown.
                    Assert.Equal(27, doc.SelectNodes("//DeviceConfig/Reg").Count);
                    Assert.Equal("FIXED_SPEED_1_REGISTER", doc.SelectSingleNode("//Reg[@ID='12']/Name").InnerText);
                    Assert.Equal("3600", doc.SelectSingleNode("//Reg[@ID='12']/Value").InnerText);
                    Assert.Equal("UChar", doc.SelectSingleNode("//Reg[@ID='14']/DataType").InnerText);
                    Assert.Equal("5", doc.SelectSingleNode("//Reg[@ID='21']/Value").InnerText);

                    // The register is changed to 3400 before Open, so it coming back as 3600
                    // proves Open wrote the file's values back to the device. The wait for "1800"
                    // shows the window reads them again.
                    dpg._Text_12.Text = "1700";
                    PressEnter(dpg._Text_12);
                    Assert.Equal(3400u, Reg(dpg, DPGRegs.FIXED_SPEED_1_REGISTER));
                    UseFileMenu(dpg.mnuFileOpen, file);
                    Assert.Equal(3600u, Reg(dpg, DPGRegs.FIXED_SPEED_1_REGISTER));
                    Assert.Equal(5u, Reg(dpg, DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER));
                    Ui.WaitFor(() => dpg._Text_12.Text == "1800");
                }
                finally
                {
                    Close(dpg);
                }
            });
        }

        [Fact]
        public void ExitPrintScreenAndSaveDataMenuItemsDoTheirJobs()
        {
            // Earlier printouts are deleted so that Assert.Single counts only the file written by
            // this run.
            foreach (string old in Directory.GetFiles(device.Folder, "printout-*.png"))
            {
                File.Delete(old);
            }
            Ui.Run(() =>
            {
                frmDPG dpg = Open(0, " --verbose");
                try
                {
                    dpg.mnuSaveData.PerformClick();
                    Device.Wait(() => { lock (device.Said) { return device.Said.Exists(line => line != null && line.EndsWith("saved the current values")); } }, 5000);
                    dpg.Location = new System.Drawing.Point(0, 0);     // Mono cascades new windows: the capture must stay on the screen
                    // Answers the message box that Print opens, before the click that opens it.
                    Ui.OnDialog("OK");
                    dpg.mnuPrint.PerformClick();
                    Assert.Single(Directory.GetFiles(device.Folder, "printout-*.png"));
                    // Set before Exit so that closing does not end the test process. The finally
                    // block closes the window only if Exit failed, and always resets the flag.
                    Common.quitTemp = true;
                    dpg.mnuExit.PerformClick();
                    Assert.True(dpg.IsDisposed);
                }
                finally
                {
                    if (!dpg.IsDisposed)
                    {
                        Close(dpg);
                    }
                    Common.quitTemp = false;
                }
            });
        }

        [Fact]
        public void RegisterWidthComesFromTheMap()
        {
            device.Start("--device DPG");
            DPGRegs regs = new DPGRegs();
            DPGComm dpg = new DPGComm("COM" + Device.Port, regs);
            try
            {
                // SPEED_RAMP holds two bytes and keeps 0x1234; FLYWHEEL_TEETH holds one byte, so
                // 0x1264 is stored as 0x64.
                Assert.Equal(BaseComm.eCommStats.OK, dpg.WriteRegister(DPGRegs.SPEED_RAMP_REGISTER, 0x1234));
                Assert.Equal(0x1234u, dpg.ReadRegister(DPGRegs.SPEED_RAMP_REGISTER));
                Assert.Equal(BaseComm.eCommStats.OK, dpg.WriteRegister(DPGRegs.FLYWHEEL_TEETH_REGISTER, 0x1264));
                Assert.Equal(0x64u, dpg.ReadRegister(DPGRegs.FLYWHEEL_TEETH_REGISTER));
                // a map that takes the two-byte register for one byte reads only its high byte
                regs.Registers[DPGRegs.SPEED_RAMP_REGISTER].MyDataType = Param.CParam.DataType.UChar;
                Assert.Equal(0x12u, dpg.ReadRegister(DPGRegs.SPEED_RAMP_REGISTER));
                // Serial_save reports through the Result property rather than a return value.
                dpg.Serial_save();
                Assert.Equal(BaseComm.eCommStats.OK, dpg.Result);
            }
            finally
            {
                // Called twice: the finally block would fail the test if a second close threw.
                dpg.ClosePort();
                dpg.ClosePort();
            }
        }

        [Fact]
        public void WriteBitChangesOnlyItsBitAndFailsWithoutTheDevice()
        {
            device.Start("--device DPG");
            DPGComm dpg = new DPGComm("COM" + Device.Port, new DPGRegs());
            try
            {
                // Starting from 0x05, setting bit 1 gives 0x07, then clearing bit 2 gives 0x03;
                // the other bits are left as they were.
                dpg.Write_Bit(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER, 1, true);
                Assert.Equal(0x07u, dpg.ReadRegister(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER));
                dpg.Write_Bit(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER, 2, false);
                Assert.Equal(0x03u, dpg.ReadRegister(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER));
                // With no device answering, Write_Bit returns Timeout, and ReadRegister gives 0.
                device.Stop();
                Assert.Equal(BaseComm.eCommStats.Timeout, dpg.Write_Bit(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER, 3, true));
                Assert.Equal(0u, dpg.ReadRegister(DPGRegs.SPECIAL_FUNCTION_FLAGS_REGISTER));
            }
            finally
            {
                dpg.ClosePort();
            }
        }

        [Fact]
        public void RegCheckBoxListBoxItemsSetAndClearTheirBitsAndSave()
        {
            Ui.Run(() =>
            {
                RegCheckBoxListBox.RegCheckBoxListBox list = new RegCheckBoxListBox.RegCheckBoxListBox();
                // Item indexes 0, 1 and 2 stand for bits 0, 2 and 3. Setting Value to 5 (bits 0
                // and 2) ticks items 0 and 1 only.
                list.addItem(new RegCheckBoxListBox.RegItem(0, "a", "Bit 0", false));
                list.addItem(new RegCheckBoxListBox.RegItem(2, "b", "Bit 2", false));
                list.addItem(new RegCheckBoxListBox.RegItem(3, "c", "Bit 3", false));
                double saved = -1;
                // The handler records every value the list saves. Ticking item 2 saves 5 | 8 = 13,
                // and then unticking item 0 saves 12, which Value also reports.
                list.SaveHandler += sender => { saved = sender.Value; return true; };
                list.Value = 5;
                Assert.Equal(new[] { true, true, false }, new[] { list.GetItemChecked(0), list.GetItemChecked(1), list.GetItemChecked(2) });
                list.SetItemChecked(2, true);
                Assert.Equal(13d, saved);
                list.SetItemChecked(0, false);
                Assert.Equal(12d, saved);
                Assert.Equal(12d, list.Value);
            });
        }
    }
}
