/*
 * Tests the tune-table window frmStepTune and the speed monitor frmScreen, opened from frmMain and
 * from the SDG window frmSDGMain. The constructor starts the device at 1500 RPM as AFR2X1 before
 * every test, and the SDG test restarts it as SDG5XX. OpenTable runs the handler that opens a
 * table and waits until the grid has Common.TOTALROWS rows; Common.ActiveTable then holds that
 * table. Back and BackToSdg click the window's Back button and wait until the starting window is
 * visible and connected again. device.Type changes the engine speed while a window is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NsCommon;
using NsMapClass;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>The tune tables (frmStepTune) and the speed monitor (frmScreen), opened from frmMain and the SDG window.</summary>
    [Collection("device")]
    public class TuneAndMonitorTests
    {
        private readonly Device device;

        public TuneAndMonitorTests(Device device)
        {
            this.device = device;
            // xUnit builds a new instance for each test, so every test begins with the device
            // restarted and fresh AFR2X1 settings.
            device.Start("--device AFR2X1 --speed 1500");
            Device.WriteSettings("AFR2X1");
        }

        // The stand-in's cell (row, col) of a table starts at its base + 10 * row + col.
        private static frmStepTune OpenTable(Action open)
        {
            // open runs a menu or button handler that fills frmStepTune.Default; the wait on the
            // row count keeps callers from reading a half-filled grid.
            open();
            frmStepTune tune = frmStepTune.Default;
            Ui.WaitFor(() => tune.MapDataGrid.Rows.Count == Common.TOTALROWS);
            return tune;
        }

        private static frmMain Back(Form window)
        {
            // The wait mirrors OpenMain, so the caller can reopen a table or close the window
            // straight away.
            Ui.Click(window, "Back");
            Ui.WaitFor(() => frmMain.Default.Visible && frmMain.Default.StatusBar1.Items[1].Text == "Connected" && frmMain.Default.lblSoftVers.Text != "");
            return frmMain.Default;
        }

        [Fact]
        public void GovernorPTableIsReadChangedSavedAndReadAgain()
        {
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                frmStepTune tune = OpenTable(() => main.mnuGovP_Click(main.mnuGovP, null));
                // ActiveTable is the very object Common.tuneGovPArray, not a copy of it.
                MapTable table = Common.ActiveTable;
                Assert.Same(Common.tuneGovPArray, table);
                Assert.Equal(Common.ePing.AFR_GOV_P, table.TableType);
                Assert.False(table.NeedsUpdating);
                // By the device's fill rule the governor P table starts at 30, so cell (2, 5)
                // holds 30 + 20 + 5 = 55, the value the grid shows.
                Assert.Equal(30 + 10 * 2 + 5, table.Data[2][5]);
                Assert.Equal(new[] { "19", "28", "37", "47", "56", "65", "74", "83" }, RowHeaders(tune.MapDataGrid));
                // Columns are engine speeds from 600 to 2400 in steps of 300, so 1500 is column 3,
                // where the highlight is expected.
                Assert.Equal("600 900 1200 1500 1800 2100 2400", ColumnHeaders(tune.MapDataGrid));
                Assert.Equal("55", tune.MapDataGrid.Rows[2].Cells[5].Value);
                // the engine runs at 1500 RPM and 450 raw MAP: row 3, column 3
                Ui.WaitFor(() => tune.MapDataGrid.Rows[3].Cells[3].Style.BackColor == Color.Yellow);

                // The non-number x7 is refused and the cell goes back to 55; 77 is taken into the
                // table data.
                Edit(tune, 2, 5, "x7");
                Assert.Equal("55", tune.MapDataGrid.Rows[2].Cells[5].Value);
                Edit(tune, 2, 5, "77");
                Assert.Equal(77, table.Data[2][5]);

                // Clearing Common.Password makes the save ask for it again, and the last dialog is
                // checked to start with Password.
                Common.Password = null;
                Ui.OnDialog("OK"); // the password dialog (the stand-in's password is empty)
                Ui.Call(tune, "cmdSave_Click", null, null);
                Assert.StartsWith("Password", Ui.Dialogs[Ui.Dialogs.Count - 1]);

                // Leaving and reopening the table must still show 77 at cell (2, 5).
                main = Back(tune);
                tune = OpenTable(() => main.mnuGovP_Click(main.mnuGovP, null));
                Assert.Equal("77", tune.MapDataGrid.Rows[2].Cells[5].Value);
                Back(tune).CloseMain();
            });
        }

        private static void Edit(frmStepTune tune, int row, int col, string text)
        {
            tune.MapDataGrid.Rows[row].Cells[col].Value = text;
            // Setting Value in code does not raise CellEndEdit, so Edit calls the handler itself.
            // DataGridViewCellEventArgs takes the column first, then the row.
            Ui.Call(tune, "MapDataGrid_CellEndEdit", tune.MapDataGrid, new DataGridViewCellEventArgs(col, row));
        }

        private static string[] RowHeaders(DataGridView grid)
        {
            List<string> headers = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // HeaderCell.Value is cast to string, so a row whose header holds no string adds
                // null.
                headers.Add((string)row.HeaderCell.Value);
            }
            return headers.ToArray();
        }

        private static string ColumnHeaders(DataGridView grid)
        {
            List<string> headers = new List<string>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                headers.Add(column.HeaderText);
            }
            return string.Join(" ", headers);
        }

        [Fact]
        public void StepperAndO2TargetTuneButtonsOpenTheirOwnTables()
        {
            // Each entry holds the table type, the base of its fill rule and the button handler
            // that opens it: the stepper at 700, the request table at 440.
            var opens = new List<Tuple<Common.ePing, int, Action<frmMain>>>
            {
                Tuple.Create<Common.ePing, int, Action<frmMain>>(Common.ePing.AFR_STEPPER, 700, m => m.cmdTuneS_Click(null, null)),
                Tuple.Create<Common.ePing, int, Action<frmMain>>(Common.ePing.AFR_REQUEST, 440, m => m.cmdTuneO1_Click(null, null))
            };
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                foreach (var open in opens)
                {
                    frmStepTune tune = OpenTable(() => open.Item3(main));
                    // TableFor gives the table object for a type, and the button must have made
                    // that object the active table.
                    Assert.Same(frmStepTune.TableFor(open.Item1), Common.ActiveTable);
                    Assert.Equal(open.Item1, Common.ActiveTable.TableType);
                    // Cell (7, 6) holds base + 76, e.g. 776 for the stepper table.
                    Assert.Equal(open.Item2 + 10 * 7 + 6, Common.ActiveTable.Data[7][6]);
                    // Back returns the main window again, and the next button is run on it.
                    main = Back(tune);
                }
                main.CloseMain();
            });
        }

        [Fact]
        public void SpeedMonitorFollowsTheEngineSpeed()
        {
            Ui.Run(() =>
            {
                frmMain main = StartTests.OpenMain();
                // The speed monitor opens as frmScreen.Default; series 0 plots the engine speed.
                main.menuSpeedMon_Click(main.menuSpeedMon, null);
                frmScreen screen = frmScreen.Default;
                Series speed = screen.chtSpeed.Series[0];
                Ui.WaitFor(() => speed.Points.Count >= 2);
                Assert.Equal(1500, LastY(speed));
                Assert.Equal(1500, screen.SpeedPoints[screen.SpeedPoints.Count - 1].Y);
                Axis axis = screen.chtSpeed.ChartAreas["Speed"].AxisY;
                Assert.Equal(new[] { 1500d, 1501d }, new[] { axis.Minimum, axis.Maximum }); // a flat line: one unit above it
                // Series 3 is enabled and holds one point per speed point.
                Assert.True(screen.chtSpeed.Series[3].Enabled);
                Assert.Equal(speed.Points.Count, screen.chtSpeed.Series[3].Points.Count);

                // device.Type changes the reported speed to 2000, after which the axis spans 1500
                // to 2000.
                device.Type("2000");
                Ui.WaitFor(() => LastY(speed) == 2000);
                Assert.Equal(new[] { 1500d, 2000d }, new[] { axis.Minimum, axis.Maximum });
                Back(screen).CloseMain();
            });
        }

        /// <summary>Job 4: from the SDG window (the stand-in as SDG5XX), the Dither caption's table and the speed monitor
        /// hand back to it, connected.</summary>
        [Fact]
        public void FromTheSdgWindowBothWindowsHandBackToIt()
        {
            device.Start("--device SDG5XX --speed 1500");
            Device.WriteSettings("SDG5XX");
            Ui.Run(() =>
            {
                // For SDG5XX the start window is frmSDGMain, waited on with the same connection
                // check as OpenMain.
                frmSDGMain sdg = (frmSDGMain)Program.Start();
                sdg.Show();
                Ui.WaitFor(() => sdg.StatusBar1.Items[1].Text == "Connected" && sdg.lblSoftVers.Text != "");
                Ui.OnDialog("OK"); // "The table could not be read", should the device not serve it
                // Label56 is the Dither caption; OnClick is protected on Control, so Ui.Call
                // raises it by name.
                frmStepTune tune = OpenTable(() => Ui.Call(sdg.Label56, "OnClick", EventArgs.Empty));
                // The caption opens the same governor P table as frmMain's menu, with the same 55
                // at cell (2, 5).
                Assert.Same(Common.tuneGovPArray, Common.ActiveTable);
                Assert.False(Common.ActiveTable.NeedsUpdating);
                Assert.Equal(30 + 10 * 2 + 5, Common.ActiveTable.Data[2][5]);
                Assert.Equal("600 900 1200 1500 1800 2100 2400", ColumnHeaders(tune.MapDataGrid));
                sdg = BackToSdg(tune);

                sdg.menuSpeedMon_Click(sdg.menuSpeedMon, null);
                Series speed = frmScreen.Default.chtSpeed.Series[0];
                // Math.Round lets the check pass for speeds plotted with a fraction.
                Ui.WaitFor(() => speed.Points.Count > 0 && Math.Round(LastY(speed)) == 1500);
                device.Type("2000");
                Ui.WaitFor(() => Math.Round(LastY(speed)) == 2000);
                BackToSdg(frmScreen.Default).CloseMain();
            });
        }

        private static frmSDGMain BackToSdg(Form window)
        {
            Ui.Click(window, "Back");
            frmSDGMain sdg = frmSDGMain.Default;
            // Like Back, but it waits on frmSDGMain.Default instead.
            Ui.WaitFor(() => sdg.Visible && sdg.StatusBar1.Items[1].Text == "Connected" && sdg.lblSoftVers.Text != "");
            return sdg;
        }

        private static double LastY(Series series)
        {
            // Reads the first Y value of the newest point; the series must not be empty, which is
            // why callers wait on Points.Count first.
            return series.Points[series.Points.Count - 1].YValues[0];
        }
    }
}
