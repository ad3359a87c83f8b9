/*
 * Supplies a property tree to a DevExpress TreeList. EigenschaftTreeNode holds a name, a node type
 * and, for property nodes, a VorgangsEigenschaft. EigenschaftTreeNodes hands children and cell
 * values to the virtual tree and writes edits of the Vorbelegung column back to that
 * VorgangsEigenschaft. The node's Vorbelegung property translates between the stored tokens and
 * display texts, but the tree cells work with the raw stored value.
 */
using Dorrinex.Business.Global.OfficeManager.Workflow;
using DevExpress.XtraTreeList;
using System.ComponentModel;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class EigenschaftTreeNode
    {
        /// <summary>
        /// These values match the string literals in the switch statements of EigenschaftTreeNodes.
        /// </summary>
        public const string FieldNameBezeichnung = "Bezeichnung";
        public const string FieldNameVorbelegung = "Vorbelegung";

        public string Name { get; set; }
        public EigenschaftTreeNodeTyp Typ { get; set; }

        public VorgangsEigenschaft VorgangsEigenschaft { get; set; }

        /// <summary>
        /// Child nodes handed to the tree; both constructors create the list, because the second
        /// constructor chains to the first.
        /// </summary>
        public EigenschaftTreeNodes Nodes { get; set; }

        /// <summary>
        /// Used for nodes that have no VorgangsEigenschaft; that property stays null.
        /// </summary>
        public EigenschaftTreeNode(string name, EigenschaftTreeNodeTyp typ)
        {
            Name = name;
            Typ = typ;
            Nodes = new EigenschaftTreeNodes();
        }

        /// <summary>
        /// A null argument throws at the Name access before VorgangsEigenschaft is assigned.
        /// </summary>
        public EigenschaftTreeNode(VorgangsEigenschaft vorgangsEigenschaft)
            : this(vorgangsEigenschaft.Name, EigenschaftTreeNodeTyp.Eigenschaft)
        {
            VorgangsEigenschaft = vorgangsEigenschaft;
        }

        /// <summary>
        /// Reading maps "$(AUTO)" to "Dynamische Belegung" and any other stored value, such as
        /// "$(START)", to "Abfrage bei Start des Vorgangs". Writing "Dynamische Belegung" stores
        /// "$(AUTO)", and any other text stores "$(START)". Both directions need a non-null
        /// VorgangsEigenschaft.
        /// </summary>
        public string Vorbelegung
        {
            get
            {
                var res = "Abfrage bei Start des Vorgangs";
                if (VorgangsEigenschaft.Vorbelegung == "$(AUTO)") res = "Dynamische Belegung";
                return res;
            }
            set
            {
                if (value == "Dynamische Belegung") VorgangsEigenschaft.Vorbelegung = "$(AUTO)";
                else VorgangsEigenschaft.Vorbelegung = "$(START)";
            }
        }
    }

    public class EigenschaftTreeNodes : BindingList<EigenschaftTreeNode>, TreeList.IVirtualTreeListData
    {
        #region IVirtualTreeListData Members

        public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            EigenschaftTreeNode node = info.Node as EigenschaftTreeNode;
            if (node != null)
                info.Children = node.Nodes;
        }

        public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            EigenschaftTreeNode node = info.Node as EigenschaftTreeNode;
            if (node != null)
            {
                switch (info.Column.FieldName)
                {
                    case "Bezeichnung":
                        info.CellData = node.Name;
                        break;
                    case "Vorbelegung":
                        // Shows the raw stored value, not the text from the Vorbelegung property.
                        // A node without a VorgangsEigenschaft leaves the cell empty.
                        if (node.VorgangsEigenschaft != null) info.CellData = node.VorgangsEigenschaft.Vorbelegung;
                        break;
                }
            }
        }

        public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            EigenschaftTreeNode node = info.Node as EigenschaftTreeNode;
            if (node != null)
            {
                // Only the Vorbelegung column is written back; edits to any other column are
                // dropped.
                switch (info.Column.FieldName)
                {
                    case "Vorbelegung":
                        // Stores the editor's value as text exactly as given, without the token
                        // mapping done by the node's Vorbelegung property.
                        node.VorgangsEigenschaft.Vorbelegung = info.NewCellData.ToString();
                        break;
                }
            }
        }
        #endregion
    }
}
