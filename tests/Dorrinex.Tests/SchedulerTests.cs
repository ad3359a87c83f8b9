/*
 * Tests the remote-control scheduler view (SchedulerControl) and the next-run calculation against
 * a service provided by SchedulerServiceFixture. Most tests follow the same steps on a UI thread
 * from TestHost.Ui: seed jobs into the service, open the view, drive it with the fixture's Edit
 * and Click helpers, then compare the view's rows and the jobs the service has stored. Message
 * boxes are answered by MessageBoxAnswers and other dialogs by WhenShown, whose timers fire while
 * the code under test waits in a modal loop. The fixture and its service persist across the tests
 * of the first class, so each test seeds its own jobs and gives back any lock it takes. The second
 * class has no fixture and checks the path where the service is not reachable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.App.Global.Scheduler;
using Dorrinex.Services.RemoteControl;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>
    /// xUnit builds one SchedulerServiceFixture for all tests of this class, so what one test
    /// leaves in the service is still there when the next test starts.
    /// </summary>
    public class SchedulerTests : IClassFixture<SchedulerServiceFixture>
    {
        private readonly SchedulerServiceFixture _scheduler;

        /// <summary>
        /// xUnit creates a new SchedulerTests for every test but hands each one the same fixture
        /// instance.
        /// </summary>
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
                SchedulerControl view;
                // The answer queue is empty, so any box shown while opening would be recorded and
                // cancelled; Assert.Empty then proves that opening shows none.
                using (var answers = new MessageBoxAnswers())
                {
                    view = SchedulerServiceFixture.Open();
                    Assert.Empty(answers.Texts);
                }
                // FindForm gives the window that hosts the view, and its Text is the title bar the
                // user sees.
                Assert.Equal("Dorrinex Fernsteuerung", view.FindForm().Text);
                Assert.Equal(new[] { "Datensicherung" }, SchedulerServiceFixture.Rows(view).Select(i => i.Action));
                SchedulerServiceFixture.Close(view);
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
                // The cleanup happens on Open itself, before the user does anything in the view.
                SchedulerControl view = SchedulerServiceFixture.Open();
                // Six seeded jobs become three: "BG Meldung" and "TestVerbindung" are dropped, and
                // "Auswertungsserver" is renamed to "Kanzlei Cockpit". The other cockpit action is
                // renamed to "Benutzer in Kanzlei Cockpit aktualisieren", which makes the
                // installer's job a second one of that action, so it is dropped.
                string[] expected = { "Datensicherung", "Kanzlei Cockpit", "Benutzer in Kanzlei Cockpit aktualisieren" };
                Assert.Equal(expected, SchedulerServiceFixture.Rows(view).Select(i => i.Action));
                SchedulerServiceFixture.Close(view);
                // Stored is read after Close, so the cleaned list has to reach the service and not
                // only the grid.
                Assert.Equal(expected, _scheduler.Stored().Select(i => i.Action));
                // The job that is kept at the end must carry "ADMIN" as LastChangedBy.
                Assert.Equal("ADMIN", _scheduler.Stored().Last().LastChangedBy);

                // The installer's job stays while it is the only one of its action.
                _scheduler.Seed(SchedulerServiceFixture.Job("Kanzlei Cockpit", "Benutzer in Kanzlei Cockpit aktualisieren", "System (Installation)"));
                // Opening alone runs the cleanup, so the view is closed again at once.
                SchedulerServiceFixture.Close(SchedulerServiceFixture.Open());
                // Assert.Single holds only if this Seed replaces the three jobs kept above. The
                // lone installer job survives because no other job shares its action.
                Assert.Single(_scheduler.Stored());
            });
        }

        [Fact]
        public void TheRightDecidesWhetherTheViewOpensAndForWhat()
        {
            // The right is read from the application's configuration, so each value runs in its
            // own application domain via WithSetting. With "Read, Insert" the view opens, but both
            // grids are disabled.
            TestHost.WithSetting("Right:ZMiS/Fernsteuerung", "Read, Insert", () => TestHost.Ui(() =>
            {
                SchedulerControl view = SchedulerServiceFixture.Open();
                // Controls.Find with true searches all nested controls, and [0] throws if the grid
                // is not found.
                Assert.False(view.Controls.Find("gridControlSchedule", true)[0].Enabled);
                Assert.False(view.Controls.Find("gridControlPropertyValues", true)[0].Enabled);
                SchedulerServiceFixture.Close(view);
            }));
            // With "Read" alone, Open returns null after an error box captioned "Fehler", which is
            // answered with OK.
            TestHost.WithSetting("Right:ZMiS/Fernsteuerung", "Read", () => TestHost.Ui(() =>
            {
                using (var answers = new MessageBoxAnswers(DialogResult.OK))
                {
                    Assert.Null(SchedulerServiceFixture.Open());
                    Assert.Equal(new[] { "Fehler" }, answers.Captions);
                }
            }));
        }
        /// <summary>
        /// This is DevExpress's handle for the grid's new-item row; editing it types a value that
        /// is appended as a new row.
        /// </summary>
        private const int NewItemRow = DevExpress.XtraGrid.GridControl.NewItemRowHandle;

        /// <summary>
        /// Seeds the jobs, opens the view and runs the user's part in it, who answers the
        /// messages with OK; the view is closed afterwards without saving.
        /// </summary>
        private void InView(Action<SchedulerControl, MessageBoxAnswers> user, params ScheduleItem[] jobs)
        {
            TestHost.Ui(() =>
            {
                _scheduler.Seed(jobs);
                SchedulerControl view = SchedulerServiceFixture.Open();
                try
                {
                    // The answer box is created after Open, so it answers only boxes shown during
                    // the user's part. Its queue holds a single OK: the first box gets OK and any
                    // later one gets Cancel.
                    using (var answers = new MessageBoxAnswers(DialogResult.OK))
                        user(view, answers);
                }
                finally
                {
                    // The view has no form once the user's part has closed it, so the closing No
                    // is skipped then. The finally also closes the window when an assertion fails
                    // midway.
                    if (view.FindForm() != null)
                        SchedulerServiceFixture.Close(view, DialogResult.No);
                }
            });
        }

        [Fact]
        public void RefreshShowsTheServiceStateByButtonAndF5()
        {
            ScheduleItem backup = SchedulerServiceFixture.Job("DORRINEX", "Datensicherung");
            InView((view, answers) =>
            {
                // The jobs are changed directly at the service, behind the view's back, so two
                // rows can appear only after a reload.
                _scheduler.Service.SetScheduledItems(new[] { backup, SchedulerServiceFixture.Job("Lohn", "BG Meldung") }.ToList(), SchedulerServiceFixture.Database);
                SchedulerServiceFixture.Click(view, "barButtonRefresh");
                Assert.Equal(2, SchedulerServiceFixture.Rows(view).Length);

                _scheduler.Service.SetScheduledItems(new[] { backup }.ToList(), SchedulerServiceFixture.Database);
                // The message carries Keys.F5. It is passed by reflection to the protected
                // ProcessKeyMessage of the inner grid, so the view's key handling runs as for a
                // real key press, without focus or a message loop.
                var keyDown = Message.Create(IntPtr.Zero, 0x0100, (IntPtr)Keys.F5, IntPtr.Zero);
                // The key goes to the first DataGridView found inside the schedule grid control.
                DataGridView grid = TestHost.Find<DataGridView>(view.Controls.Find("gridControlSchedule", true)[0]);
                typeof(Control).GetMethod("ProcessKeyMessage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { keyDown });
                // After F5 the grid matches the service again, now with the backup job alone.
                Assert.Single(SchedulerServiceFixture.Rows(view));
            }, backup);
        }

        [Fact]
        public void NewJobIsEditedAndItsNextRunComputed()
        {
            InView((view, answers) =>
            {
                // No jobs were seeded, so the new job is row 0.
                SchedulerServiceFixture.Click(view, "barButtonNew");
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "Module", "Lohn");
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "Action", "BG Meldung");
                // Once the module is "Lohn", its action list holds "BG Meldung" only.
                Assert.Equal(new[] { "BG Meldung" }, SchedulerServiceFixture.DropDownEntries);
                // The start is tomorrow at 03:00, so it lies in the future and its hour can be
                // checked below.
                DateTime start = DateTime.Today.AddDays(1).AddHours(3);
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "StartDate", start.ToString());
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "TimeOut", "01:30:00");
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "RecurringType", "Wöchentlich");
                // Editing Days opens a dialog instead of taking a typed value. WhenShown finds the
                // form that holds a WeekDaysCheckEdit, ticks Monday and Thursday, and closes it
                // with OK.
                using (new WhenShown(f => TestHost.Find<DevExpress.XtraScheduler.UI.WeekDaysCheckEdit>(f) != null, f =>
                {
                    TestHost.Find<DevExpress.XtraScheduler.UI.WeekDaysCheckEdit>(f).WeekDays = DevExpress.XtraScheduler.WeekDays.Monday | DevExpress.XtraScheduler.WeekDays.Thursday;
                    f.DialogResult = DialogResult.OK;
                }))
                    SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "Days", null);
                // A count of 2 with a weekly recurrence means the job repeats every second week.
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "ReccuringCount", "2");

                ScheduleItem job = SchedulerServiceFixture.Rows(view).Single();
                Assert.Equal(DevExpress.XtraScheduler.WeekDays.Monday | DevExpress.XtraScheduler.WeekDays.Thursday, job.Days);
                Assert.Equal(TimeSpan.FromMinutes(90), job.TimeOut);
                // The next run must keep the 03:00 start hour and fall within the first two weeks
                // from the start. For example, a Tuesday start gives the Thursday that follows.
                Assert.True(job.NextExecution >= start && job.NextExecution < start.AddDays(14) && job.NextExecution.Hour == 3);
                Assert.Contains(job.NextExecution.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Thursday });
                SchedulerServiceFixture.Click(view, "barButtonItemSave");
                ScheduleItem stored = _scheduler.Stored().Single();
                // The stored fields are compared as one array, so a single failure shows every
                // mismatch. "ADMIN" is the user the view saves under.
                Assert.Equal(new object[] { "Lohn", "BG Meldung", ScheduleItem.Recurrence.Weekly, 2, job.NextExecution, "ADMIN" },
                    new object[] { stored.Module, stored.Action, stored.RecurringType, stored.ReccuringCount, stored.NextExecution, stored.LastChangedBy });

                // Another recurrence clears the week days; the drop-down opens on the cell's.
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "RecurringType", "Täglich");
                // DropDownOpenedOn records the value the drop-down showed when it opened, here the
                // old "Wöchentlich".
                Assert.Equal("Wöchentlich", SchedulerServiceFixture.DropDownOpenedOn);
                // A WeekDays value of 0 means no day is set.
                Assert.Equal((DevExpress.XtraScheduler.WeekDays)0, SchedulerServiceFixture.Rows(view).Single().Days);
            });
        }

        [Fact]
        public void TheActionsOfferedAreThoseOfTheModule()
        {
            // The INI file sits in the data folder that IniAccess reads.
            string ini = System.IO.Path.Combine(Dorrinex.Configuration.IniAccess.DataFolder, "TFibu.INI");
            InView((view, answers) =>
            {
                // A DORRINEX job is offered exactly the module's three actions.
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "Action", "Datensicherung");
                Assert.Equal(new[] { "Verarbeitung Historie", "Datensicherung", "Testverbindung" }, SchedulerServiceFixture.DropDownEntries);
                Assert.Equal("Datensicherung", SchedulerServiceFixture.DropDownOpenedOn);
                // The INI entry has to exist while the edit reads the action list. It is deleted
                // in finally, so later tests do not see it even if the edit throws.
                System.IO.File.WriteAllLines(ini, new[] { "[Export]", "OnGuard=1" });
                try
                {
                    SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "Action", "Export OPs OnGuard");
                }
                finally
                {
                    System.IO.File.Delete(ini);
                }
                // Because of the INI entry, the export action is now offered and can be chosen.
                Assert.Contains("Export OPs OnGuard", SchedulerServiceFixture.DropDownEntries);
                Assert.Equal("Export OPs OnGuard", SchedulerServiceFixture.Rows(view).Single().Action);
            }, SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
        }

        [Fact]
        public void ParametersTakeTheirValuesUpToTheirLimitAndFromTheirEditor()
        {
            InView((view, answers) =>
            {
                // The Datensicherung job has two parameters, listed in this order.
                GridView names = SchedulerServiceFixture.Grid(view, "gridPropertyNames");
                Assert.Equal(new object[] { "Zielordner", "Mandanten" }, new[] { names.GetRow(0), names.GetRow(1) });

                // "Mandanten" takes what its editor, the client picker, returns, also when the view
                // takes the lock with that click.
                DataGridView nameGrid = TestHost.Find<DataGridView>(view.Controls.Find("gridPropertyNames", true)[0]);
                // Selecting the "Mandanten" row makes the value grid's toolbar act on that
                // parameter.
                nameGrid.CurrentCell = nameGrid[0, 1];
                // The client picker is matched by its type's full name. The first and third
                // clients are ticked, which end up as 10001 and 10003.
                using (new WhenShown(f => f.GetType().FullName == "Dorrinex.CLI.ZmisTool.MandantSelectForm", f =>
                {
                    CheckedListBox clients = TestHost.Find<CheckedListBox>(f);
                    clients.SetItemChecked(0, true);
                    clients.SetItemChecked(2, true);
                    f.DialogResult = DialogResult.OK;
                }))
                {
                    // The values grid's first toolbar button opens the parameter's editor.
                    TestHost.Find<ToolStrip>(view.Controls.Find("gridControlPropertyValues", true)[0]).Items[0].PerformClick();
                    // The value can arrive after the picker closes. The loop waits at most 20 × 50
                    // ms while pumping messages and stops as soon as "Mandanten" has a value.
                    for (int i = 0; i < 20 && SchedulerServiceFixture.Rows(view).Single().Properties["Mandanten"].Count == 0; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }
                }

                // "Zielordner" takes one value, typed into the new value row once the view holds
                // the lock.
                nameGrid.CurrentCell = nameGrid[0, 0];
                // Zielordner takes one value, so the second entry below must not be kept.
                SchedulerServiceFixture.Edit(view, "gridControlPropertyValues", NewItemRow, "Value", "/srv/sicherung");
                SchedulerServiceFixture.Edit(view, "gridControlPropertyValues", NewItemRow, "Value", "/srv/zweite");
                SchedulerServiceFixture.Click(view, "barButtonItemSave");
                // The values are read back from the service after saving, not from the grid.
                var properties = _scheduler.Stored().Single().Properties;
                Assert.Equal(new[] { "/srv/sicherung" }, properties["Zielordner"].Select(v => v.Value));
                Assert.Equal(new[] { "10001", "10003" }, properties["Mandanten"].Select(v => v.Value));
            }, SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
        }

        [Fact]
        public void WhileAnotherClientHoldsTheLockNothingIsEditedOrSaved()
        {
            Guid other = Guid.NewGuid();
            InView((view, answers) =>
                {
                    // Lock returning true means the other client now holds the lock, before the
                    // view has taken it.
                    Assert.True(_scheduler.Service.Lock(other));
                    // The edit is refused, and the one message box says the job is being edited by
                    // another user.
                    SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "ReccuringCount", "5");
                    Assert.Contains("von einem anderen Benutzer bearbeitet", answers.Texts.Single());
                    SchedulerServiceFixture.Click(view, "barButtonItemSave");
                    // Saving under the other client's lock writes nothing, so the stored count
                    // stays at 1.
                    Assert.Equal(1, _scheduler.Stored().Single().ReccuringCount);

                    // Once the other client lets go, the edit is saved under the view's lock.
                    _scheduler.Service.Unlock(other, SchedulerServiceFixture.Database);
                    SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "ReccuringCount", "5");
                    // Lock failing for the other client shows that the edit made the view take the
                    // lock.
                    Assert.False(_scheduler.Service.Lock(other));
                    SchedulerServiceFixture.Click(view, "barButtonItemSave");
                    Assert.Equal(5, _scheduler.Stored().Single().ReccuringCount);
                    // After saving, the view has let the lock go, so the other client can take it
                    // again.
                    Assert.True(_scheduler.Service.Lock(other));
                    // The fixture is shared, so the lock is given back here; otherwise later tests
                    // would find the service locked.
                    _scheduler.Service.Unlock(other, SchedulerServiceFixture.Database);
                }, SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
        }

        [Fact]
        public void DeletedJobIsGoneAfterSaving()
        {
            InView((view, answers) =>
            {
                // Row handle 1 is the second seeded job, "Verarbeitung Historie".
                SchedulerServiceFixture.Grid(view, "gridControlSchedule").FocusedRowHandle = 1;
                SchedulerServiceFixture.Click(view, "barButtonItemDelete");
                SchedulerServiceFixture.Click(view, "barButtonItemSave");
                Assert.Equal(new[] { "Datensicherung" }, _scheduler.Stored().Select(i => i.Action));
            }, SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"), SchedulerServiceFixture.Job("DORRINEX", "Verarbeitung Historie"));
        }

        [Fact]
        public void StartNowRunsTheJobAtTheService()
        {
            InView((view, answers) =>
            {
                // The service has run the job by the time the click returns, because the stored
                // state is checked at once.
                SchedulerServiceFixture.Click(view, "barButtonItemStartDirect");
                ScheduleItem stored = _scheduler.Stored().Single();
                Assert.Equal(ScheduleItem.State.Completed, stored.ItemState);
                Assert.True(stored.SuccessLastExecution && stored.LastExecution > DateTime.Now.AddMinutes(-1));
                // The grid shows the new LastExecution only after a refresh.
                SchedulerServiceFixture.Click(view, "barButtonRefresh");
                Assert.Equal(stored.LastExecution, SchedulerServiceFixture.Rows(view).Single().LastExecution);
                // The log file is stored as a URI, so LocalPath is needed to read it.
                Assert.Contains("Start DORRINEX / Datensicherung", System.IO.File.ReadAllText(new Uri(stored.LogFile).LocalPath));
            }, SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
        }

        [Fact]
        public void TheLogOfAJobShowsOrItsAbsenceIsReported()
        {
            string log = System.IO.Path.Combine(_scheduler.Folder, "lauf.txt");
            System.IO.File.WriteAllText(log, "Datensicherung beendet");
            ScheduleItem job = SchedulerServiceFixture.Job("DORRINEX", "Datensicherung");
            // LogFile holds an absolute file URI, as the view expects.
            job.LogFile = new Uri(log).AbsoluteUri;
            ScheduleItem missing = SchedulerServiceFixture.Job("DORRINEX", "Testverbindung");
            missing.LogFile = "file:///nirgends/lauf.txt";
            InView((view, answers) =>
                {
                    string shown = null;
                    // The text viewer's first control holds the log's content. The viewer is
                    // closed at once so the click can return.
                    using (new WhenShown(f => f is Dorrinex.Windows.Dialogs.TextViewer, f => { shown = f.Controls[0].Text; f.Close(); }))
                        SchedulerServiceFixture.Click(view, "barButtonShowLog");
                    Assert.Equal("Datensicherung beendet", shown);

                    // The second row's log file does not exist, and the message names the URI's
                    // local path.
                    SchedulerServiceFixture.Grid(view, "gridControlSchedule").FocusedRowHandle = 1;
                    SchedulerServiceFixture.Click(view, "barButtonShowLog");
                    Assert.Equal("Die Datei /nirgends/lauf.txt existiert nicht oder ist nicht zugreifbar.", answers.Texts.Single());
                }, job, new ScheduleItem { Module = "Lohn", Action = "Abrechnung", LastChangedBy = "ADMIN", LogFile = missing.LogFile });
        }

        [Fact]
        public void DeactivateAndActivateResetTheJob()
        {
            // A failed daily job with errors and a next run five days ahead shows whether
            // activating and deactivating reset these fields.
            ScheduleItem job = SchedulerServiceFixture.Job("DORRINEX", "Datensicherung");
            job.RecurringType = ScheduleItem.Recurrence.Daily;
            job.ItemState = ScheduleItem.State.Failed;
            job.ErrorCount = 2;
            job.NextExecution = DateTime.Today.AddDays(5);
            InView((view, answers) =>
            {
                DataGridView grid = TestHost.Find<DataGridView>(view.Controls.Find("gridControlSchedule", true)[0]);
                // The state is shown as the German text "Fehlgeschlagen".
                Assert.Equal("Fehlgeschlagen", grid.Rows[1].Cells["colItemState"].FormattedValue);

                // Activated before the view holds the lock, the job the lock's reload shows is reset.
                SchedulerServiceFixture.Click(view, "barButtonActivate");
                // Activating moves the next run to within the coming day.
                Assert.True(SchedulerServiceFixture.Rows(view).Single().NextExecution <= DateTime.Now.AddDays(1));

                SchedulerServiceFixture.Click(view, "barButtonDeactivate");
                ScheduleItem shown = SchedulerServiceFixture.Rows(view).Single();
                // Deactivating clears the next run to DateTime.MinValue and the error count to 0.
                Assert.Equal(new object[] { ScheduleItem.State.Deactivated, DateTime.MinValue, 0 }, new object[] { shown.ItemState, shown.NextExecution, shown.ErrorCount });

                SchedulerServiceFixture.Click(view, "barButtonActivate");
                SchedulerServiceFixture.Click(view, "barButtonItemSave");
                ScheduleItem stored = _scheduler.Stored().Single();
                Assert.Equal(ScheduleItem.State.Initial, stored.ItemState);
                // Saved after activation, the job is back in its initial state and due within a
                // day.
                Assert.True(stored.NextExecution > DateTime.Now && stored.NextExecution <= DateTime.Now.AddDays(1));
            }, job);
        }

        [Fact]
        public void TheServiceUserIsSetOnlyWithItsPassword()
        {
            InView((view, answers) =>
                {
                    var tries = new System.Collections.Generic.Queue<string>(new[] { "falsch", "geheim" });
                    // enter is declared first so that the lambda can arm itself again for the
                    // second login try.
                    Action<Form> enter = null;
                    enter = f =>
                    {
                        f.Controls.Find("txtUser", true)[0].Text = "admin";
                        f.Controls.Find("txtPassword", true)[0].Text = tries.Dequeue();
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                        // A new WhenShown waits for the login form to come back after the error
                        // box has been recorded, and then enters the next password.
                        if (tries.Count > 0)
                            new WhenShown(g => g is UserloginForm && answers.Texts.Count > 0, enter);
                    };
                    using (new WhenShown(f => f is UserloginForm, enter))
                        SchedulerServiceFixture.Click(view, "barButtonLoginUser");
                    // Exactly one error box is shown: the one for the wrong password.
                    Assert.Equal("Fehlerhafte Zugangsdaten", answers.Captions.Single());
                    SchedulerServiceFixture.Click(view, "barButtonItemSave");
                    LoginData stored = _scheduler.Service.GetLoginData(SchedulerServiceFixture.Database);
                    // The user name is stored in upper case even though "admin" was typed, and
                    // only the correct password is kept.
                    Assert.Equal(new[] { "ADMIN", "geheim" }, new[] { stored.UserName, stored.PassWord });
                }, SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
        }

        [Fact]
        public void ClosingAsksToSaveTheEdits()
        {
            TestHost.Ui(() =>
            {
                _scheduler.Seed(SchedulerServiceFixture.Job("DORRINEX", "Datensicherung"));
                SchedulerControl view = SchedulerServiceFixture.Open();
                SchedulerServiceFixture.Edit(view, "gridControlSchedule", 0, "ReccuringCount", "3");
                // Cancel at the save prompt keeps the view open with its edits.
                SchedulerServiceFixture.Close(view, DialogResult.Cancel);
                Assert.NotNull(view.FindForm());
                // Yes saves the edits and closes the view.
                SchedulerServiceFixture.Close(view, DialogResult.Yes);
                Assert.Null(view.FindForm());
                Assert.Equal(3, _scheduler.Stored().Single().ReccuringCount);
            });
        }

        [Fact]
        public void CalcNextExecutionFollowsEachRecurrence()
        {
            DateTime now = DateTime.Now;
            // The start is ten days ago at 08:00, so every recurring job has to step forward past
            // now.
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
            // A job without recurrence that has run after its start has no next run, shown as
            // MinValue.
            Assert.Equal(DateTime.MinValue, once.NextExecution);
            var future = new ScheduleItem { StartDate = now.AddDays(2) };
            Scheduler.CalcNextExecution(future);
            // A start in the future is itself the next run.
            Assert.Equal(future.StartDate, future.NextExecution);

            DateTime hourly = next(ScheduleItem.Recurrence.Hourly, 3).NextExecution;
            // Runs fall on a 3-hour grid counted from the start, and the next one is the first
            // grid point after now.
            Assert.True(hourly > now && hourly <= now.AddHours(3) && (hourly - start).TotalHours % 3 == 0);
            DateTime daily = next(ScheduleItem.Recurrence.Daily, 2).NextExecution;
            // For example, if now is after 08:00, today at 08:00 is start + 10 days and already
            // past, so the next run is start + 12 days.
            Assert.True(daily > now && daily <= now.AddDays(2) && (daily - start).TotalDays % 2 == 0);
            // Start + 1 month is still ahead of now, so the first step is the answer.
            Assert.Equal(start.AddMonths(1), next(ScheduleItem.Recurrence.Monthly, 1).NextExecution);
            // With a count of 2, the yearly steps are whole two-year intervals from the start.
            Assert.Equal(start.AddYears(2), next(ScheduleItem.Recurrence.Yearly, 2).NextExecution);

            var weekly = new ScheduleItem { StartDate = start, RecurringType = ScheduleItem.Recurrence.Weekly, ReccuringCount = 1,
                Days = DevExpress.XtraScheduler.WeekDays.Monday | DevExpress.XtraScheduler.WeekDays.Thursday };
            Scheduler.CalcNextExecution(weekly);
            Assert.True(weekly.NextExecution > now && weekly.NextExecution <= now.AddDays(7));
            Assert.Contains(weekly.NextExecution.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Thursday });
            // The weekly run keeps the start's time of day, 08:00.
            Assert.Equal(8, weekly.NextExecution.Hour);

            // The last run counts too: nothing runs twice.
            var ran = new ScheduleItem { StartDate = start, RecurringType = ScheduleItem.Recurrence.Yearly, ReccuringCount = 1, LastExecution = start.AddYears(1) };
            Scheduler.CalcNextExecution(ran);
            // Start + 1 year is in the future but equals the last run, so the next step, start + 2
            // years, is taken instead.
            Assert.Equal(start.AddYears(2), ran.NextExecution);
        }
    }

    /// <summary>
    /// Without the fixture, no service is running for these tests.
    /// </summary>
    public class SchedulerWithoutServiceTests
    {
        [Fact]
        public void OpenWithoutTheServiceShowsTheNoConnectionMessage()
        {
            TestHost.Ui(() =>
            {
                using (var answers = new MessageBoxAnswers(DialogResult.OK))
                {
                    // Open returns null after one error box whose text reports that there is no
                    // connection.
                    Assert.Null(SchedulerServiceFixture.Open());
                    Assert.Equal(new[] { "Fehler" }, answers.Captions);
                    Assert.Contains("keine Verbindung", answers.Texts.Single());
                }
                // The alive check also reports false.
                Assert.False(new SchedulerAliveHelper().IsAlive("True"));
                // No open window is left hosting a SchedulerControl.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => TestHost.Find<SchedulerControl>(f) != null);
            });
        }
    }
}
