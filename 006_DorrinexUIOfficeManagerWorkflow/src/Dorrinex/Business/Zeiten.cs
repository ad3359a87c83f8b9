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
            zeitItem.Taetigkeiten = zeitItem.Produktiv ? Taetigkeiten : new List<TaetigkeitdatenItem>();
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
            return Texte[status];
        }
    }
}

namespace Dorrinex.Business.Global.OfficeManager.Workflow
{
    /// <summary>
    /// A running process with the times measured in it. Its statistics go to the data file
    /// "vorgangsstatistik.xml" of the data folder: a &lt;Vorgang name periode status benutzer&gt; a
    /// save, with a &lt;Zeit tag von bis dauer produktiv programm taetigkeit/&gt; a time.
    /// </summary>
    public class Workflow : IWorkflow
    {
        public Workflow(WorkflowZeiten zeiten)
        {
            WorkflowZeiten = zeiten;
        }

        public WorkflowZeiten WorkflowZeiten { get; private set; }

        public bool HasTimerList
        {
            get { return WorkflowZeiten.Zeiten.Count > 0; }
        }

        public void SaveVorgangsStatistik()
        {
            string file = System.IO.Path.Combine(Dorrinex.Configuration.IniAccess.DataFolder, "vorgangsstatistik.xml");
            var statistik = System.IO.File.Exists(file) ? System.Xml.Linq.XDocument.Load(file).Root : new System.Xml.Linq.XElement("Vorgangsstatistik");
            statistik.Add(new System.Xml.Linq.XElement("Vorgang",
                new System.Xml.Linq.XAttribute("name", WorkflowZeiten.Name ?? ""),
                new System.Xml.Linq.XAttribute("periode", WorkflowZeiten.Periode == DateTime.MinValue ? "" : WorkflowZeiten.Periode.ToString("MM.yyyy")),
                new System.Xml.Linq.XAttribute("status", WorkflowZeiten.VorgangsStatus),
                new System.Xml.Linq.XAttribute("benutzer", Dorrinex.Framework.Base.ApplicationFactory.IsInitialized ? Dorrinex.Framework.Base.ApplicationFactory.Application.UserName : Environment.UserName),
                WorkflowZeiten.Zeiten.Select(z => new System.Xml.Linq.XElement("Zeit",
                    new System.Xml.Linq.XAttribute("tag", z.Tag.ToString("yyyy-MM-dd")),
                    new System.Xml.Linq.XAttribute("von", z.Von.ToString("HH:mm")),
                    new System.Xml.Linq.XAttribute("bis", z.Bis.ToString("HH:mm")),
                    new System.Xml.Linq.XAttribute("dauer", z.Dauer.ToString(@"hh\:mm")),
                    new System.Xml.Linq.XAttribute("produktiv", z.Produktiv),
                    new System.Xml.Linq.XAttribute("programm", z.Programm ?? ""),
                    new System.Xml.Linq.XAttribute("taetigkeit", z.AktuelleTaetigkeit == null ? "" : z.AktuelleTaetigkeit.ToString())))));
            statistik.Save(file);
        }

        public void ClearTimer()
        {
            WorkflowZeiten.Zeiten.Clear();
        }

        public void Dispose()
        {
        }
    }
}
