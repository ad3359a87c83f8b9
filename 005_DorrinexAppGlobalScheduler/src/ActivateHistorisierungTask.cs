/*
 * Checks the scheduler service for the daily history job of module DORRINEX. A fresh SchedulerBO
 * is connected and its list searched under the current or the old action name. If no job is found,
 * or the one found is not Waiting, Failed or Completed, the user is asked. On yes the list is
 * locked, changed or extended, and saved. The BO is disposed at the end.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Dorrinex.App.Global.Scheduler
{
    /// <summary>
    /// Offers to create or reactivate the daily "Verarbeitung Historie" job in module "DORRINEX". A
    /// job with the old action name is renamed as well.
    /// </summary>
    class ActivateHistorisierungTask
    {
        public const string MODULE = "DORRINEX";
        public const string OLDACTION = "Historisierung";
        public const string ACTION = "Verarbeitung Historie";
        public const string LASTCHANGEDBY = "System (Historisierungsdialog)";

        /// <summary>
        /// Midnight of the day this object was created, not of the call; it becomes the StartDate
        /// of a newly added job, e.g. an object created at 14:30 on the 5th gives the 5th at 00:00.
        /// </summary>
        public DateTime executionDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);

        public void OnActivateHistorisierungTask()
        {
            SchedulerAliveHelper helper = new SchedulerAliveHelper();
            // IsAlive() reuses the static result cached by its first check, so a service stopped
            // since then is not noticed here; when it reports no service, nothing happens and no
            // message is shown.
            if (helper.IsAlive())
            {
                SchedulerBO bo = new SchedulerBO();
                bo.ConnectToScheduler();

                // The first read of ScheduleItems calls ReadSchedule, which fetches the items and
                // the login data from the service.
                List<Dorrinex.Services.RemoteControl.ScheduleItem> items = bo.ScheduleItems;

                if (!bo.Locked)
                {
                    bool isOldTaskName = false;
                    Dorrinex.Services.RemoteControl.ScheduleItem scheduleItem = null;
                    if (bo.ScheduleItems.Count > 0)
                    {
                        // The first DORRINEX item with either action name wins, so an old-name job
                        // listed before a new-name one is the one taken and renamed; comparisons
                        // are case-sensitive.
                        foreach (Dorrinex.Services.RemoteControl.ScheduleItem item in bo.ScheduleItems)
                        {
                            if (!string.IsNullOrEmpty(item.Action) && !string.IsNullOrEmpty(item.Module))
                            {
                                if (item.Module.Equals(MODULE) && item.Action.Equals(ACTION))
                                {
                                    scheduleItem = item;
                                    break;
                                }
                                else if (item.Module.Equals(MODULE) && item.Action.Equals(OLDACTION))
                                {
                                    scheduleItem = item;
                                    isOldTaskName = true;
                                    break;
                                }
                            }
                        }
                    }

                    bool askForConfiguration = true;

                    if (scheduleItem != null)
                    {
                        // A job in one of these states skips the dialog entirely, and renaming
                        // happens only on the dialog path, so such an old-name job keeps its old
                        // name.
                        if (scheduleItem.ItemState.Equals(Dorrinex.Services.RemoteControl.ScheduleItem.State.Waiting) ||
                            scheduleItem.ItemState.Equals(Dorrinex.Services.RemoteControl.ScheduleItem.State.Failed) ||
                            scheduleItem.ItemState.Equals(Dorrinex.Services.RemoteControl.ScheduleItem.State.Completed))
                        {
                            askForConfiguration = false;
                        }
                    }

                    if (scheduleItem == null || askForConfiguration)
                    {
                        if (MessageBox.Show(
                                    "Es sind Daten erfasst, deren Gültigkeitsdatum nach dem heutigen Tagesdatum liegt. " +
                                    "Für die automatische Verarbeitung zum Gültigkeitsdatum kann eine Aktion in der DORRINEX Fernsteuerung aktiviert werden.\n\n" +
                                    "Wollen Sie die Verarbeitung der Historie über die DORRINEX Fernsteuerung aktivieren?\n" +
                                    "(empfohlene Vorgehensweise)",
                                    "Dorrinex",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Lock asks the service for the lock under this BO's client id and
                            // starts a timer that reports the client alive every two minutes until
                            // Save releases it.
                            if (bo.Lock())
                            {
                                if (scheduleItem != null)
                                {
                                    if (askForConfiguration)
                                    {
                                        // The found object is changed in place inside the loaded
                                        // list, so Save sends the change without adding it again.
                                        scheduleItem.ItemState = Dorrinex.Services.RemoteControl.ScheduleItem.State.Waiting;
                                    }
                                    if (isOldTaskName)
                                    {
                                        scheduleItem.Action = ACTION;
                                    }
                                }
                                else
                                {
                                    Dorrinex.Services.RemoteControl.ScheduleItem newitem = new Dorrinex.Services.RemoteControl.ScheduleItem();
                                    newitem.Action = ACTION;
                                    newitem.Module = MODULE;
                                    newitem.RecurringType = Dorrinex.Services.RemoteControl.ScheduleItem.Recurrence.Daily;
                                    newitem.StartDate = executionDateTime;
                                    newitem.LastChanged = DateTime.Now;
                                    newitem.LastChangedBy = LASTCHANGEDBY;
                                    bo.ScheduleItems.Add(newitem);
                                }
                                // Save writes items and login data, stops the alive timer and
                                // unlocks the schedule.
                                bo.Save();
                            }
                            else
                            {
                                MessageBox.Show("Derzeit werden die Aktionen in der DORRINEX Fernsteuerung von einem anderen Benutzer bearbeitet, " +
                                    "die Aufgabe \"Verarbeitung Historie\" konnte daher nicht aktiviert werden. " +
                                    "Versuchen Sie es zu einem späteren Zeitpunkt erneut.",
                                    "Dorrinex",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                // Reached whether or not anything was saved; it unlocks if the lock is still held
                // and stops the timer.
                bo.Dispose();
            }
        }
    }
}
