/*
 * Reads the firm's master data from XML files in the data folder and serves it through small
 * interfaces. KanzleiFactory and MitarbeiterFactory both read kanzlei.xml, for the firm's number
 * and fee formulas and for its staff. ObjectFactory builds the grouped dictionary of program
 * actions from workitems.xml. Nothing is cached: each access to KanzleiFactory.Daten or
 * ObjectFactory.WorkItemDictionary parses its file anew, so edits to a file show on the next call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.Configuration;

namespace Dorrinex.Business.Kanzlei.Base
{
    /// <summary>
    /// An activity of the firm's fee list that time is booked on.
    /// </summary>
    public class TaetigkeitdatenItem
    {
        public int Nr { get; set; }
        public int LfdNr { get; set; }
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Joins number, running number and name: Nr 4, LfdNr 2 and Bezeichnung "Beratung" give
        /// "4/2 Beratung".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}/{1} {2}", Nr, LfdNr, Bezeichnung);
        }
    }

    public interface IKanzlei : IDisposable
    {
        int KanzleiNr { get; }
        IDictionary<int, string> SelectGGWFormeln();
    }

    public interface IMitarbeiter
    {
        int Nr { get; }
        string KurzBezeichnung { get; }
        string BbsUser { get; }
        bool IsAusgeschieden { get; }
    }

    public interface IMitarbeiterSuche : IDisposable
    {
        IEnumerable<IMitarbeiter> SelectMitarbeiter(int kanzleiNr);
    }

    /// <summary>
    /// The firm, from the data file "kanzlei.xml" of the data folder: &lt;Kanzlei Nr&gt; with its fee
    /// formulas &lt;Formel Nr Name/&gt; and staff &lt;Mitarbeiter Nr Kurz BbsUser Ausgeschieden/&gt;.
    /// </summary>
    public static class KanzleiFactory
    {
        /// <summary>
        /// Parses kanzlei.xml on every get and gives its root; without the file XDocument.Load
        /// throws, so callers other than GetKanzlei depend on the file being there.
        /// </summary>
        internal static XElement Daten
        {
            get { return XDocument.Load(Path.Combine(IniAccess.DataFolder, "kanzlei.xml")).Root; }
        }

        /// <summary>
        /// 0 and the firm, or -1 without the firm's data.
        /// </summary>
        public static int GetKanzlei(out IKanzlei kanzlei)
        {
            // The file is checked before Daten loads it, so a missing file yields null and -1
            // instead of an exception; the Kanzlei keeps the root loaded here, and later changes
            // to the file do not reach it.
            kanzlei = File.Exists(Path.Combine(IniAccess.DataFolder, "kanzlei.xml")) ? new Kanzlei(Daten) : null;
            return kanzlei == null ? -1 : 0;
        }

        private sealed class Kanzlei : IKanzlei
        {
            private readonly XElement _daten;

            public Kanzlei(XElement daten)
            {
                _daten = daten;
            }

            public int KanzleiNr
            {
                // The explicit int conversion throws when the Nr attribute is missing or not an
                // integer.
                get { return (int)_daten.Attribute("Nr"); }
            }

            public IDictionary<int, string> SelectGGWFormeln()
            {
                // Keyed by each Formel's Nr: two formulas with the same Nr make ToDictionary
                // throw, and a Formel without a Name maps to null.
                return _daten.Elements("Formel").ToDictionary(f => (int)f.Attribute("Nr"), f => (string)f.Attribute("Name"));
            }

            public void Dispose()
            {
            }
        }
    }

    public static class MitarbeiterFactory
    {
        public static IMitarbeiterSuche CreateMitarbeiterSuche()
        {
            return new MitarbeiterSuche();
        }

        private sealed class MitarbeiterSuche : IMitarbeiterSuche
        {
            public IEnumerable<IMitarbeiter> SelectMitarbeiter(int kanzleiNr)
            {
                // Reloads the file instead of using a Kanzlei, so this works without GetKanzlei
                // but throws when kanzlei.xml is absent.
                XElement daten = KanzleiFactory.Daten;
                // Staff belong to the one firm in the file: any other number gives an empty list.
                if ((int)daten.Attribute("Nr") != kanzleiNr)
                    return new IMitarbeiter[0];
                // ToList fixes the result at the time of the call, so callers can enumerate it
                // repeatedly without another file read.
                return daten.Elements("Mitarbeiter").Select(m => (IMitarbeiter)new Mitarbeiter
                {
                    // Nr must be present; Kurz and BbsUser become null when missing, and a missing
                    // Ausgeschieden counts as still employed (false).
                    Nr = (int)m.Attribute("Nr"),
                    KurzBezeichnung = (string)m.Attribute("Kurz"),
                    BbsUser = (string)m.Attribute("BbsUser"),
                    IsAusgeschieden = (bool?)m.Attribute("Ausgeschieden") ?? false,
                }).ToList();
            }

            public void Dispose()
            {
            }
        }

        private sealed class Mitarbeiter : IMitarbeiter
        {
            public int Nr { get; set; }
            public string KurzBezeichnung { get; set; }
            public string BbsUser { get; set; }
            public bool IsAusgeschieden { get; set; }
        }
    }
}

namespace Dorrinex.Business.Global.Base
{
    /// <summary>
    /// The Typ attribute in workitems.xml must spell one of these names exactly, since Enum.Parse
    /// there is case-sensitive and throws on anything else.
    /// </summary>
    public enum WorkItemType
    {
        Vorgang,
        Individualdokument,
        Dokumentvorlage,
        Formular,
        SQL,
        Eigenschaftsliste,
    }

    /// <summary>
    /// An action of the program that a process step can call.
    /// </summary>
    public class WorkItem
    {
        public string Name { get; set; }
        public WorkItemType Typ { get; set; }
        public string Gruppe { get; set; }
        public string Project { get; set; }
        public string WorkId { get; set; }
        public bool SupportsFeinsteuerung { get; set; }
        public string HilfeText { get; set; }
    }

    public class WorkItemDictionaryItem
    {
        public string Name { get; set; }
        public List<WorkItem> WorkItems { get; set; }
    }

    public class WorkItemDictionary
    {
        public List<WorkItemDictionaryItem> WorkItemDictionaryItems { get; set; }
    }

    /// <summary>
    /// The program's actions, from the data file "workitems.xml" of the data folder:
    /// &lt;Bereich Name&gt; with &lt;WorkItem Name Typ Gruppe Project WorkId Feinsteuerung Hilfe/&gt;.
    /// </summary>
    public static class ObjectFactory
    {
        /// <summary>
        /// Parses workitems.xml on every get and gives null without the file; each Bereich becomes
        /// a group with its WorkItems in file order.
        /// </summary>
        public static WorkItemDictionary WorkItemDictionary
        {
            get
            {
                string file = Path.Combine(IniAccess.DataFolder, "workitems.xml");
                if (!File.Exists(file))
                    return null;
                // A WorkItem without Feinsteuerung does not support it; its other missing
                // attributes stay null.
                return new WorkItemDictionary
                {
                    WorkItemDictionaryItems = XDocument.Load(file).Root.Elements("Bereich").Select(b => new WorkItemDictionaryItem
                    {
                        Name = (string)b.Attribute("Name"),
                        WorkItems = b.Elements("WorkItem").Select(w => new WorkItem
                        {
                            Name = (string)w.Attribute("Name"),
                            Typ = (WorkItemType)Enum.Parse(typeof(WorkItemType), (string)w.Attribute("Typ")),
                            Gruppe = (string)w.Attribute("Gruppe"),
                            Project = (string)w.Attribute("Project"),
                            WorkId = (string)w.Attribute("WorkId"),
                            SupportsFeinsteuerung = (bool?)w.Attribute("Feinsteuerung") ?? false,
                            HilfeText = (string)w.Attribute("Hilfe"),
                        }).ToList(),
                    }).ToList(),
                };
            }
        }
    }
}
