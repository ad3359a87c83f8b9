/*
 * Removes jobs with action "Benutzer in Kanzlei Cockpit aktualisieren" last changed by the
 * installation from a caller's SchedulerBO, but only when other jobs with that action remain. The
 * lock is taken only after the list changed; Save writes it and releases the lock. The BO is
 * neither connected nor disposed here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrinex.App.Global.Scheduler
{
    class DeleteDefaultKanzleiCockpitTasks
    {
        private const string BenutzerInKanzleiCockpitAktualisieren = "Benutzer in Kanzlei Cockpit aktualisieren";
        private const string System = "System (Installation)";

        public void OnDelete(SchedulerBO bo)
        {
            ///////////////////////////// prüfe, ob der Scheduler gestartet ist /////////////
            SchedulerAliveHelper helper = new SchedulerAliveHelper();
            if (helper.IsAlive())
            {  
                List<Dorrinex.Services.RemoteControl.ScheduleItem> items = bo.ScheduleItems;
                
                // Nothing is done if this BO already holds the lock.
                if (!bo.Locked)
                {
                    bool anyModified = false;
                    if (bo.ScheduleItems.Count > 0)
                    {
                        // Matches are collected first and removed afterwards, because removing
                        // from a List inside foreach throws InvalidOperationException.
                        List<Dorrinex.Services.RemoteControl.ScheduleItem> foundItems = new List<Dorrinex.Services.RemoteControl.ScheduleItem>();
                        //prüfe, ob es Jobs aus einer alten Installation gibt
                        foreach (Dorrinex.Services.RemoteControl.ScheduleItem item in bo.ScheduleItems)
                        {
                            if (!string.IsNullOrEmpty(item.Action) && item.Action.Equals(BenutzerInKanzleiCockpitAktualisieren) && item.LastChangedBy.Equals(System))
                            {
                                foundItems.Add(item);
                            }
                        }
                        // Removal needs at least one job with this action that the installation
                        // did not last change: with two installation jobs and one user job, the
                        // two go and one stays; with only the two installation jobs, none is
                        // removed.
                        if (foundItems.Count > 0)
                        {
                            //alle Jobs entfernen
                            if (foundItems.Count != bo.ScheduleItems.FindAll(delegate(Dorrinex.Services.RemoteControl.ScheduleItem x) { return !string.IsNullOrEmpty(x.Action) && x.Action.Equals(BenutzerInKanzleiCockpitAktualisieren); }).Count) // nur wenn noch Jobs zum Bearbeiten übrig sind
                            {
                                anyModified = true;
                                foreach (Dorrinex.Services.RemoteControl.ScheduleItem item in foundItems)
                                {
                                    bo.ScheduleItems.Remove(item);
                                }
                            }
                        }
                    }
                    // If the lock cannot be taken, the removal stays only in memory and is not
                    // written.
                    if (anyModified && bo.Lock())
                    {
                        bo.Save();
                    }
                }
            }
        }
    }
}
