using System;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.Global.Scheduler;
using Dorrinex.Services.RemoteControl;
using Xunit;

namespace Dorrinex.Tests
{
    public class SchedulerTests : IClassFixture<SchedulerServiceFixture>
    {
        private readonly SchedulerServiceFixture _scheduler;

        public SchedulerTests(SchedulerServiceFixture scheduler)
        {
            _scheduler = scheduler;
        }

        [Fact]
        public void OpenListsTheServiceJobsUnderItsTitle()
        {
            TestHost.Ui(() =>
            {
                _scheduler.Seed(SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
                using (var answers = new MessageBoxAnswers())
                {
                    SchedulerControl view = SchedulerServiceFixture.Open();
                    Assert.Empty(answers.Texts);
                    Assert.Equal("Dorrinex Fernsteuerung", view.FindForm().Text);
                    Assert.Equal(new[] { "Datensicherung" }, SchedulerServiceFixture.Rows(view).Select(i => i.Action));
                    SchedulerServiceFixture.Close(view);
                }
            });
        }

        [Fact]
        public void OpeningCleansUpTheSchedule()
        {
            TestHost.Ui(() =>
            {
                // Finished payroll reports and connection tests go, the old names of the cockpit
                // actions are renamed, and the installer's cockpit job goes once another remains.
                _scheduler.Seed(SchedulerServiceFixture.Job("Lohn", "BG Meldung"),
                    SchedulerServiceFixture.Job("DORRINEX", "TestVerbindung"),
                    SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"),
                    SchedulerServiceFixture.Job("Kanzlei Cockpit", "Auswertungsserver"),
                    SchedulerServiceFixture.Job("Kanzlei Cockpit", "Benutzer in Auswertungsserver aktualisieren"),
                    SchedulerServiceFixture.Job("Kanzlei Cockpit", "Benutzer in Kanzlei Cockpit aktualisieren", "System (Installation)"));
                SchedulerControl view = SchedulerServiceFixture.Open();
                string[] expected = { "Datensicherung", "Kanzlei Cockpit", "Benutzer in Kanzlei Cockpit aktualisieren" };
                Assert.Equal(expected, SchedulerServiceFixture.Rows(view).Select(i => i.Action));
                SchedulerServiceFixture.Close(view);
                Assert.Equal(expected, _scheduler.Stored().Select(i => i.Action));
                Assert.Equal("ADMIN", _scheduler.Stored().Last().LastChangedBy);

                // The installer's job stays while it is the only one of its action.
                _scheduler.Seed(SchedulerServiceFixture.Job("Kanzlei Cockpit", "Benutzer in Kanzlei Cockpit aktualisieren", "System (Installation)"));
                SchedulerServiceFixture.Close(SchedulerServiceFixture.Open());
                Assert.Single(_scheduler.Stored());
            });
        }

        [Fact]
        public void TheRightDecidesWhetherTheViewOpensAndForWhat()
        {
            TestHost.WithSetting("Right:ZMiS/Fernsteuerung", "Read, Insert", () => TestHost.Ui(() =>
            {
                SchedulerControl view = SchedulerServiceFixture.Open();
                Assert.False(view.Controls.Find("gridControlSchedule", true)[0].Enabled);
                Assert.False(view.Controls.Find("gridControlPropertyValues", true)[0].Enabled);
                SchedulerServiceFixture.Close(view);
            }));
            TestHost.WithSetting("Right:ZMiS/Fernsteuerung", "Read", () => TestHost.Ui(() =>
            {
                using (var answers = new MessageBoxAnswers(DialogResult.OK))
                {
                    Assert.Null(SchedulerServiceFixture.Open());
                    Assert.Equal(new[] { "Fehler" }, answers.Captions);
                }
            }));
        }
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
                    Assert.Null(SchedulerServiceFixture.Open());
                    Assert.Equal(new[] { "Fehler" }, answers.Captions);
                    Assert.Contains("keine Verbindung", answers.Texts.Single());
                }
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => TestHost.Find<SchedulerControl>(f) != null);
            });
        }
    }
}
