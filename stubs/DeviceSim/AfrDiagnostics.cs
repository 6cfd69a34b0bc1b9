// Stand-in for the AFR2X0 / AFR2X1 / EDG6000 run timers and event log (the controller's side of SmartVU's
// Diagnostics window, frmTimers), with made-up starting values; not a copy of any firmware.
//
// Timers: a READ_* command (200-207) written to the ping register puts that timer, in seconds, into registers
// 50 (high word) and 51 (low word). Each timer counts the seconds while it runs: the control-on timer always, the
// others while the engine turns. RESET_ENGINE_TIME, RESET_O2_TIMER, RESET_MAP_TIMER and RESET_ALL_TIMERS set
// timers to 0 (RESET_ALL_TIMERS all resettable ones, 200-205).
// Event log: a list of events (id, engine time in seconds). FAULT_LOG_DISPLAY starts a read: the line number
// written to register 52 then selects a line, and registers 50-51 hold its time, 53 the number of events and
// 54 its id (as frmTimers.RefreshLog reads 50-56); FAULT_LOG_FINSIHED ends the read, RESET_FAULT_LOG empties the log.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DeviceSim
{
    public partial class AfrDevice
    {
        public const ushort UpperTimerValue = 50, LowerTimerValue = 51;       // AFR201Regs.UPPER_/LOWER_TIMER_VALUE
        public const ushort EventsIndex = 52, EventCount = 53, EventId = 54;  // AFR201Regs.EVENTS_INDEX, EVENTS, EVENT_ID

        // Commands (AFR201Regs.ePingVal)
        public const ushort CmdResetEngineTime = 100, CmdResetO2Timer = 101, CmdResetMapTimer = 102, CmdResetAllTimers = 105;
        public const ushort CmdReadEngineTime = 200, CmdReadControlOnTime = 206, CmdReadNonResettableRunTime = 207;
        public const ushort CmdFaultLogDisplay = 1000, CmdFaultLogFinished = 1001, CmdResetFaultLog = 5001;

        // Seconds of the timers READ_ENGINE_TIME (200) to NON_RESETABLE_RUN_TIME (207) at start.
        private readonly uint[] timers =
        {
            32593380,   // 200 engine: 1 year 12 days 05:43
            18192000,   // 201 O2: 210 days 13:20
            8492700,    // 202 MAP (post O2): 98 days 07:05
            25920000,   // 203 coolant: 300 days
            4320000,    // 204 second O2: 50 days
            8100,       // 205 current run: 02:15
            66558600,   // 206 control on (not resettable): 2 years 40 days 08:30
            57517920    // 207 run time (not resettable): 1 year 300 days 17:12
        };

        private readonly List<KeyValuePair<ushort, uint>> events = new List<KeyValuePair<ushort, uint>>();
        private bool readingLog;
        private Timer clock;

        /// <summary>Starts the timers' one-second clock.</summary>
        private void StartTimers()
        {
            clock = new Timer(state => Tick(), null, 1000, 1000);
        }

        private void Tick()
        {
            lock (Sync)
            {
                bool running = Running;
                for (int i = 0; i < timers.Length; i++)
                {
                    if (running || i + CmdReadEngineTime == CmdReadControlOnTime)
                    {
                        timers[i]++;
                    }
                }
            }
        }

        /// <summary>Puts events (id and engine time in seconds) into the log.</summary>
        public void LogEvents(IEnumerable<KeyValuePair<ushort, uint>> logged)
        {
            lock (Sync)
            {
                events.AddRange(logged);
            }
        }

        /// <summary>Handles the timer and event-log commands; false for any other command.</summary>
        private bool DiagnosticsCommand(ushort command)
        {
            if (command >= CmdReadEngineTime && command <= CmdReadNonResettableRunTime)
            {
                uint seconds = timers[command - CmdReadEngineTime];
                Set(UpperTimerValue, (ushort)(seconds >> 16));
                Set(LowerTimerValue, (ushort)seconds);
                return true;
            }
            switch (command)
            {
                case CmdResetEngineTime:
                case CmdResetO2Timer:
                case CmdResetMapTimer:
                    timers[command - CmdResetEngineTime] = 0;
                    Say("timer " + (command + 100) + " reset");
                    return true;
                case CmdResetAllTimers:
                    for (int i = 0; i <= 5; i++)
                    {
                        timers[i] = 0;
                    }
                    Say("timers 200-205 reset");
                    return true;
                case CmdFaultLogDisplay:
                    readingLog = true;
                    Set(EventsIndex, 0);
                    return true;
                case CmdFaultLogFinished:
                    readingLog = false;
                    return true;
                case CmdResetFaultLog:
                    events.Clear();
                    Say("event log cleared");
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>During a log read: the selected line in registers 50-51 and 53-54; otherwise null.</summary>
        private ushort? DiagnosticsValue(ushort reg)
        {
            if (!readingLog)
            {
                return null;
            }
            int line = Get(EventsIndex);
            bool held = line < events.Count;
            switch (reg)
            {
                case UpperTimerValue:
                    return held ? (ushort)(events[line].Value >> 16) : (ushort)0;
                case LowerTimerValue:
                    return held ? (ushort)events[line].Value : (ushort)0;
                case EventCount:
                    return (ushort)events.Count;
                case EventId:
                    return held ? events[line].Key : (ushort)0;
                default:
                    return null;
            }
        }
    }
}
