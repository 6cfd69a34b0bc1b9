// Table exchange with the controller (the device stand-in, stubs/DeviceSim/TuningTables.cs, does the same).
// The controller holds one 8 x 7 table (TOTALROWS x TOTALCOLS) per table command, Common.ePing = AFR201Regs.ePingVal:
// 5 stepper, 6 O2 target, 7 fuel gain, 8 fuel stability, 12 / 13 / 14 governor P / I / D, 16 horsepower.
// Rows go by load, columns by speed.
//   - Ping the table's command (Common.SaveToAPing): the controller shows that table. INTERFACE_CURRENT_TABLE (194)
//     then reads as the cell at row INTERFACE_LU_LOAD_INDEX (192), column INTERFACE_LU_SPEED_INDEX (193); writing
//     194 changes that cell.
//   - Ping DISPLAY_LOAD_INDEX (9): 194 reads as the load heading of row 192 (raw MAP; kPa = (raw + offset) * gain of
//     Common.ConverionVal). Ping DISPLAY_SPEED_INDEX (10): 194 reads as the speed heading of column 193 (raw speed;
//     RPM = raw * Common.AFRSpeedScaling). Ping the table's command again to get back to its cells.
//   - INTERFACE_LOAD_INDEX (190) and INTERFACE_SPEED_INDEX (191) read as the row and column the engine runs in now.
//   - SAVE (1) keeps the values in the controller; LEAVE_TABLE (30) ends the table display.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYNOREN_RS232;
using GridTest;
using NsCommon;
using NsMapClass;

namespace SmartVuEC
{
    /// <summary>
    /// Edits one tuning table of the controller, the one Common.optsets names (read into Common.ActiveTable).
    /// </summary>
    public partial class frmStepTune : Form
    {
        private static frmStepTune defaultInstance;

        /// <summary>
        /// Only one dialog exists at a time: FormClosed clears the field, so the next Default
        /// builds a new form that reads its table again on Shown.
        /// </summary>
        public static frmStepTune Default
        {
            get
            {
                if (defaultInstance == null || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmStepTune();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private IContainer components;
        private GroupBox fraTable;
        public MapGrid MapDataGrid;
        private Button cmdSave;
        private Button cmdExit;
        private Timer Timer1;

        public frmStepTune()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmStepTune));
            this.components = new Container();
            this.fraTable = new GroupBox();
            this.MapDataGrid = new MapGrid();
            this.cmdSave = new Button();
            this.cmdExit = new Button();
            this.Timer1 = new Timer(this.components);
            this.fraTable.SuspendLayout();
            ((ISupportInitialize)this.MapDataGrid).BeginInit();
            this.SuspendLayout();
            this.fraTable.Controls.Add(this.MapDataGrid);
            this.fraTable.Name = "fraTable";
            componentResourceManager.ApplyResources(this.fraTable, "fraTable");
            this.MapDataGrid.Name = "MapDataGrid";
            componentResourceManager.ApplyResources(this.MapDataGrid, "MapDataGrid");
            this.MapDataGrid.TopLeftHeaderCell.Value = componentResourceManager.GetString("MapDataGrid.TopLeftHeader");
            this.MapDataGrid.CellEndEdit += new DataGridViewCellEventHandler(this.MapDataGrid_CellEndEdit);
            this.cmdSave.Name = "cmdSave";
            componentResourceManager.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Name = "cmdExit";
            componentResourceManager.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Controls.Add(this.fraTable);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdExit);
            this.Name = "frmStepTune";
            componentResourceManager.ApplyResources(this, "$this");
            this.Shown += new EventHandler(this.frmStepTune_Shown);
            this.FormClosed += new FormClosedEventHandler(this.frmStepTune_FormClosed);
            this.fraTable.ResumeLayout(false);
            ((ISupportInitialize)this.MapDataGrid).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>The table of the program that holds the controller's table of this command.</summary>
        public static MapTable TableFor(Common.ePing Table)
        {
            // Maps eight table commands to the program's MapTable objects; any other command gives
            // null, so Shown and ReadTable need one of these eight.
            switch (Table)
            {
                case Common.ePing.AFR_STEPPER: return Common.tuneStepArray;
                case Common.ePing.AFR_REQUEST: return Common.tuneO21Array;
                case Common.ePing.AFR_FUEL_P: return Common.tuneAFRPArray;
                case Common.ePing.AFR_FUEL_I: return Common.tuneAFRIArray;
                case Common.ePing.AFR_GOV_P: return Common.tuneGovPArray;
                case Common.ePing.AFR_GOV_I: return Common.tuneGovIArray;
                case Common.ePing.AFR_GOV_D: return Common.tuneGovDArray;
                case Common.ePing.AFR_HP: return Common.tuneHP;
                default: return null;
            }
        }

