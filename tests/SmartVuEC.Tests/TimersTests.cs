/*
 * Tests the Diagnostics window, frmTimers, against the device's run timers and event log. Most
 * tests start the device with extra options, open frmMain through StartTests.OpenMain and reach
 * frmTimers from its Diagnostics menu, which disposes frmMain. Leave then closes frmTimers by a
 * given route and checks that frmMain.Default comes back connected. Button handlers are called
 * directly on the UI thread, with answers to their message boxes queued through Ui.OnDialog before
 * each call. Times and Row turn the window's labels and grid rows into strings to compare with
 * expected values.
 */
using System;
using System.Windows.Forms;
using NsCommon;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>The Diagnostics window (frmTimers): the device's run timers and its event log.</summary>
    [Collection("device")]
    public class TimersTests
    {
        /// <summary>
        /// Each entry is code@seconds, listed by the scan in this order with hours and minutes.
        /// 7325 s is 2 h 2 min 5 s, shown 02:02. 90061 s is 25 h 1 min 1 s, shown 25:01, so hours
        /// do not wrap at 24.
        /// </summary>
        private const string Events = "--events 100@3600,219@7325,9001@90061,1234@120";
        private readonly Device device;

        public TimersTests(Device device)
        {
            this.device = device;
            // Common.Password is shared static state, so each test clears it, and the reset test
            // then meets the password dialog.
            Common.Password = "";   // nothing entered yet, as at the program's start
        }

        /// <summary>Opens frmMain connected and then Diagnostics from its menu, as a user does.</summary>
        private frmTimers OpenDiagnostics(string options)
        {
            // options is appended after the fixed device and speed options, so callers can add
            // events or a password.
            device.Start("--device AFR2X1 --speed 0 " + options);
            Device.WriteSettings("AFR2X1");
            return FromMain();
        }

        private static frmTimers FromMain()
        {
            frmMain main = StartTests.OpenMain();
            // The Diagnostics menu disposes frmMain, as asserted, and leaves frmTimers.Default as
            // the window under test.
            main.mnuDiag_Click(main, EventArgs.Empty);
            Assert.True(main.IsDisposed);
            return frmTimers.Default;
        }

        /// <summary>Closes frmTimers this way, checks that frmMain is back and connected, and closes it.</summary>
        private static void Leave(frmTimers timers, Action close)
        {
            // close is the route under test: Close from the finally blocks, or the Escape key
            // handler.
            close();
            Assert.True(timers.IsDisposed);
            frmMain main = frmMain.Default;
            // The same readiness check as OpenMain: the main window must be visible and connected
            // again before it is closed.
            Ui.WaitFor(() => main.Visible && main.StatusBar1.Items[1].Text == "Connected" && main.lblSoftVers.Text != "");
            main.CloseMain();
        }

        private static string Times(frmTimers timers, string name)
        {
            // Each timer has three labels, lbl<name>YR, DY and HM. Joined with spaces they read
            // years, days and hours:minutes, e.g. 00 001 03:18.
            return Ui.Field<Label>(timers, "lbl" + name + "YR").Text + " " + Ui.Field<Label>(timers, "lbl" + name + "DY").Text + " " +
                   Ui.Field<Label>(timers, "lbl" + name + "HM").Text;
        }

        private static DataGridView Log(frmTimers timers)
        {
            return Ui.Field<DataGridView>(timers, "dataGridView1");
        }

        private static string Row(DataGridView grid, int row)
        {
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            // The three columns are code, description and time, as in P0100 MAP sensor out of
            // range 01:00.
            return cells[0].Value + " " + cells[1].Value + " " + cells[2].Value;
        }

        [Fact]
        public void DiagnosticsShowsTheFiveTimersOfTheDevice()
        {
            Ui.Run(() =>
            {
                frmTimers timers = OpenDiagnostics("");
                try
                {
                    Assert.True(timers.Visible);
                    // Refresh reads the timers again before the labels are checked.
                    timers.cmdRefresh_Click(timers.cmdRefresh, EventArgs.Empty);
                    Assert.Equal("01 012 05:43", Times(timers, "ENG"));
                    Assert.Equal("00 210 13:20", Times(timers, "O21"));
                    Assert.Equal("00 098 07:05", Times(timers, "O22"));
                    Assert.Equal("02 040 08:30", Times(timers, "MAP"));
                    Assert.Equal("01 300 17:12", Times(timers, "COL"));
                }
                finally
                {
                    Leave(timers, timers.Close);
                }
            });
        }

        /// <summary>
        /// Trace: 98304 s is one day of 86400 s plus 11904 s, which is 3 h 18 min with 24 s
        /// dropped, so 00 001 03:18. The second case is 3750 days plus an hour, and 10 100 01:00
        /// shows 3650 days counted as 10 years of 365 days.
        /// </summary>
        [Theory]
        [InlineData(98304, "00 001 03:18")]            // 0x18000: high word 1, low word 0x8000
        [InlineData(3650 * 86400 + 100 * 86400 + 3600, "10 100 01:00")]
        public void TimerSecondsSplitIntoYearsDaysHoursAndMinutes(int seconds, string shown)
        {
            device.Start("--device AFR2X1 --speed 0");
            Device.WriteSettings("AFR2X1");
            Ui.Run(() =>
            {
                // frmTimers is built directly here, so openConfigFile and InitASMBSERIAL first
                // prepare Common.DeviceComm, which the writes below use.
                Common.openConfigFile();
                Common.InitASMBSERIAL(2000);
                using (frmTimers timers = new frmTimers())
                {
                    // 0 is no command: the device leaves registers 50 (high word) and 51 (low word) as written here.
                    Common.DeviceComm.WriteRegister(50, (uint)(seconds >> 16));
                    // The seconds are split over two 16-bit registers, and getTimers has to join
                    // them again. For the second case 324003600 gives high word 4943 and low word
                    // 59152.
                    Common.DeviceComm.WriteRegister(51, (uint)(seconds & 0xFFFF));
                    // getTimers is called by name and leaves its result in the string fields
                    // yearstr, daystr and hourminstr, read below instead of the labels.
                    Ui.Call(timers, "getTimers", (ushort)0);
                    Assert.Equal(shown, Ui.Field<string>(timers, "yearstr") + " " + Ui.Field<string>(timers, "daystr") + " " +
                                        Ui.Field<string>(timers, "hourminstr"));
                }
            });
        }

        [Fact]
        public void ResetAsksThePasswordAndToConfirmThenZeroesTheTimerOnTheDevice()
        {
            Ui.Run(() =>
            {
                frmTimers timers = OpenDiagnostics("--password 123");
                try
                {
                    Ui.OnDialog(dialog =>
                    {
                        // The device was started with --password 123, so entering 123 passes the
                        // password check.
                        Ui.Find<TextBox>(dialog, t => t.Name == "txtPassword").Text = "123";
                        Ui.Click(dialog, "OK");
                    });
                    // The confirmation that follows is cancelled, so the engine timer keeps its
                    // value after Refresh.
                    Ui.OnDialog("Cancel");
                    timers.cmdResENG_Click(timers.cmdResENG, EventArgs.Empty);
                    Assert.StartsWith("Reset Engine Timer!", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    timers.cmdRefresh_Click(timers.cmdRefresh, EventArgs.Empty);
                    Assert.Equal("01 012 05:43", Times(timers, "ENG"));

                    int asked = Ui.Dialogs.Count;
                    Ui.OnDialog("OK");
                    timers.cmdResENG_Click(timers.cmdResENG, EventArgs.Empty);
                    Assert.Equal(asked + 1, Ui.Dialogs.Count);    // the password is known now: only the confirmation
                    timers.cmdRefresh_Click(timers.cmdRefresh, EventArgs.Empty);
                    Assert.Equal("00 000 00:00", Times(timers, "ENG"));
                    // Resetting the engine timer leaves the others, such as O21, unchanged.
                    Assert.Equal("00 210 13:20", Times(timers, "O21"));

                    Ui.OnDialog("OK");
                    // Once confirmed, reset all zeroes O21 and O22; the checks below show MAP and
                    // COL keep their values.
                    timers.cmdResALL_Click(timers.cmdResALL, EventArgs.Empty);
                    timers.cmdRefresh_Click(timers.cmdRefresh, EventArgs.Empty);
                    Assert.Equal("00 000 00:00", Times(timers, "O21"));
                    Assert.Equal("00 000 00:00", Times(timers, "O22"));
                    Assert.Equal("02 040 08:30", Times(timers, "MAP"));   // the two not resettable timers stay
                    Assert.Equal("01 300 17:12", Times(timers, "COL"));
                }
                finally
                {
                    Leave(timers, timers.Close);
                }
            });
        }

        [Fact]
        public void ScanListsTheDevicesEventsAndStopHaltsIt()
        {
            Ui.Run(() =>
            {
                frmTimers timers = OpenDiagnostics(Events);
                try
                {
                    // A full scan fills one grid row per logged event and sets lblTotal to their
                    // count, 4 for Events.
                    timers.cmdScan_Click(timers.cmdScan, EventArgs.Empty);
                    DataGridView log = Log(timers);
                    Assert.Equal(4, log.RowCount);
                    // Codes show as a letter and four digits: 100 becomes P0100, and 9001 is shown
                    // with G.
                    Assert.Equal("P0100 MAP sensor out of range 01:00", Row(log, 0));
                    Assert.Equal("P0219 Engine overspeed 02:02", Row(log, 1));
                    Assert.Equal("G9001 Loss of engine speed signal 25:01", Row(log, 2));
                    Assert.Equal("P1234 Data does not exist for this identification 00:02", Row(log, 3));
                    Assert.Equal("4", timers.lblTotal.Text);

                    // Cancel while the scan runs: it is handled between two lines
                    timers.BeginInvoke(new Action(() => timers.cmdStop_Click(timers.cmdStop, EventArgs.Empty)));
                    timers.cmdScan_Click(timers.cmdScan, EventArgs.Empty);
                    // Only one row remains before the stop takes effect. The buttons return to
                    // their idle state, Scan enabled and Stop disabled.
                    Assert.Equal(1, log.RowCount);
                    Assert.True(timers.cmdScan.Enabled);
                    Assert.False(timers.cmdStop.Enabled);
                }
                finally
                {
                    Leave(timers, timers.Close);
                }
            });
        }

        [Fact]
        public void EventDescriptionsComeFromTheCodesFile()
        {
            Ui.Run(() =>
            {
                using (frmTimers timers = new frmTimers())
                {
                    Ui.OnDialog(dialog => dialog.Close());   // an error message would end the look-up with ""
                    // getIDtring is called by name with a ushort code and returns its description
                    // from the codes file.
                    Assert.Equal("MAP sensor out of range", Ui.Call(timers, "getIDtring", (ushort)100));
                    Assert.Equal("Loss of engine speed signal", Ui.Call(timers, "getIDtring", (ushort)9001));
                    Assert.Equal("Data does not exist for this identification", Ui.Call(timers, "getIDtring", (ushort)1234));
                }
            });
        }

        [Fact]
        public void ClearLogEmptiesTheDevicesLogAfterConfirmation()
        {
            Ui.Run(() =>
            {
                frmTimers timers = OpenDiagnostics(Events);
                try
                {
                    Ui.OnDialog("Cancel");
                    // Cancelling the confirmation leaves the device's log as it was, so a new scan
                    // still finds all four events.
                    timers.cmdClearLog_Click(timers.cmdClearLog, EventArgs.Empty);
                    timers.cmdScan_Click(timers.cmdScan, EventArgs.Empty);
                    Assert.Equal(4, Log(timers).RowCount);

                    Ui.OnDialog("OK");
                    // After OK the grid and total are emptied at once, and a fresh scan also finds
                    // nothing, showing the log was cleared on the device.
                    timers.cmdClearLog_Click(timers.cmdClearLog, EventArgs.Empty);
                    Assert.StartsWith("You are about to clear logging", Ui.Dialogs[Ui.Dialogs.Count - 1]);
                    Assert.Equal(0, Log(timers).RowCount);
                    Assert.Equal("0", timers.lblTotal.Text);
                    timers.cmdScan_Click(timers.cmdScan, EventArgs.Empty);
                    Assert.Equal(0, Log(timers).RowCount);
                }
                finally
                {
                    Leave(timers, timers.Close);
                }
            });
        }

        [Fact]
        public void EscapeReturnsToTheMainWindow()
        {
            Ui.Run(() =>
            {
                frmTimers timers = OpenDiagnostics("");
                // (char)27 is the Escape key; the key handler must close frmTimers and bring
                // frmMain back just as Close does.
                Leave(timers, () => timers.frmTimers_KeyPress(timers, new KeyPressEventArgs((char)27)));
            });
        }
    }
}
