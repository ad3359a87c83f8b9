/*
 * Holds the times measured in one process with its period and status, and maps each process status
 * to its display text. SetTaetigkeitenListe gives a time item either the process's activity list
 * or an empty one, depending on Produktiv, and keeps its current activity valid;
 * SelectAktuelleTaetigkeit then picks that activity by its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Business.Kanzlei.Base;

namespace Dorrinex.Business.Global.OfficeManager.Workflow
{
    /// <summary>
    /// The times measured in a process, with its period and status.
    /// </summary>
    public class WorkflowZeiten
    {
        public WorkflowZeiten()
        {
            Zeiten = new List<WorkflowZeitItem>();
        }

        public string Name { get; set; }
        public DateTime Periode { get; set; }
        public VorgangsStatus VorgangsStatus { get; set; }
        public bool IsStandardVorgang { get; set; }
        public List<WorkflowZeitItem> Zeiten { get; private set; }

        /// <summary>
        /// A productive time gets the activities of the process; an unproductive one none.
        /// </summary>
        public void SetTaetigkeitenListe(WorkflowZeitItem zeitItem)
        {
            // A productive item gets a reference to this process's own Taetigkeiten list, not a
            // copy, so later additions to it show in the item; an unproductive item gets a new
            // empty list.
            zeitItem.Taetigkeiten = zeitItem.Produktiv ? Taetigkeiten : new List<TaetigkeitdatenItem>();
            // When the current activity is not offered any more, it falls back to the first one,
            // or to null when the list is empty, as for every unproductive item.
            if (!zeitItem.Taetigkeiten.Contains(zeitItem.AktuelleTaetigkeit))
                zeitItem.AktuelleTaetigkeit = zeitItem.Taetigkeiten.FirstOrDefault();
        }

        public List<TaetigkeitdatenItem> Taetigkeiten { get; set; } = new List<TaetigkeitdatenItem>();
    }

    /// <summary>
    /// One measured time of a program in a process, and the activity it is booked on.
    /// </summary>
    public class WorkflowZeitItem
    {
        public DateTime Tag { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public TimeSpan Dauer { get; set; }
        public bool Produktiv { get; set; }
        public string Programm { get; set; }
        public List<TaetigkeitdatenItem> Taetigkeiten { get; set; } = new List<TaetigkeitdatenItem>();
        public TaetigkeitdatenItem AktuelleTaetigkeit { get; set; }

        public void SelectAktuelleTaetigkeit(string taetigkeit)
        {
            // Matches on the ToString text that the activity drop-down shows; with duplicate texts
            // the first wins, and no match sets null.
            AktuelleTaetigkeit = Taetigkeiten.FirstOrDefault(t => t.ToString() == taetigkeit);
        }
    }
}

namespace Dorrinex.Business.Global.OfficeManager.Base
{
    public enum VorgangsStatus
    {
        Offen,
        InBearbeitung,
        Erledigt,
    }

    public static class EnumHelper
    {
        private static readonly Dictionary<VorgangsStatus, string> Texte = new Dictionary<VorgangsStatus, string>
        {
            { VorgangsStatus.Offen, "offen" },
            { VorgangsStatus.InBearbeitung, "in Bearbeitung" },
            { VorgangsStatus.Erledigt, "erledigt" },
        };

        public static string GetEnumText(VorgangsStatus status)
        {
            // The dictionary indexer throws KeyNotFoundException for a value outside the three
            // statuses listed.
            return Texte[status];
        }
    }
}
