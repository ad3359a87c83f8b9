/*
 * Serves both as the child list of each tree node and as the DevExpress virtual-tree data source.
 * The TreeList asks it for a node's children and cell values and passes edits back, and each
 * request is forwarded to the node by the column's FieldName.
 */
using DevExpress.XtraTreeList;
using static DevExpress.XtraTreeList.TreeList;
using System.ComponentModel;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    internal class WorkflowZeitenTreeNodes : BindingList<IWorkflowZeitenTreeNode>, IVirtualTreeListData
    {
        protected override void InsertItem(int index, IWorkflowZeitenTreeNode item)
        {
            // Owner is set before insertion so the node can later find its own index and call
            // ResetItem to repaint its row.
            item.Owner = this;
            base.InsertItem(index, item);
        }

        #region IVirtualTreeListData Member

        public void VirtualTreeGetCellValue(DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info)
        {
            IWorkflowZeitenTreeNode x = info.Node as IWorkflowZeitenTreeNode;
            if (x != null)
            {
                info.CellData = x.GetColumnData(info.Column.FieldName);
            }
        }

        public void VirtualTreeGetChildNodes(DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info)
        {
            IWorkflowZeitenTreeNode x = info.Node as IWorkflowZeitenTreeNode;
            if (x != null)
            {
                info.Children = x.Children;
            }
        }

        public void VirtualTreeSetCellValue(DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info)
        {
            IWorkflowZeitenTreeNode x = info.Node as IWorkflowZeitenTreeNode;
            if (x != null)
            {
                // An edit is applied only when the node accepts it; otherwise Cancel makes the
                // tree reject the new value.
                if (x.ValidateNewColumnData(info.Column.FieldName, info.NewCellData))
                    x.SetColumnData(info.Column.FieldName, info.NewCellData);
                else
                    info.Cancel = true;
            }
        }

        #endregion
    }
}
