/*
 * Declares a node of a typed tree, either Vorgang or Programmpunkt, keeping cell values by column
 * name and links to its parent, children and owning collection.
 */
namespace Dorrinex.UI.OfficeManager.Workflow
{
    internal interface IWorkflowZeitenTreeNode
    {
        WorkflowZeitenTreeNodes Children { get; }
        void SetColumnData(string column, object value);
        object GetColumnData(string column);
        IWorkflowZeitenTreeNode Parent { get; }
        WorkflowZeitenTreeNodes Owner { get; set; }
        WorkflowZeitenTreeNodeTyp Typ { get; }
        bool ValidateNewColumnData(string column, object newCellValue);
    }

    internal enum WorkflowZeitenTreeNodeTyp
    {
        Vorgang,
        Programmpunkt
    }
}
