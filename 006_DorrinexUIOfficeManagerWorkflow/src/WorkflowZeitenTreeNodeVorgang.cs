/*
 * Represents one workflow process as a top-level row of the workflow-times tree. It wraps a
 * WorkflowZeiten and holds one WorkflowZeitenTreeNodeProgramm child per entry in its Zeiten. Each
 * child reads the activity number and running number given to the constructor to preselect its
 * activity. Cell reads return the process name, the period text and the status text. Cell edits
 * change only the period and the status, mapping display text back to a Periode date or a
 * VorgangsStatus value.
 */
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using System;
using System.Linq;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    internal class WorkflowZeitenTreeNodeVorgang : IWorkflowZeitenTreeNode
    {
        public const string FieldNameVorgang = "Vorgang";
        public const string FieldNamePeriode = "Zeitraum";
        public const string FieldNameStatus = "Status";
        public const string FieldNameProgramm = "Programm";
        public const string FieldNameTag = "Tag";
        public const string FieldNameVon = "Von";
        public const string FieldNameBis = "Bis";
        public const string FieldNameDauer = "Dauer";
        public const string FieldNameProduktiv = "Produktiv";
        public const string FieldNameTaetigkeit = "Tätigkeit";

        public WorkflowZeiten WorkflowZeiten { get; private set; }
        /// <summary>
        /// Uses 0 for both the activity number and the running number.
        /// </summary>
        public WorkflowZeitenTreeNodeVorgang(WorkflowZeiten workflowZeiten)
            : this(workflowZeiten, 0, 0)
        {
        }

        public WorkflowZeitenTreeNodeVorgang(WorkflowZeiten workflowZeiten, int taetNr, int lfdNr)
        {
            // These must be set before the child loop, because each child's constructor reads them
            // through its parent.
            CurrentTaetigkeitsNr = taetNr;
            CurrentLfdNr = lfdNr;

            Typ = WorkflowZeitenTreeNodeTyp.Vorgang;

            Children = new WorkflowZeitenTreeNodes();
            WorkflowZeiten = workflowZeiten;

            // A null workflowZeiten gives a node with no children.
            if (WorkflowZeiten != null)
            {
                foreach (var zi in WorkflowZeiten.Zeiten)
                {
                    Children.Add(new WorkflowZeitenTreeNodeProgramm(zi, this));
                }
            }
        }

        /// <summary>
        /// Text that fails validation stores DateTime.MinValue instead of keeping the old period.
        /// </summary>
        public void SetPeriode(string value)
        {
            Periode periode;
            if (Periode.ValidatePeriode(value, out periode))
                WorkflowZeiten.Periode = periode.DateTime;
            else
                WorkflowZeiten.Periode = DateTime.MinValue;
        }

        public void SetStatus(string value)
        {
            // Finds the enum member whose EnumHelper.GetEnumText display text equals value. With
            // no match, FirstOrDefault yields the enum's zero value, and that value is stored.
            var status = Enum.GetValues(typeof(VorgangsStatus)).OfType<VorgangsStatus>().Where(item => EnumHelper.GetEnumText(item) == value).FirstOrDefault();
            WorkflowZeiten.VorgangsStatus = status;
        }

        private void RefreshItem()
        {
            if (Owner != null)
                Owner.ResetItem(Owner.IndexOf(this));
        }

        public int CurrentTaetigkeitsNr { get; private set; }
        public int CurrentLfdNr { get; private set; }

        #region IWorkflowZeitenTreeNode members
        public WorkflowZeitenTreeNodes Children { get; private set; }

        public IWorkflowZeitenTreeNode Parent { get; set; }

        public WorkflowZeitenTreeNodes Owner { get; set; }

        public WorkflowZeitenTreeNodeTyp Typ { get; private set; }

        public void SetColumnData(string column, object value)
        {
            switch (column)
            {
                case FieldNameStatus:
                    // A null cell value becomes an empty string before it is mapped.
                    SetStatus(value != null ? value.ToString() : "");
                    break;

                case FieldNamePeriode:
                    SetPeriode(value != null ? value.ToString() : "");
                    break;

                default:
                    break;
            }
        }

        public object GetColumnData(string column)
        {
            object data = null;
            switch (column)
            {
                case FieldNameVorgang:
                    data = WorkflowZeiten.Name;
                    break;

                case FieldNamePeriode:
                    // Turns the stored date back into Periode text, the same form SetPeriode
                    // parses.
                    data = new Periode(WorkflowZeiten.Periode).ToString();
                    break;

                case FieldNameStatus:
                    // The status cell stays empty for standard processes and for stored values
                    // that VorgangsStatus does not define.
                    if (!WorkflowZeiten.IsStandardVorgang && Enum.IsDefined(typeof(VorgangsStatus), WorkflowZeiten.VorgangsStatus))
                        data = EnumHelper.GetEnumText(WorkflowZeiten.VorgangsStatus);
                    break;

                default:
                    break;
            }

            return data;
        }

        /// <summary>
        /// Always accepts, so edits on process rows are never cancelled.
        /// </summary>
        public bool ValidateNewColumnData(string column, object newCellValue)
        {
            return true;
        }

        #endregion
    }
}
