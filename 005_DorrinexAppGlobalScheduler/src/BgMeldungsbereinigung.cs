/*
 * Removes items with module "lohn" and action "bg meldung", and items with module "dorrinex" and
 * action "testverbindung", from the scheduler's list. The list is read fresh, locked, pruned and
 * saved. A caller may pass its own connected SchedulerBO; otherwise one is created and connected
 * here.
 */
using System;

namespace Dorrinex.App.Global.Scheduler
{
    class BgMeldungsbereinigung
    {
        public string CleanUpBgItems()
        {
            // Passing null makes the overload create, connect and dispose its own SchedulerBO.
            return this.CleanUpBgItems(null);
        }

        public string CleanUpBgItems(SchedulerBO bo)
        {
            /* Rückgabewert = Leerstring -> OK
             *              <> Leerstirng -> Fehlermeldung
             */
            string retVal = "";
            /////////////// Prüfe, ob der Scheduler erreichbar ist ///////////////
            SchedulerAliveHelper helper = new SchedulerAliveHelper();
            if (helper.IsAlive())
            {
                // Only a BO created here is disposed; a caller's BO stays open and remains the
                // caller's to dispose.
                bool shouldDisposeBo = false;
                if (bo == null)
                {
                    bo = new SchedulerBO();
                    bo.ConnectToScheduler();
                    shouldDisposeBo = true;
                }
                // Reloads items and login data even for a caller's BO, replacing the list it
                // already held, so unsaved edits in that list are dropped.
                bo.ReadSchedule();
                /////////////// aktuelle Datenbank ist schon gesperrt ///////////////
                if (!bo.Locked)
                {
                    /////////////// sperre bei Bedarf den Scheduler ///////////////
                    if (bo.Lock())
                    {
                        /////////////// lese Daten von Scheduler ///////////////
                        if (bo.ScheduleItems != null && bo.ScheduleItems.Count > 0)
                        {
                            /////////////// prüfe alle geladenen Einträge ///////////////
                            for (int i = bo.ScheduleItems.Count - 1; i >= 0; i--)
                            {
                                /////////////// einträge für BG-Meldungen löschen ///////////////
                                if (bo.ScheduleItems[i].Module != null &&
                                    bo.ScheduleItems[i].Action != null)
                                {
                                    // Matching ignores case on module and action; the loop runs
                                    // from the last index down, so RemoveAt only shifts items
                                    // already checked, e.g. removing index 2 of 3 leaves indices 0
                                    // and 1 in place.
                                    if ((bo.ScheduleItems[i].Module.ToLower().Equals("lohn") &&
                                        bo.ScheduleItems[i].Action.ToLower().Equals("bg meldung")) ||
                                        (bo.ScheduleItems[i].Module.ToLower().Equals("dorrinex") &&
                                        bo.ScheduleItems[i].Action.ToLower().Equals("testverbindung")))
                                    {
                                        /////////////// Status zurücksetzen ///////////////
                                        Dorrinex.Services.RemoteControl.Scheduler.ResetItem(
                                            bo.ScheduleItems[i]);
                                        /////////////// interner Status erledigt ///////////////
                                        bo.ScheduleItems[i].ItemState =
                                            Dorrinex.Services.RemoteControl.ScheduleItem.State.
                                            ProcessingCompleted;
                                        /////////////// Item löschen, weil nur ein interner Status ///////////////
                                        bo.ScheduleItems.RemoveAt(i);
                                    }
                                }
                            }
                        }
                        // Save runs even when nothing matched, because it is also what releases
                        // the lock taken above.
                        bo.Save();
                        if (shouldDisposeBo)
                            bo.Dispose();
                        retVal = "";
                    }
                    else
                    {
                        retVal = "Die automatischen Aufträge werden schon " +
                            "von einem anderen Benutzer bearbeitet.";
                    }
                }
                else
                {
                    // A BO that already holds the lock, as a caller's BO may, gets this same
                    // message.
                    retVal = "Die automatischen Aufträge werden schon " +
                            "von einem anderen Benutzer bearbeitet.";
                }
            }
            else
            {
                // The cached alive check failed, so no BO is created and a caller's BO is left
                // untouched.
                retVal = "Der Scheduler Service ist nicht gestartet.";
            }
            return retVal;
        }
    }
}
