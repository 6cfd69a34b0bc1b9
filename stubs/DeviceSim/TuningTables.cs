// Stand-in for the tuning tables of the AFR2X0 / AFR2X1 / EDG6000 controllers and the SDG5XX (not a copy of any
// firmware): one 8 x 7 table per table command, each with its load headings (raw MAP, one per row) and speed headings
// (the device's raw speed, one per column), served by the exchange written at the top of
// src/SmartVuEC/frmStepTune.cs. Starting values are plain made-up numbers (a base per table + 10 * row + column).
// The device holds registers 190-194 and hands its table commands, reads and writes of them here.
using System;
using System.Collections.Generic;

namespace DeviceSim
{
    public sealed class TuningTables
    {
        public const int TableRows = 8, TableColumns = 7;
        public const ushort TableLoadIndex = 190;       // INTERFACE_LOAD_INDEX: row the engine runs in
        public const ushort TableSpeedIndex = 191;      // INTERFACE_SPEED_INDEX: column the engine runs in
        public const ushort TableLookUpLoad = 192;      // INTERFACE_LU_LOAD_INDEX: row to look up
        public const ushort TableLookUpSpeed = 193;     // INTERFACE_LU_SPEED_INDEX: column to look up
        public const ushort TableValue = 194;           // INTERFACE_CURRENT_TABLE: the looked-up cell or heading
        public const ushort CmdStepperTable = 5;        // STEPPER_TABLE_DISPLAY (the table the stepper follows)
        public const ushort CmdDisplayLoadIndex = 9, CmdDisplaySpeedIndex = 10, CmdLeaveTable = 30;

        private sealed class Table
        {
            public readonly ushort[,] Cells = new ushort[TableRows, TableColumns];
            public readonly ushort[] Load = new ushort[TableRows];
            public readonly ushort[] Speed = new ushort[TableColumns];
        }

        // table command -> table (STEPPER 5, TARGET_O2 6, AFR_P 7, AFR_I 8, GOV_P 12, GOV_I 13, GOV_D 14, HP 16)
        private readonly Dictionary<ushort, Table> tables;
        private ushort shownTable;      // the command of the table shown, 0 after LEAVE_TABLE
        private ushort tableDisplay;    // what TableValue shows: shownTable (cells), 9 (load) or 10 (speed headings), 0

        /// <param name="rawSpeed">The device's raw speed-register value of an engine speed in RPM.</param>
        public TuningTables(Func<int, ushort> rawSpeed)
        {
            ushort[] commands = { 5, 6, 7, 8, 12, 13, 14, 16 };
            ushort[] bases = { 700, 440, 12, 8, 30, 40, 10, 50 };
            tables = new Dictionary<ushort, Table>();
            for (int t = 0; t < commands.Length; t++)
            {
                Table table = new Table();
                for (int r = 0; r < TableRows; r++)
                {
                    table.Load[r] = (ushort)(100 + 100 * r);                 // raw MAP 100 ... 800
                    for (int c = 0; c < TableColumns; c++)
                    {
                        table.Cells[r, c] = (ushort)(bases[t] + 10 * r + c);
                    }
                }
                for (int c = 0; c < TableColumns; c++)
                {
                    table.Speed[c] = rawSpeed(600 + 300 * c);                // 600 ... 2400 rpm with the starting teeth
                }
                tables[commands[t]] = table;
            }
        }

        /// <summary>True for a table command, DISPLAY_LOAD_INDEX, DISPLAY_SPEED_INDEX or LEAVE_TABLE.</summary>
        public bool IsCommand(ushort command)
        {
            return tables.ContainsKey(command) || command == CmdDisplayLoadIndex || command == CmdDisplaySpeedIndex || command == CmdLeaveTable;
        }

        /// <summary>A table command, DISPLAY_LOAD_INDEX / DISPLAY_SPEED_INDEX or LEAVE_TABLE.</summary>
        public void Command(ushort command, Action<string> say)
        {
            if (tables.ContainsKey(command))
            {
                shownTable = command;
                tableDisplay = command;
                say("table " + command + " shown");
            }
            else if (command == CmdLeaveTable)
            {
                shownTable = 0;
                tableDisplay = 0;
                say("table left");
            }
            else if (shownTable != 0)
            {
                tableDisplay = command;
            }
        }

        /// <summary>Live value of TableLoadIndex, TableSpeedIndex and TableValue, with the look-up registers' row and
        /// column and the engine's raw load and speed.</summary>
        public ushort Read(ushort reg, int row, int column, ushort load, ushort speed)
        {
            Table table = tables[shownTable != 0 ? shownTable : CmdStepperTable];
            switch (reg)
            {
                case TableLoadIndex:
                    return (ushort)EngineIndex(table.Load, load);
                case TableSpeedIndex:
                    return (ushort)EngineIndex(table.Speed, speed);
                default:
                    if (tableDisplay == CmdDisplayLoadIndex && row < TableRows)
                    {
                        return table.Load[row];
                    }
                    if (tableDisplay == CmdDisplaySpeedIndex && column < TableColumns)
                    {
                        return table.Speed[column];
                    }
                    if (tableDisplay == shownTable && shownTable != 0 && row < TableRows && column < TableColumns)
                    {
                        return table.Cells[row, column];
                    }
                    return 0;
            }
        }

        /// <summary>The stepper position the engine asks for: the stepper table's cell it runs in.</summary>
        public ushort StepperCell(ushort load, ushort speed)
        {
            Table table = tables[CmdStepperTable];
            return table.Cells[EngineIndex(table.Load, load), EngineIndex(table.Speed, speed)];
        }

        // The last heading at or below the value (0 below the first).
        private static int EngineIndex(ushort[] headings, ushort value)
        {
            int index = 0;
            for (int i = 1; i < headings.Length; i++)
            {
                if (headings[i] <= value)
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>A write to TableValue changes the looked-up cell (row, column) of the table shown.</summary>
        public void Write(ushort reg, ushort value, int row, int column, Action<string> say)
        {
            if (reg == TableValue && shownTable != 0 && tableDisplay == shownTable && row < TableRows && column < TableColumns)
            {
                tables[shownTable].Cells[row, column] = value;
                say("table " + shownTable + " cell " + row + "," + column + " = " + value);
            }
        }
    }
}
