/*
 * Holds the editing state of one workflow template for a user control: its name, flags, formulas,
 * keywords, property tree and work step tree. SetCurrentVorlage must be called first. It resets
 * all state, then either loads the structure from the template's file or creates an empty
 * structure for a new template. The property tree and the work step tree are built lazily from
 * that structure and cached until the next SetCurrentVorlage or a forced rebuild. SaveVorlage
 * writes the edited values back into the template and its structure, then saves the structure to a
 * file. CreateArbeitsschritteSelektion separately builds a grouped tree of the available work
 * items to choose from.
 */
using System;
using System.Collections.Generic;
using Dorrinex.Business.Global.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Kanzlei.Base;
using System.ComponentModel;
using System.Linq;
using ObjectFactory = Dorrinex.Business.Global.Base.ObjectFactory;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class VorlagenBearbeitungUserControlBO
    {
        /// <summary>
        /// Cache for EigenschaftenTreeNodes; null means the tree is built on the next access.
        /// </summary>
        private EigenschaftTreeNodes _eigenschaftenNodes;
        /// <summary>
        /// Cache filled by CreateArbeitsschritte; it can also be replaced through
        /// ArbeitsschrittNodes.
        /// </summary>
        private ArbeitsschrittTreeNodes _arbeitsschrittNodes;

        public WorkflowVorlageStruktur WorkflowVorlageStruktur { get; private set; }
        public WorkflowVorlage WorkflowVorlage { get; private set; }
        public string Name { get; set; }
        public string Bereich { get; private set; }
        public bool SaveVorgang { get; set; }
        public bool IsUnterstuetzungsVorgang { get; set; }
        public bool AutoCheck { get; set; }
        public bool IsNew { get; private set; }
        public BindingList<Formel> Formeln { get; set; }
        public BindingList<Schluesselwort> Schluesselwoerter { get; set; }
        public ProgrammpunktTreeNodes ArbeitschritteSelektion { get; set; }
        public bool VorlageChanged { get; set; }

        public ArbeitsschrittTreeNodes ArbeitsschrittNodes
        {
            get { return _arbeitsschrittNodes; }
            set { _arbeitsschrittNodes = value; }
        }

        /// <summary>
        /// The two lists are created once here, and this class afterwards only clears and refills
        /// them, so bindings to them stay valid across SetCurrentVorlage calls.
        /// </summary>
        public VorlagenBearbeitungUserControlBO()
        {
            Formeln = new BindingList<Formel>();
            Schluesselwoerter = new BindingList<Schluesselwort>();
        }

        public void SetCurrentVorlage(WorkflowVorlage workflowVorlage, string bereich)
        {
            // Defaults for a new template: saving enabled, not a support process, no auto check,
            // empty name and the given area.
            SaveVorgang = true;
            IsUnterstuetzungsVorgang = false;
            AutoCheck = false;
            Name = string.Empty;
            Bereich = bereich;
            IsNew = true;
            Formeln.Clear();
            Schluesselwoerter.Clear();
            WorkflowVorlageStruktur = null;
            // Clearing and dropping both caches makes the two trees rebuild from the new structure
            // on their next access.
            if (_eigenschaftenNodes != null)
                _eigenschaftenNodes.Clear();
            _eigenschaftenNodes = null;

            if (_arbeitsschrittNodes != null)
                _arbeitsschrittNodes.Clear();
            _arbeitsschrittNodes = null;

            WorkflowVorlage = workflowVorlage;
            if (WorkflowVorlage != null)
            {
                // Name, area and support flag come from the template, while SaveVorgang and
                // AutoCheck come from the loaded structure; the bereich argument is replaced by
                // the template's own area.
                WorkflowVorlageStruktur = WorkflowVorlageStruktur.Load(WorkflowVorlage.Filename);
                Name = WorkflowVorlage.Name;
                Bereich = WorkflowVorlage.Bereich;
                SaveVorgang = WorkflowVorlageStruktur.SaveVorgang;
                AutoCheck = WorkflowVorlageStruktur.AutoCheck;
                IsUnterstuetzungsVorgang = WorkflowVorlage.IsUnterstuetzungsVorgang;
                IsNew = false;
                IKanzlei kanzlei;
                // Formula texts are looked up only when the firm object is obtained, which is
                // signalled by a return value of 0. Otherwise the numbers are kept under the label
                // "Tätigkeit".
                if (KanzleiFactory.GetKanzlei(out kanzlei) == 0)
                {
                    var ggwFormeln = kanzlei.SelectGGWFormeln();
                    foreach (var formel in WorkflowVorlageStruktur.Formeln)
                    {
                        // Formula numbers are stored as strings, and int.Parse throws on any entry
                        // that is not an integer. For example, the stored entry "17" becomes
                        // formula 17 with the text the firm's table holds for 17.
                        int intFormel = int.Parse(formel);
                        Formeln.Add(new Formel(intFormel, ggwFormeln.ContainsKey(intFormel) ? ggwFormeln[intFormel] : "Tätigkeit"));
                    }
                    kanzlei.Dispose();
                }
                else
                {
                    foreach (var formel in WorkflowVorlageStruktur.Formeln)
                        Formeln.Add(new Formel(int.Parse(formel), "Tätigkeit"));
                }
                WorkflowVorlageStruktur.Schluesselwoerter.ForEach(name => Schluesselwoerter.Add(new Schluesselwort(name)));
            }
            else
                WorkflowVorlageStruktur = WorkflowVorlageStruktur.Create();
        }

        private Dictionary<string, ProgrammpunktTreeNode> _groupDict = new Dictionary<string, ProgrammpunktTreeNode>();
        
        private ProgrammpunktTreeNode FindParent(string fieldName)
        {
            string parentFieldName = fieldName.Substring(0, fieldName.IndexOf('|'));
            while (parentFieldName != null)
            {
                if (_groupDict.ContainsKey(parentFieldName))
                {
                    return _groupDict[parentFieldName];
                }
                parentFieldName = parentFieldName.Substring(0, parentFieldName.IndexOf('|'));
            }
            return null;
        }

        /// <summary>
        /// Returns the child of rootNode named gruppenbezeichnung. If no such child exists, it
        /// creates a group node with that name and appends it, so items with the same group share
        /// one node; it never returns null.
        /// </summary>
        private ProgrammpunktTreeNode GetCreateParentTreeNode(string gruppenbezeichnung, ProgrammpunktTreeNode rootNode)
        {
            var parent = rootNode.Nodes.Where(node => node.Name == gruppenbezeichnung).FirstOrDefault();
            if (parent == null)
            {
                parent = new ProgrammpunktTreeNode(gruppenbezeichnung, ProgrammpunktNodeTyp.Gruppe);
                rootNode.AddChild(parent);
                rootNode.Nodes.OrderBy(treeNode => treeNode.Name);
            }
            return parent;
        }

        public EigenschaftTreeNodes EigenschaftenTreeNodes
        {
            get
            {
                // Built once per template. Properties with an area are placed under one group node
                // per area name, with groups in the order their area first appears. Properties
                // without an area are not added to the tree.
                if (_eigenschaftenNodes == null)
                {
                    _eigenschaftenNodes = new EigenschaftTreeNodes();
                    if (WorkflowVorlageStruktur != null)
                    {
                        // Eigenschaften einfügen;
                        foreach (var vorgangsEigenschaft in WorkflowVorlageStruktur.Eigenschaften)
                        {
                            if (!string.IsNullOrEmpty(vorgangsEigenschaft.Bereich))
                            {
                                // Wenn die Gruppe noch nicht vorhanden ist, dann wird sie angelegt.
                                var group = _eigenschaftenNodes.Where(node => node.Name == vorgangsEigenschaft.Bereich && node.Typ == EigenschaftTreeNodeTyp.Gruppe).FirstOrDefault();
                                if (group == null)
                                {
                                    group = new EigenschaftTreeNode(vorgangsEigenschaft.Bereich, EigenschaftTreeNodeTyp.Gruppe);
                                    _eigenschaftenNodes.Add(group);
                                }

                                group.Nodes.Add(new EigenschaftTreeNode(vorgangsEigenschaft));
                            }
                        }
                    }
                }
                return _eigenschaftenNodes;
            }
        }

        /// <summary>
        /// Builds a tree of all work items from ObjectFactory.WorkItemDictionary. Below each
        /// dictionary group comes a node for the item's Gruppe if set, then a node for the item
        /// type, then the item itself. For example, an item in group G with Gruppe "A" and type T
        /// ends at G &gt; A &gt; T &gt; item; without a Gruppe it ends at G &gt; T &gt; item. With
        /// no dictionary, the selection is an empty tree.
        /// </summary>
        public void CreateArbeitsschritteSelektion()
        {
            ProgrammpunktTreeNodes programNodes = new ProgrammpunktTreeNodes();
            if (ObjectFactory.WorkItemDictionary != null)
            {
                foreach (var group in ObjectFactory.WorkItemDictionary.WorkItemDictionaryItems)
                {
                    ProgrammpunktTreeNode groupNode = new ProgrammpunktTreeNode(group.Name, ProgrammpunktNodeTyp.Gruppe);

                    // Untergruppen - Gruppe - Typ

                    foreach (var workItem in group.WorkItems)
                    {
                        ProgrammpunktTreeNode treeNode = new ProgrammpunktTreeNode(workItem);
                        bool added = false;

                        if (!string.IsNullOrEmpty(workItem.Gruppe))
                        {
                            // Die Gruppenbezeichnung kann aus einem oder mehreren Gruppenbezeichnungen bestehen, die durch das | als Trenner getrennt sind.
                            ProgrammpunktTreeNode parent = GetCreateParentTreeNode(workItem.Gruppe, groupNode);
                            if (parent != null)
                            {
                                ProgrammpunktTreeNode subParent = GetCreateParentTreeNode(workItem.Typ.ToString(), parent);
                                if (subParent != null)
                                {
                                    subParent.AddChild(treeNode);
                                    subParent.Nodes.OrderBy(node => node.Name);
                                    added = true;
                                }
                                else
                                {
                                    parent.AddChild(treeNode);
                                    parent.Nodes.OrderBy(node => node.Name);
                                    added = true;
                                }
                            }
                        }
                        else
                        {
                            ProgrammpunktTreeNode parent = GetCreateParentTreeNode(workItem.Typ.ToString(), groupNode);
                            if (parent != null)
                            {
                                parent.AddChild(treeNode);
                                parent.Nodes.OrderBy(node => node.Name);
                                added = true;
                            }
                        }

                        if (!added)
                        {
                            groupNode.AddChild(treeNode);
                            groupNode.Nodes.OrderBy(node => node.Name);
                        }
                    }
                    programNodes.Add(groupNode);
                }
                programNodes.OrderBy(treeNode => treeNode.Name);
            }

            this.ArbeitschritteSelektion = programNodes;
        }

        public ArbeitsschrittTreeNodes CreateArbeitsschritte(bool forceNew)
        {
            // Rebuilds the tree when no cache exists or when forceNew is true. The result has one
            // root node for the structure's Worklist, or no node if there is none.
            if (_arbeitsschrittNodes == null | forceNew)
            {
                _arbeitsschrittNodes = new ArbeitsschrittTreeNodes();
                if (WorkflowVorlageStruktur != null && WorkflowVorlageStruktur.Worklist != null)
                {
                    ArbeitsschrittTreeNode rootNode = new ArbeitsschrittTreeNode(WorkflowVorlageStruktur.Worklist);
                    _arbeitsschrittNodes.Add(rootNode);
                }
            }
            return _arbeitsschrittNodes;
        }

        /// <summary>
        /// Copies the edited values into WorkflowVorlage and WorkflowVorlageStruktur and marks the
        /// template as custom before saving the structure to filename. WorkflowVorlage is
        /// dereferenced, so SetCurrentVorlage must have been called with a template.
        /// </summary>
        public void SaveVorlage(string filename)
        {
            WorkflowVorlage.Name = Name;
            WorkflowVorlage.IsUnterstuetzungsVorgang = IsUnterstuetzungsVorgang;
            WorkflowVorlageStruktur.SaveVorgang = SaveVorgang;
            WorkflowVorlageStruktur.AutoCheck = AutoCheck;
            WorkflowVorlage.IsCustom = true;

            // Keywords and formulas are replaced as a whole, so entries removed in the editor also
            // disappear from the structure; formula numbers are written back as strings.
            WorkflowVorlageStruktur.Schluesselwoerter.Clear();
            foreach (var schluesselwort in Schluesselwoerter)
            {
                WorkflowVorlageStruktur.Schluesselwoerter.Add(schluesselwort.Bezeichnung);
            }

            WorkflowVorlageStruktur.Formeln.Clear();
            foreach (var formel in Formeln)
            {
                WorkflowVorlageStruktur.Formeln.Add(formel.Nr.ToString());
            }

            // Default values are taken from the property tree, matched by name;
            // EigenschaftenTreeNodes builds the tree here if it was not accessed yet. Properties
            // without an area are not in the tree and keep their stored default.
            foreach (var eigenschaft in WorkflowVorlageStruktur.Eigenschaften)
            {
                var templForm = SearchEigenschaften(EigenschaftenTreeNodes, eigenschaft.Name);
                if (templForm != null)
                    eigenschaft.Vorbelegung = templForm.Vorbelegung;
            }

            WorkflowVorlageStruktur.SaveAs(filename);
        }

        /// <summary>
        /// Depth-first search for the first property named name, checking each node before its
        /// children. Group nodes without a property are only searched through. Returns null when
        /// nothing matches.
        /// </summary>
        private VorgangsEigenschaft SearchEigenschaften(EigenschaftTreeNodes eigenschaftenTreeNodes, string name)
        {
            VorgangsEigenschaft foundEigenschaft = null;
            foreach (EigenschaftTreeNode node in eigenschaftenTreeNodes)
            {
                if (node.VorgangsEigenschaft != null)
                {
                    if (node.VorgangsEigenschaft.Name == name)
                    {
                        foundEigenschaft = node.VorgangsEigenschaft;
                        break;
                    }
                    else if (node.Nodes.Count > 0)
                    {
                        foundEigenschaft = SearchEigenschaften(node.Nodes, name);
                        if (foundEigenschaft != null)
                            break;
                    }
                }
                else if (node.Nodes.Count > 0)
                {
                    foundEigenschaft = SearchEigenschaften(node.Nodes, name);
                    if (foundEigenschaft != null)
                        break;
                }
            }
            return foundEigenschaft;
        }
    }
}