        private static string TableName(Common.ePing Table)
        {
            switch (Table)
            {
                case Common.ePing.AFR_STEPPER: return "Stepper";
                case Common.ePing.AFR_REQUEST: return "O2 Target";
                case Common.ePing.AFR_FUEL_P: return "Fuel Gain";
                case Common.ePing.AFR_FUEL_I: return "Fuel Stability";
                case Common.ePing.AFR_GOV_P: return "Governor Gain (P)";
                case Common.ePing.AFR_GOV_I: return "Governor Stability (I)";
                case Common.ePing.AFR_GOV_D: return "Governor Derivative (D)";
                case Common.ePing.AFR_HP: return "Horsepower";
                default: return Table.ToString();
            }
        }

        private void frmStepTune_Shown(object sender, EventArgs e)
        {
            // The title and the frame get the table's name before the slow read, and Refresh
            // paints them at once.
            Text = Text + " - " + TableName(Common.optsets);
            fraTable.Text = TableName(Common.optsets);
            Refresh();

            Common.ActiveTable = TableFor(Common.optsets);
            // TableType must be set before ReadTable, which pings it to bring that table up on the
            // controller.
            Common.ActiveTable.TableType = Common.optsets;
            Cursor.Current = Cursors.WaitCursor;
            // After a failed read the grid still shows the table: the values read before the
            // failure are new, and the rest are as they were.
            if (!ReadTable(Common.ActiveTable))
            {
                MessageBoxEx.Show("The table could not be read from the device.", Text);
            }
            Cursor.Current = Cursors.Default;
            MapDataGrid.ShowTable(Common.ActiveTable);
            Timer1.Enabled = true;
        }

        /// <summary>Reads the table's headings and cells from the controller (see the exchange at the top).</summary>
        public static bool ReadTable(MapTable Table)
        {
            // Left true unless every heading and cell is read, so a partly read table stays
            // marked.
            Table.NeedsUpdating = true;

            Common.SaveToAPing((ushort)Table.TableType);
            // The table ping comes first; DISPLAY_LOAD_INDEX then makes 194 return row headings
            // instead of cells.
            Common.SaveToAPing(AFR201Regs.ePingVal.DISPLAY_LOAD_INDEX);
            for (int row = 0; row < Common.TOTALROWS; row++)
            {
                // Writing 192 chooses which row's heading 194 returns; only LookUp's read result
                // is checked.
                Common.DeviceComm.WriteRegister(AFR201Regs.INTERFACE_LU_LOAD_INDEX, (ushort)row);
                // Example with ConverionVal offset 0 and gain 0.5: raw 200 gives a heading of 100.
                // A NaN from LookUp stays NaN through the arithmetic and ends the read.
                Table.RowHeading[row] = (LookUp() + Common.ConverionVal.offset) * Common.ConverionVal.gain;
                if (double.IsNaN(Table.RowHeading[row]))
                {
                    return false;
                }
            }
            Common.SaveToAPing(AFR201Regs.ePingVal.DISPLAY_SPEED_INDEX);
            for (int col = 0; col < Common.TOTALCOLS; col++)
            {
                Common.DeviceComm.WriteRegister(AFR201Regs.INTERFACE_LU_SPEED_INDEX, (ushort)col);
                // Example: raw 30 with an AFRSpeedScaling of 50 gives 1500 RPM.
                Table.ColumnHeading[col] = LookUp() * Common.AFRSpeedScaling;
                if (double.IsNaN(Table.ColumnHeading[col]))
                {
                    return false;
                }
            }
            // Pinging the table's command again turns 194 back from headings to cells.
            Common.SaveToAPing((ushort)Table.TableType);
            for (int row = 0; row < Common.TOTALROWS; row++)
            {
                for (int col = 0; col < Common.TOTALCOLS; col++)
                {
                    // Row and column go out in one multi-register write starting at 192, so 193
                    // gets the column; a full 8 x 7 table takes 56 write-read pairs besides the
                    // headings.
                    Common.DeviceComm.WriteMulitRegisters(AFR201Regs.INTERFACE_LU_LOAD_INDEX, new List<ushort> { (ushort)row, (ushort)col });
                    Table.Data[row][col] = LookUp();
                    if (double.IsNaN(Table.Data[row][col]))
                    {
                        return false;
                    }
                }
            }
            Table.NeedsUpdating = false;
            return true;
        }

