using System.Collections.Generic;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;
using NsCommon;
using NsRegTextBox;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>
    /// Shares the Device fixture, so these tests never run alongside the DPG or ICM tests on the
    /// same pty.
    /// </summary>
    [Collection("device")]
    public class GovSpecialFunctionsTests
    {
        private readonly Device device;

        public GovSpecialFunctionsTests(Device device)
        {
            this.device = device;
        }

        private frmGovSpecialFunctions Open(string deviceName)
        {
            device.Start("--device " + deviceName + " --speed 1500");
            Device.WriteSettings(deviceName);
            return AdvancedSettingsTests.OpenFromMain<frmGovSpecialFunctions>("governorFunctionsToolStripMenuItem_Click",
                                                                             f => Ui.Field<Control>(f, "_Text2_116"));
        }

        private static ushort Read(ushort register)
        {
            // A raw register read over the shared link, with no scaling; speed registers come back
            // in teeth-per-second counts, not rpm.
            return Common.DeviceComm.ReadRegister(register);
        }

        [Fact]
        public void OpensWithTheDevicesValuesRefreshesAndHasTooltips()
        {
            Ui.Run(() =>
            {
                frmGovSpecialFunctions form = Open("AFR2X1");
                try
                {
                    // Name and value pairs laid out in one array; each assert compares "name
                    // value" strings so that a failure names the field.
                    string[] expected = { "_Text2_100", "10", "_Text2_104", "1", "_Text2_105", "1", "_Text2_106", "1", "_Text2_108", "0",
                                          "_Text2_109", "0", "_Text2_111", "4", "_Text2_113", "70.0", "_Text2_115", "1000", "_Text2_116", "2000" };
                    for (int i = 0; i < expected.Length; i += 2)
                    {
                        Assert.Equal(expected[i] + " " + expected[i + 1], expected[i] + " " + Ui.Field<Control>(form, expected[i]).Text);
                    }
                    // A live reading at 1500 rpm, so only a range is checked; setting the speed to
                    // 0 shows the poll bringing it down to "0.0".
                    Assert.InRange(double.Parse(Ui.Field<Control>(form, "_Text2_114").Text), 34.5, 36.5);
                    device.Type("0");   // the poll (Common.UpdateRegisters(..., true)) refreshes the current read
                    Ui.WaitFor(() => Ui.Field<Control>(form, "_Text2_114").Text == "0.0");

                    foreach (Label label in Labels(form))
                    {
                        // Labels walks nested containers too, so labels inside group boxes must
                        // also carry a tooltip.
                        Assert.True(form.ToolTip1.GetToolTip(label) != "", "no tooltip on " + label.Name);
                    }
                    Assert.Equal("PID Update Time: how often the governor runs its PID loop (register 100).",
                                 form.ToolTip1.GetToolTip(Ui.Field<Label>(form, "_Label1_8")));
                }
                finally
                {
                    AdvancedSettingsTests.Close(form);
                }
            });
        }

        private static IEnumerable<Label> Labels(Control parent)
        {
            // Depth-first: a control that is itself a Label is yielded before any labels it
            // contains.
            foreach (Control control in parent.Controls)
            {
                if (control is Label)
                {
                    yield return (Label)control;
                }
                foreach (Label label in Labels(control))
                {
                    yield return label;
                }
            }
        }

        [Fact]
        public void EnterWritesAndVerifiesAValue()
        {
            Ui.Run(() =>
            {
                frmGovSpecialFunctions form = Open("AFR2X1");
                try
                {
                    AdvancedSettingsTests.Enter(Ui.Field<RegTextBox>(form, "_Text2_100"), "20");
                    // The PID update time is stored as entered, with no scaling.
                    Assert.Equal(20, Read(AFR201Regs.INTERFACE_PID_UPDATE_TIME));
                    AdvancedSettingsTests.Enter(Ui.Field<RegTextBox>(form, "_Text2_115"), "1200");
                    Assert.Equal(2400, Read(AFR201Regs.SPEED_INC_MIN));   // rpm * 120 teeth / 60
                }
                finally
                {
                    AdvancedSettingsTests.Close(form);
                }
            });
        }

        [Fact]
        public void FunctionBoxesSetTheirBitsAndEnableTheirControls()
        {
            Ui.Run(() =>
            {
                frmGovSpecialFunctions form = Open("EDG6000");
                try
                {
                    // Each special-function box sets only its own bit (bit 1 here, then bit 7) and
                    // enables or disables the controls that go with it, here _Text2_111.
                    AdvancedSettingsTests.Click(form, "cbSpecialFunct1", true);
                    Assert.Equal(1 << 1, Read(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG));
                    Assert.True(Ui.Field<Control>(form, "_Text2_111").Enabled);
                    AdvancedSettingsTests.Click(form, "cbSpecialFunct7", true);
                    Assert.Equal(1 << 1 | 1 << 7, Read(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG));
                    AdvancedSettingsTests.Click(form, "cbSpecialFunct1", false);
                    Assert.Equal(1 << 7, Read(AFR201Regs.INTERFACE_SPECIAL_FUNCTION_REG));
                    Assert.False(Ui.Field<Control>(form, "_Text2_111").Enabled);

                    // The second LSS box stays disabled until the first is ticked. Boxes 1 and 2
                    // set bits 1 and 2 and enable the aux-limit group.
                    Assert.False(Ui.Field<CheckBox>(form, "cbLSSFunc2").Enabled);
                    AdvancedSettingsTests.Click(form, "cbLSSFunc1", true);
                    Assert.True(Ui.Field<CheckBox>(form, "cbLSSFunc2").Enabled);
                    AdvancedSettingsTests.Click(form, "cbLSSFunc2", true);
                    Assert.Equal(1 << 1 | 1 << 2, Read(AFR201Regs.INTERFACE_LSS_FUNC));
                    Assert.True(Ui.Field<GroupBox>(form, "gbAuxLimits").Enabled);
                    Ui.OnDialog("OK");   // answers the range error, should the upper limit refuse the value
                    AdvancedSettingsTests.Enter(Ui.Field<RegTextBox>(form, "_Text2_108"), "50");
                    Assert.Equal(50, Read(AFR201Regs.INTERFACE_LSS_UPPER));

                    // Box index and bit differ here: cbGovFlags0 sets bit 0 but cbGovFlags2 sets
                    // bit 3. Ticking cbGovFlags0 disables groupBox3, and clearing it enables
                    // groupBox3 again.
                    AdvancedSettingsTests.Click(form, "cbGovFlags0", true);
                    AdvancedSettingsTests.Click(form, "cbGovFlags2", true);
                    Assert.Equal(1 << 0 | 1 << 3, Read(AFR201Regs.INTERFACE_GOVERNOR_FLAGS));
                    Assert.False(Ui.Field<GroupBox>(form, "groupBox3").Enabled);
                    AdvancedSettingsTests.Click(form, "cbGovFlags0", false);
                    Assert.Equal(1 << 3, Read(AFR201Regs.INTERFACE_GOVERNOR_FLAGS));
                    Assert.True(Ui.Field<GroupBox>(form, "groupBox3").Enabled);
                }
                finally
                {
                    AdvancedSettingsTests.Close(form);
                }
            });
        }

        [Fact]
        public void StopEngineSendsStop()
        {
            Ui.Run(() =>
            {
                frmGovSpecialFunctions form = Open("AFR2X1");
                try
                {
                    // Answers the confirmation that Stop Engine opens. The stop writes the STOP
                    // ping and sets the velocity register to 0.
                    Ui.OnDialog("OK");
                    form.cmdStopEng.PerformClick();
                    Assert.Equal((ushort)AFR201Regs.ePingVal.STOP, Read(AFR201Regs.PING));
                    Assert.Equal(0, Read(AFR201Regs.XA_VelocityID));
                }
                finally
                {
                    AdvancedSettingsTests.Close(form);
                }
            });
        }

        [Fact]
        public void EscapeSendsInputTestAndShowsTheMainWindowAgain()
        {
            Ui.Run(() =>
            {
                frmGovSpecialFunctions form = Open("AFR2X1");
                ushort ping = 0;
                frmMain next = frmMain.Default;
                // Records PING at the moment the main window's handle is made. This proves
                // INPUT_TEST was written before the main window started its own work.
                next.HandleCreated += (s, e) => ping = Read(AFR201Regs.PING);   // before the main window's own Load
                // Character 27 is Escape, passed straight to the window's key handler.
                form.frmGovSpecialFunctions_KeyPress(form, new KeyPressEventArgs((char)27));
                Assert.Equal((ushort)AFR201Regs.ePingVal.INPUT_TEST, ping);
                Assert.True(next.Visible);
                Ui.WaitFor(() => next.StatusBar1.Items[1].Text == "Connected");
                next.CloseMain();
            });
        }

        [Fact]
        public void WriteBitChangesOnlyItsBit()
        {
            device.Start("--device AFR2X1");
            Device.WriteSettings("AFR2X1");
            Assert.True(Common.openConfigFile());
            Common.InitASMBSERIAL(2000);
            // Starting from 0x0F0F: setting bit 4 gives 0x0F1F. Clearing bit 0 then gives 0x0F1E,
            // and clearing bit 5, which is already clear, changes nothing.
            Common.DeviceComm.WriteRegister(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, 0x0F0F);
            Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, 4, true);
            Assert.Equal(0x0F1F, Read(AFR201Regs.INTERFACE_GOVERNOR_FLAGS));
            Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, 0, false);
            Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, 5, false);
            Assert.Equal(0x0F1E, Read(AFR201Regs.INTERFACE_GOVERNOR_FLAGS));
        }

        [Fact]
        public void WriteBitWritesNothingAfterAnUnansweredReadAndReportsAFailedWrite()
        {
            device.Start("--device AFR2X1");
            Device.WriteSettings("AFR2X1");
            Assert.True(Common.openConfigFile());
            Common.InitASMBSERIAL(2000);
            device.Stop();
            using (SerialPort controller = new SerialPort("devside", 19200))
            {
                controller.ReadTimeout = 2000;
                controller.Open();
                // A non-zero result means failure. Write_Bit first sends an 8-byte read, consumed
                // here; with no reply, nothing more may arrive.
                Assert.NotEqual(0, Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, 4, true));
                for (int i = 0; i < 8; i++)
                {
                    controller.ReadByte();
                }
                Assert.Equal(0, controller.BytesToRead);   // the read went unanswered: no write of a made-up value follows

                // The reply is address 10, function 3, 2 data bytes 0x0F 0x0F, then the CRC of the
                // first five bytes, low byte first. The write that follows gets no answer, so
                // Write_Bit must still return non-zero.
                Task answer = Task.Run(() =>   // a controller that answers the read (0x0F0F) and not the write
                {
                    for (int i = 0; i < 8; i++)
                    {
                        controller.ReadByte();
                    }
                    byte[] reply = { 10, 3, 2, 0x0F, 0x0F, 0, 0 };
                    ushort crc = NsCYNOREN_modbus.GACmodbus.Crc16(reply, 0, 5);
                    reply[5] = (byte)crc;
                    reply[6] = (byte)(crc >> 8);
                    controller.Write(reply, 0, reply.Length);
                });
                Assert.NotEqual(0, Common.Write_Bit(AFR201Regs.INTERFACE_GOVERNOR_FLAGS, 4, true));
                // Waiting on the task passes on any failure inside it, such as a ReadByte that
                // times out after 2000 ms.
                answer.Wait();
            }
        }
    }
}
