/*
 * Supplies a tree of program entries to a DevExpress TreeList. Nodes are created either from a
 * name and node type or from a WorkItem, then attached with AddChild, which sets Parent.
 * ProgrammpunktTreeNodes sets Owner on insert and gives the virtual tree each node's children and
 * its name for the Bezeichnung column. A node gets its expanded and collapsed image keys first
 * from its node type and, for WorkItem nodes, then from the work item's type.
 */
using Dorrinex.Business.Global.Base;
using DevExpress.XtraTreeList;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class ProgrammpunktTreeNode
    {
        /// <summary>
        /// Column field name that ProgrammpunktTreeNodes.VirtualTreeGetCellValue compares against
        /// to supply Name.
        /// </summary>
        public const string FieldNameBezeichnung = "Bezeichnung";

        public string Name { get; private set; }
        public string SelectedImage { get; set; }
        public ProgrammpunktNodeTyp Typ { get; private set; }

        /// <summary>
        /// Set only by AddChild; a node added straight to a Nodes list keeps null.
        /// </summary>
        public ProgrammpunktTreeNode Parent { get; set; }
        public ProgrammpunktTreeNodes Nodes { get; set; }
        public ProgrammpunktTreeNodes Owner { get; set; }
        /// <summary>
        /// Set only by the WorkItem constructor; nodes built from a name and type keep null.
        /// </summary>
        public WorkItem WorkItem { get; private set; }

        /// <summary>
        /// Parent is assigned before the add, and Nodes.Add then sets Owner through
        /// ProgrammpunktTreeNodes.InsertItem.
        /// </summary>
        public void AddChild(ProgrammpunktTreeNode pNode)
        {
            pNode.Parent = this;
            Nodes.Add(pNode);
        }

        /// <summary>
        /// Defaults that apply until a constructor switch overwrites them.
        /// </summary>
        private string _imageExpanded = "Dialog";
        private string _imageCollapsed = "Dialog";

        public ProgrammpunktTreeNode(string name, ProgrammpunktNodeTyp nodeTyp)
        {
            Typ = nodeTyp;
            Name = name;
            Nodes = new ProgrammpunktTreeNodes();

            // Among the node types, Gruppe is the only one with different keys: "Ordner_Offen"
            // when expanded and "Ordner_Geschlossen" when collapsed. Bereich uses "WorkItem" for
            // both states.
            switch (nodeTyp)
            {
                case ProgrammpunktNodeTyp.Programmpunkt:
                    {
                        _imageExpanded = "Dialog";
                        _imageExpanded = "Dialog";
                        break;
                    }
                case ProgrammpunktNodeTyp.Gruppe:
                    {
                        _imageExpanded = "Ordner_Offen";
                        _imageCollapsed = "Ordner_Geschlossen";
                        break;
                    }
                case ProgrammpunktNodeTyp.Bereich:
                    {
                        _imageExpanded = "WorkItem";
                        _imageCollapsed = "WorkItem";
                        break;
                    }
            }
        }

        /// <summary>
        /// Chains with Programmpunkt, so the node-type switch runs first and the switch below then
        /// overwrites both keys in every case, including default. A null work item throws at
        /// workItem.Name.
        /// </summary>
        public ProgrammpunktTreeNode(WorkItem workItem)
            : this(workItem.Name, ProgrammpunktNodeTyp.Programmpunkt)
        {
            WorkItem = workItem;

            // Example: a work item of type SQL ends with "Auswertung" in both states, and any type
            // not listed here gets "Dialog".
            switch (workItem.Typ)
            {
                case WorkItemType.Vorgang:
                case WorkItemType.Individualdokument:
                case WorkItemType.Dokumentvorlage:
                    {
                        _imageExpanded = "OfficeManager";
                        _imageCollapsed = "OfficeManager";
                        break;
                    }
                case WorkItemType.Formular:
                    {
                        _imageExpanded = "Formular";
                        _imageCollapsed = "Formular";
                        break;
                    }
                case WorkItemType.SQL:
                case WorkItemType.Eigenschaftsliste:
                    {
                        _imageExpanded = "Auswertung";
                        _imageCollapsed = "Auswertung";
                        break;
                    }
                default:
                    {
                        _imageExpanded = "Dialog";
                        _imageCollapsed = "Dialog";
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the expanded key only for true; otherwise it returns the collapsed key.
        /// </summary>
        public string GetSelectImageKey(bool expanded)
        {
            if (expanded == true)
            {
                return _imageExpanded;
            }

            return _imageCollapsed;
        }
    }

    public class ProgrammpunktTreeNodes : System.ComponentModel.BindingList<ProgrammpunktTreeNode>, TreeList.IVirtualTreeListData
    {
        /// <summary>
        /// BindingList sends every Add and Insert through here, so each node's Owner points to the
        /// list that contains it.
        /// </summary>
        protected override void InsertItem(int index, ProgrammpunktTreeNode item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }

        #region IVirtualTreeListData Members

        public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            ProgrammpunktTreeNode node = info.Node as ProgrammpunktTreeNode;
            if (node != null)
                info.Children = node.Nodes;
        }

        public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            ProgrammpunktTreeNode node = info.Node as ProgrammpunktTreeNode;
            if (node != null)
            {
                // Only the Bezeichnung column is filled, with the node's Name.
                if (info.Column.FieldName == ProgrammpunktTreeNode.FieldNameBezeichnung)
                    info.CellData = node.Name;
            }
        }

        /// <summary>
        /// Empty body, so edits in the tree are not written back to the nodes.
        /// </summary>
        public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {

        }
        #endregion
    }
}
