/*
 * Handles process templates and running processes on disk. WorkflowManager lists the areas as
 * subfolders of the workflow folder, and the template files in each area and in its vorlagen
 * folder. WorkflowVorlageStruktur loads one template file into properties, keeps its step tree as
 * an XElement, and writes everything back with SaveAs. The manager also holds the loaded
 * workflows, and each Workflow appends its measured times to vorgangsstatistik.xml.
 * WorkflowFactory shares one manager and reads the time-booking switches from the app settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.Business.Global.Base;
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Framework.Base;

namespace Dorrinex.Business.Global.OfficeManager.Workflow
{
    /// <summary>
    /// A process template file of an area: "name.xml", or "name.xmu" for a support process. The
    /// firm's own templates lie in the area's template folder.
    /// </summary>
    public class WorkflowVorlage
    {
        public string Filename { get; set; }
        public string Name { get; set; }
        public string Bereich { get; set; }
        public bool IsUnterstuetzungsVorgang { get; set; }
        public bool IsCustom { get; set; }
    }

    /// <summary>
    /// A property of the processes made from a template, with its default ($(START), $(AUTO)).
    /// </summary>
    public class VorgangsEigenschaft
    {
        public string Name { get; set; }
        public string Bereich { get; set; }
        public string Vorbelegung { get; set; }
    }

    public static class XmlStrings
    {
        public const string Properties = "Properties";

        public static XName XmlName(this string name)
        {
            return XName.Get(name);
        }
    }

    /// <summary>
    /// The content of a template file:
    /// &lt;Workflow saveVorgang="1" autoCheck="0"&gt; with &lt;Formeln&gt;&lt;Formel&gt;nr&lt;/Formel&gt;...,
    /// &lt;Schluesselwoerter&gt;&lt;Schluesselwort&gt;..., &lt;Eigenschaften&gt;&lt;Eigenschaft name bereich
    /// vorbelegung/&gt;... and the &lt;Worklist name&gt; of the steps (wi id prj, fo, pruefung-manuell,
    /// fragestellung, checklistitem, each with a name, nested in folders).
    /// </summary>
    public class WorkflowVorlageStruktur
    {
        private WorkflowVorlageStruktur(XElement root)
        {
            // The two flags default differently: saveVorgang is on unless it reads exactly "0", so
            // a missing attribute means true, while autoCheck is on only for exactly "1".
            SaveVorgang = (string)root.Attribute("saveVorgang") != "0";
            AutoCheck = (string)root.Attribute("autoCheck") == "1";
            // Values takes the text of every child of each Formeln element, whatever the child's
            // name; an absent list gives an empty list.
            Formeln = Values(root, "Formeln");
            Schluesselwoerter = Values(root, "Schluesselwoerter");
            Eigenschaften = root.Elements("Eigenschaften").Elements("Eigenschaft").Select(e => new VorgangsEigenschaft
            {
                Name = (string)e.Attribute("name"),
                Bereich = (string)e.Attribute("bereich"),
                Vorbelegung = (string)e.Attribute("vorbelegung"),
            }).ToList();
            // The loaded Worklist element is kept as it is, so edits to the step tree go through
            // this property; a file without one gets an empty list named "Arbeitsschritte".
            Worklist = root.Element("Worklist") ?? new XElement("Worklist", new XAttribute("name", "Arbeitsschritte"));
        }

        public bool SaveVorgang { get; set; }
        public bool AutoCheck { get; set; }
        public List<string> Formeln { get; private set; }
        public List<string> Schluesselwoerter { get; private set; }
        public IEnumerable<VorgangsEigenschaft> Eigenschaften { get; private set; }
        public XElement Worklist { get; private set; }

        private static List<string> Values(XElement root, string list)
        {
            return root.Elements(list).Elements().Select(e => e.Value).ToList();
        }

        public static WorkflowVorlageStruktur Load(string file)
        {
            return new WorkflowVorlageStruktur(XDocument.Load(file).Root);
        }

        public static WorkflowVorlageStruktur Create()
        {
            // An empty root yields the defaults: SaveVorgang true, AutoCheck false, no formulas,
            // keywords or properties, and the empty "Arbeitsschritte" list.
            return new WorkflowVorlageStruktur(new XElement("Workflow"));
        }

        public void SaveAs(string file)
        {
            // The target folder is created first, so saving a firm's template into an area's
            // vorlagen folder that does not exist yet works.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Flags are written as "1" or "0", which the constructor reads back to the same
            // values; null property fields are written as empty strings, so after a reload they
            // read "" rather than null.
            new XElement("Workflow",
                new XAttribute("saveVorgang", SaveVorgang ? "1" : "0"),
                new XAttribute("autoCheck", AutoCheck ? "1" : "0"),
                new XElement("Formeln", Formeln.Select(f => new XElement("Formel", f))),
                new XElement("Schluesselwoerter", Schluesselwoerter.Select(s => new XElement("Schluesselwort", s))),
                new XElement("Eigenschaften", Eigenschaften.Select(e => new XElement("Eigenschaft",
                    new XAttribute("name", e.Name ?? ""), new XAttribute("bereich", e.Bereich ?? ""), new XAttribute("vorbelegung", e.Vorbelegung ?? "")))),
                Worklist).Save(file);
        }

        public static string GetWorkItemName(XElement element)
        {
            return (string)element.Attribute("name") ?? string.Empty;
        }

        public static void SetWorkItemName(string name, XElement element)
        {
            // SetAttributeValue with null removes the attribute, after which GetWorkItemName gives
            // an empty string.
            element.SetAttributeValue("name", name);
        }

        /// <summary>
        /// The action of a "wi" step, found by its id and project in the work-item dictionary.
        /// </summary>
        public static WorkItem GetWorkItem(XElement element)
        {
            // Each access to ObjectFactory.WorkItemDictionary reads workitems.xml again, so this
            // check and the lookup below each parse the file.
            if (ObjectFactory.WorkItemDictionary == null)
                return null;
            // A step matches on ordinal equality of its id with WorkId and of its prj with
            // Project; the first match in file order wins, and a step lacking an attribute matches
            // only work items whose field is null too.
            return ObjectFactory.WorkItemDictionary.WorkItemDictionaryItems.SelectMany(g => g.WorkItems)
                .FirstOrDefault(w => w.WorkId == (string)element.Attribute("id") && w.Project == (string)element.Attribute("prj"));
        }
    }

    public interface IWorkflow : IDisposable
    {
        WorkflowZeiten WorkflowZeiten { get; }
        bool HasTimerList { get; }
        void SaveVorgangsStatistik();
        void ClearTimer();
    }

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

        /// <summary>
        /// True as soon as one time has been measured; ClearTimer makes it false again.
        /// </summary>
        public bool HasTimerList
        {
            get { return WorkflowZeiten.Zeiten.Count > 0; }
        }

        public void SaveVorgangsStatistik()
        {
            string file = Path.Combine(Dorrinex.Configuration.IniAccess.DataFolder, "vorgangsstatistik.xml");
            // Each save appends one Vorgang to the existing file, or starts a new
            // Vorgangsstatistik root when there is none; the times are not cleared, so a second
            // call without ClearTimer writes the same times again.
            var statistik = File.Exists(file) ? XDocument.Load(file).Root : new XElement("Vorgangsstatistik");
            // A Periode of DateTime.MinValue means none and is written empty; the unescaped ':' in
            // "HH:mm" takes the current culture's time separator, while the duration's colon is
            // escaped and stays literal.
            statistik.Add(new XElement("Vorgang",
                new XAttribute("name", WorkflowZeiten.Name ?? ""),
                new XAttribute("periode", WorkflowZeiten.Periode == DateTime.MinValue ? "" : WorkflowZeiten.Periode.ToString("MM.yyyy")),
                new XAttribute("status", WorkflowZeiten.VorgangsStatus),
                new XAttribute("benutzer", ApplicationFactory.Application.UserName),
                WorkflowZeiten.Zeiten.Select(z => new XElement("Zeit",
                    new XAttribute("tag", z.Tag.ToString("yyyy-MM-dd")),
                    new XAttribute("von", z.Von.ToString("HH:mm")),
                    new XAttribute("bis", z.Bis.ToString("HH:mm")),
                    new XAttribute("dauer", z.Dauer.ToString(@"hh\:mm")),
                    new XAttribute("produktiv", z.Produktiv),
                    new XAttribute("programm", z.Programm ?? ""),
                    new XAttribute("taetigkeit", z.AktuelleTaetigkeit == null ? "" : z.AktuelleTaetigkeit.ToString())))));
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

    public interface IWorkflowKonfiguration
    {
        void GetLeistungsErfassungSteuerung(ref bool obligatorisch, ref bool intern, ref bool standard);
    }

    /// <summary>
    /// The workflows of the program and the templates of its areas. The areas are the folders of
    /// the workflow folder that the setting "WorkflowFolder" names (relative to the program); the
    /// firm's own templates of an area lie in its folder "vorlagen".
    /// </summary>
    public class WorkflowManager
    {
        private readonly List<IWorkflow> _workflows = new List<IWorkflow>();

        private static string Folder
        {
            // Without the WorkflowFolder setting the folder is "workflow" beside the program; a
            // rooted setting replaces the base folder, as Path.Combine does with a rooted second
            // part.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["WorkflowFolder"] ?? "workflow"); }
        }

        public IEnumerable<string> Bereiche
        {
            // Area names are the bare subfolder names, sorted; a missing workflow folder gives no
            // areas rather than an exception.
            get { return Directory.Exists(Folder) ? Directory.GetDirectories(Folder).Select(Path.GetFileName).OrderBy(b => b) : Enumerable.Empty<string>(); }
        }

        public void GetBereichsPfade(string bereich, ref string wfPath, ref string wfPathVor)
        {
            wfPath = Path.Combine(Folder, bereich);
            wfPathVor = Path.Combine(wfPath, "vorlagen");
        }

        public IEnumerable<WorkflowVorlage> SelectVorlagen(string bereich)
        {
            string wfPath = null, wfPathVor = null;
            GetBereichsPfade(bereich, ref wfPath, ref wfPathVor);
            // The area folder is searched before its vorlagen folder, each without subfolders, so
            // a name present in both appears twice, the area's entry first. Example:
            // workflow/Lohn/vorlagen/Abschluss.xmu gives Name "Abschluss",
            // IsUnterstuetzungsVorgang true and IsCustom true.
            return new[] { wfPath, wfPathVor }.Where(Directory.Exists)
                .SelectMany(folder => Directory.GetFiles(folder).Where(f => f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".xmu", StringComparison.OrdinalIgnoreCase)))
                .Select(file => new WorkflowVorlage
                {
                    Filename = file,
                    Name = Path.GetFileNameWithoutExtension(file),
                    Bereich = bereich,
                    IsUnterstuetzungsVorgang = file.EndsWith(".xmu", StringComparison.OrdinalIgnoreCase),
                    IsCustom = Path.GetDirectoryName(file) == wfPathVor,
                }).ToList();
        }

        public List<IWorkflow> GetLoadedWorkflowsCollection()
        {
            // Gives a copy, so callers can unload workflows while enumerating it.
            return _workflows.ToList();
        }

        public void LoadWorkflow(IWorkflow workflow)
        {
            // There is no duplicate check: a workflow loaded twice has its statistics saved twice.
            _workflows.Add(workflow);
        }

        public void UnLoadWorkflow(IWorkflow workflow)
        {
            _workflows.Remove(workflow);
            // The workflow is disposed on unload whether or not it was in the list, so callers
            // must not use it afterwards.
            workflow.Dispose();
        }

        public bool HasTimerList()
        {
            return _workflows.Any(w => w.HasTimerList);
        }

        public void SaveVorgangsStatistik()
        {
            _workflows.ForEach(w => w.SaveVorgangsStatistik());
        }

        public void ClearTimer(bool all)
        {
            _workflows.ForEach(w => w.ClearTimer());
        }
    }

    public static class WorkflowFactory
    {
        /// <summary>
        /// One shared manager for the process; the setter lets it be replaced, and workflows loaded
        /// into the old one stay there.
        /// </summary>
        public static WorkflowManager WorkflowManager { get; set; } = new WorkflowManager();

        /// <summary>
        /// The booking settings: the settings "Leistungserfassung:Obligatorisch", ":Intern" and
        /// ":Standard" ("true" or "false").
        /// </summary>
        public static IWorkflowKonfiguration SelectWorkflowKonfiguration()
        {
            return new WorkflowKonfiguration();
        }

        private class WorkflowKonfiguration : IWorkflowKonfiguration
        {
            public void GetLeistungsErfassungSteuerung(ref bool obligatorisch, ref bool intern, ref bool standard)
            {
                // The incoming values are overwritten, never read: each flag is true only for a
                // case-insensitive "true" setting, so a missing or other value gives false.
                obligatorisch = Setting("Obligatorisch");
                intern = Setting("Intern");
                standard = Setting("Standard");
            }

            private static bool Setting(string name)
            {
                return string.Equals(ConfigurationManager.AppSettings["Leistungserfassung:" + name], "true", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
