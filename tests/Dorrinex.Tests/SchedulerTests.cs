using System;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.Global.Scheduler;
using Dorrinex.Services.RemoteControl;
using Xunit;

namespace Dorrinex.Tests
{
    public class SchedulerTests
    {
        [Fact]
        public void CalcNextExecutionFollowsEachRecurrence()
        {
            DateTime now = DateTime.Now;
            DateTime start = now.Date.AddDays(-10).AddHours(8);
            Func<ScheduleItem.Recurrence, int, ScheduleItem> next = (recurrence, count) =>
            {
                var item = new ScheduleItem { StartDate = start, RecurringType = recurrence, ReccuringCount = count };
                Scheduler.CalcNextExecution(item);
                return item;
            };

            // A job without recurrence is due at its start until it has run.
            Assert.Equal(start, next(ScheduleItem.Recurrence.NoRecurrence, 1).NextExecution);
            var once = new ScheduleItem { StartDate = start, LastExecution = start.AddMinutes(1) };
            Scheduler.CalcNextExecution(once);
            Assert.Equal(DateTime.MinValue, once.NextExecution);
            var future = new ScheduleItem { StartDate = now.AddDays(2) };
            Scheduler.CalcNextExecution(future);
            Assert.Equal(future.StartDate, future.NextExecution);

            DateTime hourly = next(ScheduleItem.Recurrence.Hourly, 3).NextExecution;
            Assert.True(hourly > now && hourly <= now.AddHours(3) && (hourly - start).TotalHours % 3 == 0);
            DateTime daily = next(ScheduleItem.Recurrence.Daily, 2).NextExecution;
            Assert.True(daily > now && daily <= now.AddDays(2) && (daily - start).TotalDays % 2 == 0);
            Assert.Equal(start.AddMonths(1), next(ScheduleItem.Recurrence.Monthly, 1).NextExecution);
            Assert.Equal(start.AddYears(2), next(ScheduleItem.Recurrence.Yearly, 2).NextExecution);

            var weekly = new ScheduleItem { StartDate = start, RecurringType = ScheduleItem.Recurrence.Weekly, ReccuringCount = 1,
                Days = DevExpress.XtraScheduler.WeekDays.Monday | DevExpress.XtraScheduler.WeekDays.Thursday };
            Scheduler.CalcNextExecution(weekly);
            Assert.True(weekly.NextExecution > now && weekly.NextExecution <= now.AddDays(7));
            Assert.Contains(weekly.NextExecution.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Thursday });
            Assert.Equal(8, weekly.NextExecution.Hour);

            // The last run counts too: nothing runs twice.
            var ran = new ScheduleItem { StartDate = start, RecurringType = ScheduleItem.Recurrence.Yearly, ReccuringCount = 1, LastExecution = start.AddYears(1) };
            Scheduler.CalcNextExecution(ran);
            Assert.Equal(start.AddYears(2), ran.NextExecution);
        }
    }

    public class SchedulerWithoutServiceTests
    {
        [Fact]
        public void OpenWithoutTheServiceShowsTheNoConnectionMessage()
        {
            TestHost.Ui(() =>
            {
                using (var answers = new MessageBoxAnswers(DialogResult.OK))
                {
                    if (!Dorrinex.Framework.Base.ApplicationFactory.IsInitialized)
                        Dorrinex.Framework.Base.ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
                    Dorrinex.Framework.Base.ApplicationFactory.Application.HandleLink("dorrinex-net://Dorrinex/Global/Scheduler");
                    Assert.Equal(new[] { "Fehler" }, answers.Captions);
                    Assert.Contains("keine Verbindung", answers.Texts.Single());
                }
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => TestHost.Find<SchedulerControl>(f) != null);
            });
        }
    }
}
