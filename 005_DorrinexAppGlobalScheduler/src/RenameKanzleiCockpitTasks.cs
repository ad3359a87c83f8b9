/*
 * Renames the actions "Auswertungsserver" and "Benutzer in Auswertungsserver aktualisieren" to
 * their Kanzlei Cockpit names in all items of a caller's SchedulerBO. It then locks and saves, but
 * only if something changed. The BO is neither connected nor disposed here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrinex.App.Global.Scheduler
{
    class RenameKanzleiCockpitTasks
    {
        public void OnRename(SchedulerBO bo)
        {
            SchedulerAliveHelper helper = new SchedulerAliveHelper();
            if (helper.IsAlive())
            { 
                List<Dorrinex.Services.RemoteControl.ScheduleItem> items = bo.ScheduleItems;
                
                if (!bo.Locked)
                {
                    bool anyModified = false;
                    if (bo.ScheduleItems.Count > 0)
                    {
                        //prüfe, ob old Tasks vorhanden sind und ersetze sie
                        foreach (Dorrinex.Services.RemoteControl.ScheduleItem item in bo.ScheduleItems)
                        {
                            if (!string.IsNullOrEmpty(item.Action))
                            {
                                // Matches are exact and case-sensitive; an item renamed here no
                                // longer matches the second test, so it is renamed once.
                                if (item.Action.Equals("Auswertungsserver"))
                                {
                                    item.Action = "Kanzlei Cockpit";
                                    anyModified = true;
                                }
                                // The new name is the action DeleteDefaultKanzleiCockpitTasks
                                // looks for.
                                if (item.Action.Equals("Benutzer in Auswertungsserver aktualisieren"))
                                {
                                    item.Action = "Benutzer in Kanzlei Cockpit aktualisieren";
                                    anyModified = true;
                                }
                            }
                        }
                    }
                    // Save also releases the lock; if Lock fails, the renames remain only in
                    // memory.
                    if (anyModified && bo.Lock())
                    {
                        bo.Save();
                    }
                }
            }
        }
    }
}