        /// <summary>INTERFACE_CURRENT_TABLE: the looked-up cell or heading; NaN when the controller does not answer.</summary>
        private static double LookUp()
        {
            // The ushort (0-65535) comes back as a double so that NaN can mark a read whose Result
            // is not OK.
            ushort value = Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_CURRENT_TABLE);
            return Common.DeviceComm.Result == BaseComm.eCommStats.OK ? value : double.NaN;
        }

        private void MapDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = MapDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ushort value;
            // Text that is not a whole number from 0 to 65535, such as a negative, decimal or
            // empty entry, writes nothing.
            if (ushort.TryParse(Convert.ToString(cell.Value).Trim(), out value))
            {
                SaveCell(e.RowIndex, e.ColumnIndex, value);
            }
            // The cell is always redrawn from ActiveTable.Data, so a refused entry or a failed
            // write shows the stored value again.
            cell.Value = MapGrid.CellText(Common.ActiveTable.Data[e.RowIndex][e.ColumnIndex]);
        }

        /// <summary>Writes one cell of the table shown and keeps what the controller reads back.</summary>
        private void SaveCell(int row, int col, ushort value)
        {
            // The position poll is paused during the exchange and restarted at the end, whatever
            // the outcome.
            Timer1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // Select the cell, write it, then read it back through 194.
            Common.DeviceComm.WriteMulitRegisters(AFR201Regs.INTERFACE_LU_LOAD_INDEX, new List<ushort> { (ushort)row, (ushort)col });
            Common.DeviceComm.WriteRegister(AFR201Regs.INTERFACE_CURRENT_TABLE, value);
            ushort ReadValue = Common.DeviceComm.ReadRegister(AFR201Regs.INTERFACE_CURRENT_TABLE);
            bool read = Common.DeviceComm.Result == BaseComm.eCommStats.OK;
            Cursor.Current = Cursors.Default;
            if (read)
            {
                // The stored value is the one read back, not the one typed.
                Common.ActiveTable.Data[row][col] = ReadValue;
            }
            // Example: writing 500 and reading back 400 keeps 400 in the table and shows the
            // message; a failed read keeps the old value.
            if (!read || ReadValue != value)
            {
                MessageBoxEx.Show("Value did not save.", Text);
            }
            Timer1.Enabled = true;
        }

        /// <summary>Marks the cell the engine runs in now.</summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Reads 190 and 191 in one request; a short answer, or an index outside TOTALROWS x
            // TOTALCOLS, marks no cell on that tick.
            List<ushort> Index = Common.DeviceComm.ReadMultiRegisters(AFR201Regs.INTERFACE_LOAD_INDEX, 2);
            if (Index.Count == 2 && Index[0] < Common.TOTALROWS && Index[1] < Common.TOTALCOLS)
            {
                MapDataGrid.MarkCell(Index[0], Index[1]);
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The EDG saves without asking; other devices must pass Common.EnterAndPasswordOK
            // first.
            if (Common.myName == Common.IAMEDG || Common.EnterAndPasswordOK(this))
            {
                Cursor.Current = Cursors.WaitCursor;
                // Cells already went to the controller one by one as they were edited; SAVE makes
                // the controller keep them.
                Common.SaveToAPing(AFR201Regs.ePingVal.SAVE);
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmStepTune_FormClosed(object sender, FormClosedEventArgs e)
        {
            Timer1.Enabled = false;
            // Sent on every close, whether by Exit or the close box, so the controller does not
            // stay in the table display.
            Common.SaveToAPing(AFR201Regs.ePingVal.LEAVE_TABLE);
            // Any other myName value shows no window.
            switch (Common.myName)
            {
                case Common.IAMAFR200:
                case Common.IAMAFR201:
                case Common.IAMEDG:
                    frmMain.Default.Show();
                    break;
                case Common.IAMSDG:
                    frmSDGMain.Default.Show();
                    break;
            }
        }
    }
}
