/*
 * Serves as the child list of ArbeitsschrittTreeNode and as the virtual data source for a
 * DevExpress TreeList. The tree asks it for a node's children and cell text, and each inserted
 * node gets its Owner set to the list.
 */
using DevExpress.XtraTreeList;
using System.ComponentModel;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class ArbeitsschrittTreeNodes : BindingList<ArbeitsschrittTreeNode>, TreeList.IVirtualTreeListData
    {
        /// <summary>
        /// BindingList routes both Add and Insert through this method, so Owner is set whichever
        /// way a node enters the list.
        /// </summary>
        protected override void InsertItem(int index, ArbeitsschrittTreeNode item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }

        public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            ArbeitsschrittTreeNode node = info.Node as ArbeitsschrittTreeNode;
            if (node != null)
            {
                // Only the Bezeichnung column receives data; every other column stays empty.
                if (info.Column.FieldName == ArbeitsschrittTreeNode.FieldNameBezeichnung)
                    info.CellData = node.Bezeichnung;
            }
        }
        public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            ArbeitsschrittTreeNode node = info.Node as ArbeitsschrittTreeNode;
            if (node != null)
                info.Children = node.Children;
        }

        /// <summary>
        /// Empty body, so values edited in the tree are not stored on the node.
        /// </summary>
        public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {

        }
    }
}
