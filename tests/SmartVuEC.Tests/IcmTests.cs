using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>The ICM200 windows: frmICM, its run timers (frmICMTimers), the cylinder dwell (frmICMdwell) and Diagnostics.</summary>
    [Collection("device")]
    public class IcmTests
    {
        private readonly Device device;

        public IcmTests(Device device)
        {
            this.device = device;
        }

        /// <summary>Starts the program the way a user does, with the stand-in as ICM200, and waits until frmICM is filled.</summary>
        private frmICM OpenIcm(string options)
        {
            device.Start("--device ICM200 " + options);
            Device.WriteSettings("ICM200");
            frmICM icm = (frmICM)Program.Start();
            icm.Show();
            WaitConnected(icm);
            return icm;
        }

        private static void WaitConnected(frmICM icm)
        {
            // A filled version label means the device's values were read, not just that the link
            // came up.
            Ui.WaitFor(() => icm.Visible && icm.StatusBar1.Items[1].Text == "Connected" && icm.lblSoftVers.Text != "");
        }

        private static string Times(Form form, string name)
        {
            // Joins the lbl<name>YR, DY and HM labels with spaces, for example "00 40 06:30".
            return Ui.Field<Label>(form, "lbl" + name + "YR").Text + " " + Ui.Field<Label>(form, "lbl" + name + "DY").Text + " " +
                   Ui.Field<Label>(form, "lbl" + name + "HM").Text;
        }

        private static string Dwell(frmICMdwell dwell)
        {
            List<string> shown = new List<string>();
            // Boxes 0 to 11 are the cylinders and box 12 the average. A disabled cylinder box
            // shows as "-", while the average is always shown.
            for (short i = 0; i <= 12; i++)
            {
                shown.Add(dwell.TextBoxes[i].Enabled || i == 12 ? dwell.TextBoxes[i].Text : "-");
            }
            return string.Join(" ", shown);
        }

        [Fact]
        public void StartOpensTheConnectedIcmWindowWithVersionAndBuildDate()
        {
            Ui.Run(() =>
            {
                frmICM icm = OpenIcm("");
                // Closed before the asserts; the labels keep the values they were given.
                icm.CloseICM();
                Assert.Equal("1.50", icm.lblSoftVers.Text);
                Assert.Equal("Mar 14,2024", icm.lblBuild.Text);
            });
        }

        [Fact]
        public void IcmTimersShowTheRunTimesRefreshedAndEscapeReturns()
        {
            Ui.Run(() =>
            {
                frmICM icm = OpenIcm("--speed 0");
                icm.mnuICMTimers_Click(icm, EventArgs.Empty);
                Assert.True(icm.IsDisposed);
                frmICMTimers timers = frmICMTimers.Default;
                Ui.WaitFor(() => timers.lblENGHM.Text == "06:30");
                Assert.Equal("00 40 06:30", Times(timers, "ENG"));
                Assert.Equal("01 100 12:15", Times(timers, "O21"));
                // The label is cleared first, so seeing 40 again proves the timer read the device
                // once more.
                timers.lblENGDY.Text = "";
                Ui.WaitFor(() => timers.lblENGDY.Text == "40");   // the half-second timer reads them again

                // Escape closes the timers window and brings back a new frmICM that must
                // reconnect.
                timers.frmICMTimers_KeyPress(timers, new KeyPressEventArgs((char)27));
                Assert.True(timers.IsDisposed);
                icm = frmICM.Default;
                WaitConnected(icm);
                icm.CloseICM();
            });
        }

        /// <summary>
        /// 98304 s is 86400 s (1 day) plus 11904 s, which is 3 h 18 min 24 s; so 0 years, day 01,
        /// 03:18, with the seconds dropped.
        /// </summary>
        [Theory]
        [InlineData(98304, "00 01 03:18")]            // 0x18000: high word 1, low word 0x8000
        public void IcmTimerWordsSplitIntoYearsDaysHoursAndMinutes(int seconds, string shown)
        {
            device.Start("--device ICM200 --speed 0");
            Device.WriteSettings("ICM200");
            Ui.Run(() =>
            {
                Common.openConfigFile();
                Common.InitASMBSERIAL(2000);
                using (frmICMTimers timers = new frmICMTimers())
                {
                    // Stops the window's timer so that only the explicit DiaplayTimers call reads
                    // the registers written here.
                    timers.Timers.Enabled = false;
                    ushort low = (ushort)seconds, high = (ushort)(seconds >> 16);
                    // Four words from PGesLowEngTm: low then high for the engine timer, and the
                    // same pair again for the second timer, so both rows show the same time.
                    Common.DeviceComm.WriteMulitRegisters((ushort)AFR210Regs.ePRegister.PGesLowEngTm, new List<ushort> { low, high, low, high });
                    Ui.Call(timers, "DiaplayTimers");
                    Assert.Equal(shown, Times(timers, "ENG"));
                    Assert.Equal(shown, Times(timers, "O21"));
                }
            });
        }

        [Fact]
        public void CylinderDwellShowsEachFiredCylinderAndTheAverageWhileOpen()
        {
            Ui.Run(() =>
            {
                frmICM icm = OpenIcm("--speed 1500");
                try
                {
                    icm.mnuDwell_Click(icm, EventArgs.Empty);
                    frmICMdwell dwell = frmICMdwell.Default;
                    // With 8 cylinders the boxes show 2.40 to 2.54 and the average is (2.40 +
                    // 2.54) / 2 = 2.47.
                    Ui.WaitFor(() => dwell.TextBoxes.Count == 13 && dwell.TextBoxes[12].Text == "2.47");
                    Assert.Equal("2.40 2.42 2.44 2.46 2.48 2.50 2.52 2.54 - - - - 2.47", Dwell(dwell));

                    // Changing the cylinder count on the device updates Common.ICMCylinderCount
                    // and disables boxes 6 to 11; the average becomes (2.40 + 2.50) / 2 = 2.45.
                    Common.DeviceComm.WriteRegister((ushort)AFR210Regs.ePRegister.PGesCylinderCount, 6);
                    Ui.WaitFor(() => dwell.TextBoxes[12].Text == "2.45");
                    Assert.Equal(6, Common.ICMCylinderCount);
                    Assert.Equal("2.40 2.42 2.44 2.46 2.48 2.50 - - - - - - 2.45", Dwell(dwell));

                    device.Type("0");
                    Ui.WaitFor(() => dwell.TextBoxes[12].Text == "0.00");
                    // Cancel disposes the dwell window, marks the default instance as not open and
                    // leaves frmICM showing.
                    dwell.cmdCancel_Click(dwell.cmdCancel, EventArgs.Empty);
                    Assert.True(dwell.IsDisposed);
                    Assert.False(frmICMdwell.Default.IamOpen);
                    Assert.True(icm.Visible);
                }
                finally
                {
                    icm.CloseICM();
                }
            });
        }

        [Fact]
        public void DiagnosticsRefreshShowsTheTwoIcmTimersAndCloseReturns()
        {
            Ui.Run(() =>
            {
                frmICM icm = OpenIcm("--speed 0");
                icm.mnuDiag_Click(icm, EventArgs.Empty);
                Assert.True(icm.IsDisposed);
                frmTimers timers = frmTimers.Default;
                Assert.True(timers.Visible);
                // Days show with three digits here ("040"), unlike the two in frmICMTimers;
                // Refresh fills in the label cleared before it.
                Assert.Equal("ICM Device", timers.lblTimer2.Text);
                timers.lblENGHM.Text = "";
                timers.cmdRefresh_Click(timers.cmdRefresh, EventArgs.Empty);
                Assert.Equal("00 040 06:30", Times(timers, "ENG"));
                Assert.Equal("01 100 12:15", Times(timers, "O21"));

                timers.Close();
                Assert.True(timers.IsDisposed);
                icm = frmICM.Default;
                WaitConnected(icm);
                icm.CloseICM();
            });
        }

        [Fact]
        public void StatusBarsSayTheLinkIsDownAndValuesReturnWithTheDevice()
        {
            device.Stop();
            Device.WriteSettings("ICM200");
            Ui.Run(() =>
            {
                frmICM icm = (frmICM)Program.Start();
                icm.Show();
                try
                {
                    Ui.WaitFor(() => icm.StatusBar1.Items[1].Text == "Modbus Timeout" && !icm.mnuDiag.Enabled);
                    Assert.Equal(Color.Red, icm.StatusBar1.Items[1].BackColor);
                    Assert.Equal("", icm.lblSoftVers.Text);
                    Assert.False(icm.mnuICMTimers.Enabled);
                    device.Start("--device ICM200 --speed 1500");
                    WaitConnected(icm);
                    Assert.Equal("Mar 14,2024", icm.lblBuild.Text);
                    Assert.True(icm.mnuDiag.Enabled && icm.mnuICMTimers.Enabled);

                    icm.mnuDwell_Click(icm, EventArgs.Empty);
                    frmICMdwell dwell = frmICMdwell.Default;
                    Ui.WaitFor(() => dwell.TextBoxes.Count == 13 && dwell.TextBoxes[12].Text == "2.47");
                    device.Stop();
                    Ui.WaitFor(() => icm.StatusBar1.Items[1].Text == "Modbus Timeout");
                    Assert.False(icm.mnuDiag.Enabled || icm.mnuICMTimers.Enabled);
                    device.Start("--device ICM200 --speed 0");
                    Ui.WaitFor(() => icm.StatusBar1.Items[1].Text == "Connected" && dwell.TextBoxes[12].Text == "0.00");
                    dwell.Close();

                    icm.mnuICMTimers_Click(icm, EventArgs.Empty);
                    frmICMTimers timers = frmICMTimers.Default;
                    Ui.WaitFor(() => timers.lblENGHM.Text == "06:30");
                    device.Stop();
                    Ui.WaitFor(() => timers.StatusBar1.Items[1].Text == "Modbus Timeout");
                    timers.lblENGHM.Text = "";
                    device.Start("--device ICM200 --speed 0");
                    Ui.WaitFor(() => timers.StatusBar1.Items[1].Text == "Connected" && timers.lblENGHM.Text == "06:30");
                    timers.Close();
                    icm = frmICM.Default;
                    WaitConnected(icm);
                }
                finally
                {
                    if (!icm.IsDisposed)
                    {
                        icm.CloseICM();
                    }
                }
            });
        }

        [Fact]
        public void EnableFieldsEnablesTheFieldsOfTheCylindersCountedOnly()
        {
            Ui.Run(() =>
            {
                using (frmICMdwell dwell = new frmICMdwell())
                {
                    // Called before MakeControlArrays builds the arrays, and must do nothing.
                    dwell.EnableFields(4);                  // before the field arrays are made: nothing to do
                    Common.ICMCylinderCount = 3;
                    dwell.MakeControlArrays();
                    // Box 12 is the average and is never disabled, so its colour is the colour of
                    // an enabled field.
                    Color fieldColor = dwell.TextBoxes[12].BackColor;
                    // Count 3 checks the state MakeControlArrays sets from ICMCylinderCount. 12
                    // enables every box, 0 disables every box, and 14, being past 12, enables
                    // every box as well.
                    foreach (short count in new short[] { 3, 12, 0, 14 })
                    {
                        if (count != 3)
                        {
                            dwell.EnableFields(count);
                        }
                        for (short i = 0; i < 12; i++)
                        {
                            bool on = i < count;
                            Assert.Equal(on, dwell.TextBoxes[i].Enabled);
                            Assert.Equal(on, dwell.Labels[i].Enabled);
                            Assert.Equal(on ? fieldColor : Color.Transparent, dwell.TextBoxes[i].BackColor);
                        }
                    }
                }
            });
        }
    }
}
