using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraScheduler;

namespace Dorrinex.Services.RemoteControl
{
    /// <summary>
    /// A job of the scheduler: an action of a module, run first at StartDate and then every
    /// ReccuringCount units of RecurringType (on the chosen Days when weekly).
    /// </summary>
    public class ScheduleItem
    {
        public enum State
        {
            Initial,
            Waiting,
            StartPending,
            TimeOut,
            NoReceiver,
            Completed,
            Sending,
            Received,
            Executing,
            Invalid,
            NotStartable,
            Deactivated,
            Failed,
            ProcessingCompleted,
        }

        public enum Recurrence
        {
            NoRecurrence,
            Hourly,
            Daily,
            Weekly,
            Monthly,
            Yearly,
        }

        /// <summary>
        /// The same bits as WeekDays.
        /// </summary>
        [Flags]
        public enum DayValues
        {
            /// <summary>
            /// Bit n is the day whose DayOfWeek value is n, so 1 &lt;&lt; (int)DayOfWeek gives its
            /// flag.
            /// </summary>
            Sunday = 1,
            Monday = 2,
            Tuesday = 4,
            Wednesday = 8,
            Thursday = 16,
            Friday = 32,
            Saturday = 64,
        }

        /// <summary>
        /// Indexed by DayOfWeek value, Sunday first.
        /// </summary>
        private static readonly string[] DayNames = { "So", "Mo", "Di", "Mi", "Do", "Fr", "Sa" };

        public ScheduleItem()
        {
            ItemId = Guid.NewGuid();
            // Values below 1 are taken as 1 when the next run is computed.
            ReccuringCount = 1;
            StartDate = DateTime.Today;
            Properties = new Dictionary<string, List<PropertyValue>>();
        }

        public Guid ItemId { get; set; }
        public string Application { get; set; }
        public string Module { get; set; }
        public string Action { get; set; }
        public State ItemState { get; set; }
        public Recurrence RecurringType { get; set; }
        public int ReccuringCount { get; set; }
        public WeekDays Days { get; set; }
        public DateTime StartDate { get; set; }
        public TimeSpan TimeOut { get; set; }
        public DateTime NextExecution { get; set; }
        public DateTime LastExecution { get; set; }
        public bool SuccessLastExecution { get; set; }
        public int ErrorCount { get; set; }
        public int WarningCount { get; set; }
        public string ErrorMessage { get; set; }
        public string LogFile { get; set; }
        public DateTime LastChanged { get; set; }
        public string LastChangedBy { get; set; }
        public Dictionary<string, List<PropertyValue>> Properties { get; set; }

        /// <summary>
        /// The days' short German names from Monday on, e.g. "Mo, Mi, Fr".
        /// </summary>
        public static string GetLocalizedDayValues(DayValues days)
        {
            // Range 1..7 mod 7 gives 1..6, then 0, putting Sunday last. Monday|Wednesday|Friday =
            // 2|8|32 = 42 gives "Mo, Mi, Fr"; no day gives "".
            return string.Join(", ", Enumerable.Range(1, 7).Select(d => d % 7)
                .Where(d => ((int)days & (1 << d)) != 0).Select(d => DayNames[d]));
        }
    }

    public static class Scheduler
    {
        /// <summary>
        /// Forgets the item's planned run and the outcome of its last run.
        /// </summary>
        public static void ResetItem(ScheduleItem item)
        {
            // MinValue here means no run is planned.
            item.NextExecution = DateTime.MinValue;
            item.ErrorCount = 0;
            item.WarningCount = 0;
            item.ErrorMessage = null;
        }

        /// <summary>
        /// The first run time from StartDate on in the item's rhythm that lies after now and after
        /// the last run; a job without recurrence runs once, at StartDate.
        /// </summary>
        public static void CalcNextExecution(ScheduleItem item)
        {
            // The later of now and the last run, so a time already run is never planned again.
            DateTime after = item.LastExecution > DateTime.Now ? item.LastExecution : DateTime.Now;
            int count = Math.Max(1, item.ReccuringCount);
            DateTime start = item.StartDate;
            if (item.RecurringType == ScheduleItem.Recurrence.NoRecurrence)
            {
                // Runs at StartDate even if it is past, until a run at or after it is recorded;
                // after that, none.
                item.NextExecution = item.LastExecution < start ? start : DateTime.MinValue;
                return;
            }
            if (item.RecurringType == ScheduleItem.Recurrence.Weekly)
            {
                // No day chosen: the weekday of StartDate, e.g. Wednesday gives 1 << 3 = 8.
                int days = (int)item.Days != 0 ? (int)item.Days : 1 << (int)start.DayOfWeek;
                // The Monday of StartDate's week; a Sunday (0) goes back 6 days.
                DateTime weekStart = start.Date.AddDays(-(((int)start.DayOfWeek + 6) % 7));
                for (DateTime day = start; ; day = day.AddDays(1))
                {
                    // Counts whole weeks from that Monday; with count 2 only weeks 0, 2, 4 and so
                    // on qualify.
                    bool inWeek = ((int)(day.Date - weekStart).TotalDays / 7) % count == 0;
                    if (inWeek && (days & (1 << (int)day.DayOfWeek)) != 0 && day > after)
                    {
                        item.NextExecution = day;
                        return;
                    }
                }
            }
            DateTime next = start;
            // Each candidate is counted from StartDate, not from the previous one, so month ends
            // do not drift: a monthly start on the 31st gives the end of February, then the 31st
            // of March.
            for (int n = 1; next <= after; n++)
            {
                switch (item.RecurringType)
                {
                    case ScheduleItem.Recurrence.Hourly: next = start.AddHours((double)n * count); break;
                    case ScheduleItem.Recurrence.Daily: next = start.AddDays((double)n * count); break;
                    case ScheduleItem.Recurrence.Monthly: next = start.AddMonths(n * count); break;
                    default: next = start.AddYears(n * count); break;
                }
            }
            item.NextExecution = next;
        }
    }
}
