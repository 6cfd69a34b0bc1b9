/*
 * Diagnostics form that reads running-time counters and a fault-event log from the connected
 * device and shows them. Each timer is fetched by pinging a selector value through
 * Common.SaveToAPing and then reading two registers, which getTimers turns into the shared
 * hourminstr, daystr and yearstr fields that showTimes, resetTimes and clearTimes copy into the
 * label row for that selector. The fault log is read one entry at a time: an index is written to
 * the device and a seven-register block is read back, until the reported count reaches the maximum
 * or the user cancels. A half-second timer checks communication status and turns the refresh and
 * scan buttons off while the link is down and back on once it recovers. Closing the form shows
 * either the main or the ICM form, chosen by Common.myName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NsCommon;
using GridTest;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace SmartVuEC
{
    public partial class frmTimers : System.Windows.Forms.Form
    {
        const int VK_MENU = 0x12;     // Alt key    
        const int VK_SNAPSHOT = 0x2C; // PrintScreen   
        const int KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// Backing field for Default; it is null until first use and is cleared again when that
        /// instance closes.
        /// </summary>
        private static frmTimers defaultInstance;

        /// <summary>
        /// Returns the shared instance, creating a new one when none exists or the previous one was
        /// disposed, so callers never get a disposed form.
        /// </summary>
        public static frmTimers Default
        {
            get
            {
                if ((defaultInstance == null) || defaultInstance.IsDisposed)
                {
                    defaultInstance = new frmTimers();
                    // Hooks the static handler so closing the form forgets the instance and the
                    // next Default call builds a fresh one.
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Cancel flag for the log read loop in RefreshLog; set by the Cancel button and checked
        /// once per entry.
        /// </summary>
        bool stopMe;

        /// <summary>
        /// Output of getTimers, shared with showTimes and the ICM200 paths; it holds whatever the
        /// last successful getTimers call produced.
        /// </summary>
        string hourminstr;
        string daystr;
        string yearstr;
        bool ImShutDown = false;
        /// <summary>
        /// Last event index reported by the device during a log scan; RefreshLog copies its local
        /// counter here after each entry.
        /// </summary>
        ushort TotalCode;

        public frmTimers()
        {
            InitializeComponent();
        }

        public void mnuBack_Click(object eventSender, EventArgs eventArgs)
        {
            this.Close();
        }

        public void cmdRefresh_Click(object eventSender, EventArgs eventArgs)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The ICM200 gateway has only two timers, read by selectors 0 and 1; every other
            // device uses the five selectors 200, 201, 202, 206 and 207.
            if (Common.myName == "ICM200")
            {
                // Dashes are shown first so the user sees the values are being reloaded; the 200
                // ms wait gives the device time before the reads.
                lblENGHM.Text = "- - - - -";
                lblENGDY.Text = "- - -";
                lblENGYR.Text = "- -";

                lblO21HM.Text = "- - - - -";
                lblO21DY.Text = "- - -";
                lblO21YR.Text = "- -";
                Common.Wait(200);
                // getTimers fills the shared string fields, so each label copy must come right
                // after its own getTimers call and before the next one.
                getTimers(0);
                lblENGHM.Text = hourminstr;
                lblENGDY.Text = daystr;
                lblENGYR.Text = yearstr;
                //
                getTimers(1);
                lblO21HM.Text = hourminstr;
                lblO21DY.Text = daystr;
                lblO21YR.Text = yearstr;
            }
            else
            {
                // Blanking all five rows before reading them back makes a stale value visible as
                // dashes if a read fails.
                clearTimes(200);
                clearTimes(201);
                clearTimes(202);
                clearTimes(206);
                clearTimes(207);
                showTimes(200);
                showTimes(201);
                showTimes(202);
                showTimes(206);
                showTimes(207);
            }
            Cursor.Current = Cursors.Default;
        }

        public void cmdResENG_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult result;
            // A wrong stored password opens the password dialog once; the second check returns
            // without resetting if the user still did not enter it.
            if (Common.Password != Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog(this);
            }
            if (Common.Password != Common.PASSWORD1)
                return;

            // Only Cancel aborts; OK, or closing the box in any way that gives another result,
            // goes on with the reset.
            result = MessageBoxEx.Show(this, "Do you want to reset the Engine time? It cannot be undone.", "Reset Engine Timer!",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            // The labels are zeroed locally first, then the reset ping goes to the device, and
            // showTimes reads the value back so the row ends up showing what the device really
            // holds.
            resetTimes(200);
            Cursor.Current = Cursors.WaitCursor;
            Common.SaveToAPing(AFR201Regs.ePingVal.RESET_ENGINE_TIME);
            showTimes(200);
            Cursor.Current = Cursors.Default;
        }

        public void cmdResO21_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult result;
            if (Common.Password != Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog(this);
            }
            if (Common.Password != Common.PASSWORD1)
                return;

            result = MessageBoxEx.Show(this, "Do you want to reset the O2 Pre time? It cannot be undone.", "Reset O2 Pre Timer!",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            resetTimes(201);
            Cursor.Current = Cursors.WaitCursor;
            Common.SaveToAPing(AFR201Regs.ePingVal.RESET_O2_TIMER);
            showTimes(201);
            Cursor.Current = Cursors.Default;
        }

        public void cmdResO22_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult result;
            if (Common.Password != Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog(this);
            }
            if (Common.Password != Common.PASSWORD1)
                return;

            result = MessageBoxEx.Show(this, "Do you want to reset the O2 Post time? It cannot be undone.", "Reset O2 Post Timer!",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            // Same sequence as the other single resets: zero the O2 Post row, ping the device,
            // then read the row back.
            resetTimes(202);
            Cursor.Current = Cursors.WaitCursor;
            Common.SaveToAPing(102U);
            showTimes(202);
            Cursor.Current = Cursors.Default;
        }

        public void cmdResALL_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult result;
            if (Common.Password != Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog(this);
            }
            if (Common.Password != Common.PASSWORD1)
                return;

            result = MessageBoxEx.Show(this, "Do you want to reset the ALL timers? It cannot be undone.", "Reset All Timers!",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // Unlike the single resets, the device ping is sent first here and all five rows are
            // then zeroed and read back one after another.
            Common.SaveToAPing(AFR201Regs.ePingVal.RESET_ALL_TIMERS);
            resetTimes(200);
            resetTimes(201);
            resetTimes(202);
            resetTimes(206);
            resetTimes(207);
            Cursor.Current = Cursors.WaitCursor;
            showTimes(200);
            Cursor.Current = Cursors.WaitCursor;
            showTimes(201);
            Cursor.Current = Cursors.WaitCursor;
            showTimes(202);
            Cursor.Current = Cursors.WaitCursor;
            showTimes(206);
            Cursor.Current = Cursors.WaitCursor;
            showTimes(207);
            Cursor.Current = Cursors.Default;
        }

        public void cmdStop_Click(object eventSender, EventArgs eventArgs)
        {
            // Only raises the flag; RefreshLog sees it on its next pass because it calls
            // Application.DoEvents between entries.
            stopMe = true;
        }

        public void cmdClearLog_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult result;
            if (Common.Password != Common.PASSWORD1)
            {
                frmPassword.Default.ShowDialog(this);
            }
            if (Common.Password != Common.PASSWORD1)
                return;

            result = MessageBoxEx.Show(this, "Do you want to clear all diagnostic logging that has been recorded.", "You are about to clear logging",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // After the device is told to clear its log, the scan runs again so the grid and total
            // show the emptied log.
            Common.SaveToAPing(AFR201Regs.ePingVal.RESET_FAULT_LOG);
            cmdScan_Click(cmdScan, new EventArgs());
        }

        /// <summary>
        /// Runs each time the form gets focus, so reset buttons become usable as soon as the
        /// password was entered elsewhere; nothing here disables them again on a mismatch.
        /// </summary>
        public void frmTimers_Activated(object eventSender, EventArgs eventArgs)
        {
            if (Common.Password == Common.PASSWORD1)
            {
                cmdResENG.Enabled = true;
                cmdResO21.Enabled = true;
                if (Common.myName == "AFR2X0")
                {
                    // On AFR2X0 the O2 Post row is greyed out in Load, so its reset button stays
                    // disabled.
                    cmdResO22.Enabled = false;
                }
                else
                {
                    cmdResO22.Enabled = true;
                }
                cmdResMAP.Enabled = true;
                cmdResCOL.Enabled = true;
                cmdResALL.Enabled = true;
            }
        }

        public void frmTimers_Load(object eventSender, EventArgs eventArgs)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Makes sure the form opens on the Timers tab rather than the Logging tab, which
                // would start a log read at once.
                sstDiag.SelectedIndex = 0;
                // With ResColor "8" the coloured value labels get a white background instead.
                if (Common.ResColor == "8")
                {
                    lblENGHM.BackColor = Color.White;
                    lblENGDY.BackColor = Color.White;
                    lblENGYR.BackColor = Color.White;
                    lblO21HM.BackColor = Color.White;
                    lblO21DY.BackColor = Color.White;
                    lblO21YR.BackColor = Color.White;
                    lblO22HM.BackColor = Color.White;
                    lblO22DY.BackColor = Color.White;
                    lblO22YR.BackColor = Color.White;
                    lblMAPHM.BackColor = Color.White;
                    lblMAPDY.BackColor = Color.White;
                    lblMAPYR.BackColor = Color.White;
                    lblCOLHM.BackColor = Color.White;
                    lblCOLDY.BackColor = Color.White;
                    lblCOLYR.BackColor = Color.White;
                    lblTotal.BackColor = Color.White;
                }
                if (Common.myName != "ICM200")
                {
                    // Sets the shared SECMemQTY to 7 and reinitializes serial communication before
                    // the first timer reads.
                    Common.SECMemQTY = 7;
                    Common.InitASMBSERIAL(2000);
                    showTimes(200);
                    showTimes(201);
                    showTimes(202);
                    showTimes(206);
                    showTimes(207);
                    Cursor.Current = Cursors.Default;
                    if (Common.myName == "EDG6000")
                    {
                        // EDG6000 shows the fraSDG group and hides the All Reset button.
                        fraSDG.Visible = true;
                        cmdResALL.Visible = false;
                    }
                    if (Common.myName == "AFR2X0")
                    {
                        lblTimer3.Enabled = false;
                        lblO22HM.Enabled = false;
                        lblO22DY.Enabled = false;
                        lblO22YR.Enabled = false;
                    }
                }

                else  // for the ICM gateway
                {
                    // ICM gateway mode: reset buttons and the password menu are hidden or
                    // disabled, the Logging tab is disabled, and the second row is relabelled for
                    // the ICM device.
                    fraSDG.Visible = true;
                    cmdResALL.Visible = false;
                    cmdResENG.Visible = false;
                    cmdResO21.Visible = false;
                    mnuPass.Enabled = false;
                    sstDiag.TabPages[1].Enabled = false;
                    lblTimer2.Text = "ICM Device";
                    Common.InitASMBSERIAL(2000);
                    // Selector 0 fills the Engine row and selector 1 fills the second row, the
                    // same pairing cmdRefresh_Click uses.
                    getTimers(0);
                    lblENGHM.Text = hourminstr;
                    lblENGDY.Text = daystr;
                    lblENGYR.Text = yearstr;
                    //
                    getTimers(1);
                    lblO21HM.Text = hourminstr;
                    lblO21DY.Text = daystr;
                    lblO21YR.Text = yearstr;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Any failure during load is swallowed, so the form can open with default label
                // text; the cursor is still restored here.
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmTimers_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
        {
            // Stops any running scan, resets the Logging tab buttons and total, closes every open
            // form through a copy of the list (closing changes Application.OpenForms), then shows
            // the ICM or main form.
            stopMe = true;
            cmdStop.Enabled = false;
            cmdScan.Enabled = true;
            lblTotal.Text = "0";
            Cursor.Current = Cursors.Default;
            // This form is shown from about 10 different places
            // causing to many problems to show again from here
            // so I am closing the form from here and let the callee show it.
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                form.Close();

            if (Common.myName == "ICM200")
            {
                Common.InitASMBSERIAL(2000);
                frmICM.Default.Show();
                return;
            }
            // Puts SECMemQTY back to 59 for the main form after Load set it to 7.
            Common.SECMemQTY = 59;
            frmMain.Default.Show();
        }

        /// <summary>
        /// Reads one timer and copies the three shared strings into the label row for that
        /// selector; 203, 204 and 205 are read but shown nowhere, and any other value changes no
        /// label.
        /// </summary>
        private void showTimes(ushort index)
        {
            getTimers(index);
            switch (index)
            {
                case 200:
                    lblENGHM.Text = hourminstr;
                    lblENGDY.Text = daystr;
                    lblENGYR.Text = yearstr;
                    break;
                case 201:
                    lblO21HM.Text = hourminstr;
                    lblO21DY.Text = daystr;
                    lblO21YR.Text = yearstr;
                    break;
                case 202:
                    lblO22HM.Text = hourminstr;
                    lblO22DY.Text = daystr;
                    lblO22YR.Text = yearstr;
                    break;
                case 203:
                    break;
                case 204:
                    break;
                case 205:
                    break;
                case 206:
                    lblMAPHM.Text = hourminstr;
                    lblMAPDY.Text = daystr;
                    lblMAPYR.Text = yearstr;
                    break;
                case 207:
                    lblCOLHM.Text = hourminstr;
                    lblCOLDY.Text = daystr;
                    lblCOLYR.Text = yearstr;
                    break;
            }
        }

        /// <summary>
        /// Still reads the device through getTimers, but then writes fixed zero text into the row
        /// instead of the value read.
        /// </summary>
        private void resetTimes(ushort index)
        {
            getTimers(index);
            switch (index)
            {
                case 200:
                    lblENGHM.Text = "00:00";
                    lblENGDY.Text = "000";
                    lblENGYR.Text = "00";
                    break;
                case 201:
                    lblO21HM.Text = "00:00";
                    lblO21DY.Text = "000";
                    lblO21YR.Text = "00";
                    break;
                case 202:
                    lblO22HM.Text = "00:00";
                    lblO22DY.Text = "000";
                    lblO22YR.Text = "00";
                    break;
                case 203:
                    break;
                case 204:
                    break;
                case 205:
                    break;
                case 206:
                    lblMAPHM.Text = "00:00";
                    lblMAPDY.Text = "000";
                    lblMAPYR.Text = "00";
                    break;
                case 207:
                    lblCOLHM.Text = "00:00";
                    lblCOLDY.Text = "000";
                    lblCOLYR.Text = "00";
                    break;
            }
        }

        /// <summary>
        /// Reads the device like the other two helpers but shows dashes in the row;
        /// cmdRefresh_Click calls it before showTimes.
        /// </summary>
        private void clearTimes(ushort index)
        {
            getTimers(index);
            switch (index)
            {
                case 200:
                    lblENGHM.Text = "-- --";
                    lblENGDY.Text = "---";
                    lblENGYR.Text = "--";
                    break;
                case 201:
                    lblO21HM.Text = "-- --";
                    lblO21DY.Text = "---";
                    lblO21YR.Text = "--";
                    break;
                case 202:
                    lblO22HM.Text = "-- --";
                    lblO22DY.Text = "---";
                    lblO22YR.Text = "--";
                    break;
                case 203:
                    break;
                case 204:
                    break;
                case 205:
                    break;
                case 206:
                    lblMAPHM.Text = "-- --";
                    lblMAPDY.Text = "---";
                    lblMAPYR.Text = "--";
                    break;
                case 207:
                    lblCOLHM.Text = "-- --";
                    lblCOLDY.Text = "---";
                    lblCOLYR.Text = "--";
                    break;
            }
        }

        /// <summary>
        /// Reads the whole fault log into the grid and into Common.diagStrings, updating the total
        /// as it goes, and always sends FAULT_LOG_FINSIHED when it ends, on success or failure.
        /// </summary>
        public void RefreshLog()
        {
            try
            {
                string myEventString;
                string hourmin;
                string myEventDescription;
                ushort TotalCode;
                ushort eventId;

                var logRegisters = Common.DeviceComm.ReadMultiRegisters(AFR201Regs.UPPER_TIMER_VALUE, 7);
                stopMe = false;
                
                Cursor.Current = Cursors.WaitCursor;
                // Tells the device that the log is being displayed before the index is reset and
                // entries are read.
                Common.SaveToAPing(AFR201Regs.ePingVal.FAULT_LOG_DISPLAY);

                //read header, return with index reset
                logRegisters = writeEventIndex(0);    
                // In the seven-register block, element 2 is the current event count or index,
                // element 3 the maximum count, element 4 the event ID, and elements 0 and 1 the
                // timer words read again by getHMTimer.
                TotalCode = logRegisters[2];
                lblTotal.Text = TotalCode.ToString();
                ushort CodeMax = logRegisters[3];
                // Rows are stored from 1 up, since each write uses RowCount after the row was
                // added, so CodeMax + 1 rows leave room for entry CodeMax; row 0 stays empty.
                Common.diagStrings = new string[CodeMax + 1, 4];  // first ID then Description
                dataGridView1.Rows.Clear();

                // Read data till all lines are read or cancel is clicked
                while ((TotalCode < CodeMax) && (!IsDisposed))
                {
                    // Cancel is honoured before the current entry is read, so the grid keeps every
                    // entry read before the click.
                    if (stopMe)
                    {
                        stopMe = false;
                        cmdStop.Enabled = false;
                        cmdScan.Enabled = true;
                        break;
                    }
                    else
                    {
                        cmdScan.Enabled = false;
                        cmdStop.Enabled = true;
                    }

                    // The event ID, description and time must be read before writeEventIndex moves
                    // the device to the next entry, since getHMTimer reads the timer for the
                    // current one.
                    eventId = logRegisters[4];
                    myEventString = getEIDtring(eventId);
                    myEventDescription = getIDtring(eventId);
                    hourmin = getHMTimer();
                    // Add the values in the DataGridView
                    dataGridView1.Rows.Add(myEventString, myEventDescription, hourmin);
                    // keeping these also makes excel export easier
                    Common.diagStrings[dataGridView1.RowCount, 0] = myEventString;
                    Common.diagStrings[dataGridView1.RowCount, 1] = myEventDescription;
                    Common.diagStrings[dataGridView1.RowCount, 2] = hourmin;
                    // Write the next event index and read the next line from the log.
                    logRegisters = writeEventIndex((ushort)(TotalCode + 1U));
                    // The loop ends once the device reports a count equal to or above CodeMax; if
                    // the count never grows, only Cancel or closing the form ends it.
                    TotalCode = logRegisters[2];
                    this.TotalCode = TotalCode;
                    lblTotal.Text = this.TotalCode.ToString();
                    // Lets the Cancel button and form closing run between entries; the IsDisposed
                    // check in the loop condition stops reading after the form is gone.
                    Application.DoEvents();
                }

                cmdStop.Enabled = false;
                cmdScan.Enabled = true;
                Cursor.Current = Cursors.Default;
                Common.SaveToAPing(AFR201Regs.ePingVal.FAULT_LOG_FINSIHED);
            }
            catch (Exception err)
            {
                cmdStop.Enabled = false;
                cmdScan.Enabled = true;
                Cursor.Current = Cursors.Default;
                Common.SaveToAPing(AFR201Regs.ePingVal.FAULT_LOG_FINSIHED);
                // Errors show the exception text tagged " cmdScan", since the scan button is the
                // usual entry point.
                Common.show_error(err.ToString() + " cmdScan", this);
            }
        }

        public void cmdScan_Click(object eventSender, EventArgs eventArgs)
        {
            RefreshLog();
        }

        /// <summary>
        /// Pings the selector, reads two registers at address 50 as the high and low words of a
        /// seconds count, and splits it into hours:minutes, days and years of 365 days; for example
        /// words 1 and 34464 give 65536 + 34464 = 100000 s, so 27 hours and 1666 - 1620 = 46
        /// minutes, day 1, hour 27 - 24 = 3, giving "03:46", "001", "00".
        /// </summary>
        private void getTimers(ushort index)
        {
            int myWord;
            int myTimer;
            try
            {
                Common.SaveToAPing(index);
                var res = Common.DeviceComm.ReadMultiRegisters(50, 2);
                myWord = ConvToLong(res[0]) * 65536;
                myTimer = ConvToLong(res[1]);
                int EngS;
                int EngM;
                int EngHour;
                int EngDay;
                int EngYear;
                EngS = myWord + myTimer;
                EngHour = EngS / 3600;
                EngM = (EngS / 60) - (EngHour * 60);
                // Days and years are whole counts from the total; days are then reduced by 365 per
                // year and hours by 24 per day, so each field holds only its remainder.
                EngDay = System.Convert.ToInt16(EngS / 86400);
                EngHour = EngHour - (EngDay * 24);
                EngYear = System.Convert.ToInt16(EngS / 31536000);
                EngDay = EngDay - (EngYear * 365);

                // pad minutes and hours below 10 with a leading 0
                var EngMin = EngM.ToString();
                if (EngM < 10)
                    EngMin = "0" + EngM;
                var EngHourstr = EngHour.ToString();
                if (EngHour < 10)
                    EngHourstr = "0" + EngHour;
                hourminstr = EngHourstr + ":" + EngMin;
                //
                daystr = "00" + EngDay;
                if (EngDay > 9)
                    daystr = "0" + EngDay;
                if (EngDay > 99)
                    daystr = EngDay.ToString();
                //
                yearstr = "0" + EngYear;
                if (EngYear > 9)
                    yearstr = EngYear.ToString();
            }
            catch (Exception err)
            {
                // On failure the shared fields keep their previous values, so showTimes then
                // copies the old strings into the new row.
                Common.show_error("getTimers " + err.ToString(), this);
            }
        }

        /// <summary>
        /// Returns the register as a non-negative int: the low 15 bits plus 0x8000 when the top bit
        /// is set, so 0x8001 becomes 32769, matching its unsigned value.
        /// </summary>
        private int ConvToLong(ushort myint)
        {
            int myvrtn = myint & 0x7fff;
            if ((myint & 0x8000) != 0)
                myvrtn = 0x8000 + myvrtn;
            return myvrtn;
        }

        /// <summary>
        /// Formats the two timer registers of the current log entry as total hours and minutes, not
        /// split into days, so 100000 s gives "27:46"; hours above 99 give more digits.
        /// </summary>
        private string getHMTimer()
        {
            string hourminstr;
            int myWord;
            int myTimer;
            try
            {
                var reg = Common.DeviceComm.ReadMultiRegisters(AFR201Regs.UPPER_TIMER_VALUE, 2);
                myWord = ConvToLong(reg[0]) * 65536;
                myTimer = ConvToLong(reg[1]);
                int EngS;
                int EngM;
                int EngHour;
                EngS = myWord + myTimer;
                EngHour = EngS / 3600;
                EngM = (EngS / 60) - EngHour * 60;
                var EngMin = EngM.ToString();
                if (EngM < 10)
                    EngMin = "0" + EngM;
                var EngHourstr = EngHour.ToString();
                if (EngHour < 10)
                    EngHourstr = "0" + EngHour;
                hourminstr = EngHourstr + ":" + EngMin;
                return hourminstr;
            }
            catch (Exception err)
            {
                // On a read error the entry's time shows as "N/A" after the error message.
                hourminstr = "N/A";
                Common.show_error("getHMTimer " + err.ToString(), this);
            }

            return hourminstr;
        }

        /// <summary>
        /// Selects the log entry by writing its index, then returns the seven-register block for
        /// that entry; RefreshLog relies on this write-then-read order.
        /// </summary>
        private List<ushort> writeEventIndex(ushort index)
        {
            Common.DeviceComm.WriteRegister(AFR201Regs.EVENTS_INDEX, index);
            return Common.DeviceComm.ReadMultiRegisters(AFR201Regs.UPPER_TIMER_VALUE, 7);
        }

        /// <summary>
        /// Pads the event ID to four digits and adds a letter prefix: 45 gives "P0045", 9001 gives
        /// "G9001", 9000 gives "P9000", and anything above 9999 gives "MAXLM".
        /// </summary>
        private string getEIDtring(ushort index)
        {
            string dataIndex;
            dataIndex = "000" + index;
            if (index > 9)
                dataIndex = "00" + index;
            if (index > 99)
                dataIndex = "0" + index;
            if (index > 999)
                dataIndex = index.ToString();
            if (index > 9000)
                dataIndex = "G" + dataIndex;
            else
                dataIndex = "P" + dataIndex;
            if (index > 9999)
                dataIndex = "MAXLM";
            return dataIndex;
        }

        /// <summary>
        /// Searches OBD-Codes.gac in the application folder, read as pairs of code and description,
        /// for a code whose four digits after the first character equal the index, e.g. "P0045"
        /// matches 45.
        /// </summary>
        private string getIDtring(ushort index)
        {
            string description = "";
            int fileNumber = 0;
            short codeId;
            string code = "";
            string codeDescription = "";
            try
            {
                fileNumber = Microsoft.VisualBasic.FileSystem.FreeFile();

                var appPath = new Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase().Info.DirectoryPath; 
                Microsoft.VisualBasic.FileSystem.FileOpen(fileNumber, appPath + "\\OBD-Codes.gac", Microsoft.VisualBasic.OpenMode.Input,
                    Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);

                while (!Microsoft.VisualBasic.FileSystem.EOF(1))
                {  //Read the file until end-of-file flag found
                    Microsoft.VisualBasic.FileSystem.Input(fileNumber, ref code);
                    Microsoft.VisualBasic.FileSystem.Input(fileNumber, ref codeDescription);
                    // A code shorter than five characters or with non-digits throws here, which
                    // ends the search through the catch below.
                    codeId = short.Parse(code.Substring(1, 4));
                    if (codeId == index)
                    {
                        description = codeDescription;
                        Microsoft.VisualBasic.FileSystem.FileClose(fileNumber);
                        return description;
                    }
                }
                // Reaching the end without a match gives this fixed text; an exception instead
                // returns the empty string after the error message.
                description = "Data does not exist for this identification";
                Microsoft.VisualBasic.FileSystem.FileClose(fileNumber);
            }
            catch (Exception err)
            {
                Microsoft.VisualBasic.FileSystem.FileClose(fileNumber);
                Cursor.Current = Cursors.Default;
                Common.show_error("getIDtring " + err.ToString(), this);
            }
            return description;
        }

        public void mnuExit_Click(object eventSender, EventArgs eventArgs)
        {
            this.Close();
        }

        /// <summary>
        /// Runs every 500 ms while the form is open; a status result of 0 means communication is
        /// fine, anything else disables the refresh and scan buttons.
        /// </summary>
        public void Timers_Tick(object eventSender, EventArgs eventArgs)
        {
            try
            {
                Common.DeviceComm.ReadMultiRegisters(35, 4);
                if (Common.UpdateStatusBarCommStatus(StatusBar1) == 0)
                {
                    // Buttons are turned back on only after a failure had turned them off, so
                    // normal ticks leave their state alone.
                    if (ImShutDown)
                        turnUsON();
                }
                else
                {
                    ModbusFail();
                }
            }
            catch (Exception err)
            {
                Common.show_error("Timers_Timer " + err.ToString(), this);
                // Any exception during the poll shows an error and closes the form, which also
                // triggers the close handlers.
                this.Close();
            }
        }

        public void ModbusFail()
        {
            turnUsOFF();
            // The flag records that the buttons were turned off, so the next good tick knows it
            // should turn them back on.
            ImShutDown = true;
        }

        public void turnUsON()
        {
            ImShutDown = false;
            cmdRefresh.Enabled = true;
            cmdScan.Enabled = true;
        }

        public void turnUsOFF()
        {
            cmdRefresh.Enabled = false;
            cmdScan.Enabled = false;
        }

        public void mnuAbout_Click(object eventSender, EventArgs eventArgs)
        {
            new frmAbout().ShowDialog(this);
        }

        public void mnuPass_Click(object eventSender, EventArgs eventArgs)
        {
            frmPassword.Default.ShowDialog(this);
        }

        public void mnuPrint_Click(object eventSender, EventArgs eventArgs)
        {
            Common.PrintScreen(this);
        }

        public void frmTimers_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
        {
            int KeyAscii = eventArgs.KeyChar;
            // Character 27 is Escape; KeyPreview lets the form see it before the focused control.
            if (KeyAscii == 27)
            {
                this.Close();
            }
            eventArgs.KeyChar = (char)KeyAscii;
            if (KeyAscii == 0)
                eventArgs.Handled = true;
        }
        /// <summary>
        /// Disposes the form and shows the main form for the AFR and EDG devices or the ICM form
        /// for ICM200; any other device name shows no form.
        /// </summary>
        private void frmTimers_FormClosed_1(object sender, FormClosedEventArgs e)
        {
            Dispose();
            switch (Common.myName)
            {
                case "AFR2X0":
                case "AFR2X1":
                case "EDG6000":
                    frmMain.Default.Show();
                    break;
                case "ICM200":
                    frmICM.Default.Show();
                    break;
            }
        }
        private void sstDiag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening the Logging tab starts a full log read right away; the read runs on the UI
            // thread, staying responsive only through DoEvents.
            if (sstDiag.SelectedTab == _sstDiag_TabPage1)
            {
                RefreshLog();
            }
        }
    }
}
