using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Kanzlei.Base;
using Dorrinex.Framework.Base;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    /// <summary>
    /// The booking of a workflow's measured times (without one, of all the workflows loaded): the
    /// tree of the processes and their times, where they are corrected, the
    /// staff member who books (the one whose BBS user is the program's user) and whether the
    /// service recording starts afterwards.
    /// </summary>
    public class VerbuchenMainControl : XtraUserControl
    {
        private readonly TreeList _zeiten = new TreeList { Dock = DockStyle.Fill };
        private readonly CheckEdit _leistungsErfassung = new CheckEdit { Dock = DockStyle.Bottom, Text = "Leistungserfassung anschließend starten" };
        private readonly RepositoryItemTextEdit _textEdit = new RepositoryItemTextEdit();
        private readonly RepositoryItemCheckEdit _checkEdit = new RepositoryItemCheckEdit();

        public VerbuchenMainControl()
        {
            foreach (string column in new[] { WorkflowZeitenTreeNodeVorgang.FieldNameVorgang, WorkflowZeitenTreeNodeVorgang.FieldNamePeriode,
                WorkflowZeitenTreeNodeVorgang.FieldNameStatus, WorkflowZeitenTreeNodeVorgang.FieldNameTag, WorkflowZeitenTreeNodeVorgang.FieldNameVon,
                WorkflowZeitenTreeNodeVorgang.FieldNameBis, WorkflowZeitenTreeNodeVorgang.FieldNameDauer, WorkflowZeitenTreeNodeVorgang.FieldNameProduktiv,
                WorkflowZeitenTreeNodeVorgang.FieldNameTaetigkeit })
                _zeiten.Columns.Add(new TreeListColumn { FieldName = column, Caption = column, Visible = true, VisibleIndex = _zeiten.Columns.Count });
            _zeiten.CustomNodeCellEdit += OnCustomNodeCellEdit;
            _zeiten.KeyDown += (sender, e) => OnKeyDown(e);
            Controls.Add(_zeiten);
            Controls.Add(_leistungsErfassung);
        }

        public IWorkflow Workflow { get; set; }

        private List<IWorkflow> Workflows
        {
            get { return Workflow != null ? new List<IWorkflow> { Workflow } : WorkflowFactory.WorkflowManager.GetLoadedWorkflowsCollection(); }
        }
        public bool AlreadyBooked { get; set; }

        public bool StarteLeistungsErfassung
        {
            get { return _leistungsErfassung.Checked; }
            set { _leistungsErfassung.Checked = value; }
        }

        /// <summary>
        /// The staff number of the program's user; 0 when no staff member has that BBS user.
        /// </summary>
        public int MitarbeiterNr
        {
            get
            {
                IKanzlei kanzlei;
                if (KanzleiFactory.GetKanzlei(out kanzlei) != 0)
                    return 0;
                using (kanzlei)
                using (IMitarbeiterSuche suche = MitarbeiterFactory.CreateMitarbeiterSuche())
                {
                    IMitarbeiter mitarbeiter = suche.SelectMitarbeiter(kanzlei.KanzleiNr)
                        .FirstOrDefault(m => string.Equals(m.BbsUser, ApplicationFactory.Application.UserName, StringComparison.OrdinalIgnoreCase));
                    return mitarbeiter == null ? 0 : mitarbeiter.Nr;
                }
            }
        }

        /// <summary>
        /// Whether measured times wait for booking.
        /// </summary>
        public bool ZeitenVerbuchen
        {
            get { return !AlreadyBooked && Workflows.Any(w => w.WorkflowZeiten != null && w.WorkflowZeiten.Zeiten.Any(z => z.Dauer > TimeSpan.Zero)); }
        }

        /// <summary>
        /// The cells a node takes a value in: of a time its duration as text, whether it is
        /// productive and its activity among those it offers; of a process its period as text and
        /// its status.
        /// </summary>
        private void OnCustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            var zeit = _zeiten.GetDataRecordByNode(e.Node) as WorkflowZeitenTreeNodeProgramm;
            string column = e.Column.FieldName;
            if (zeit != null && column == WorkflowZeitenTreeNodeProgramm.FieldNameDauer
                || zeit == null && column == WorkflowZeitenTreeNodeVorgang.FieldNamePeriode)
                e.RepositoryItem = _textEdit;
            else if (zeit != null && column == WorkflowZeitenTreeNodeProgramm.FieldNameProduktiv)
                e.RepositoryItem = _checkEdit;
            else if (zeit != null && column == WorkflowZeitenTreeNodeProgramm.FieldNameTaetigkeit)
                e.RepositoryItem = ComboBoxOf(zeit.WorkflowZeitItem.Taetigkeiten.Select(t => t.ToString()));
            else if (zeit == null && column == WorkflowZeitenTreeNodeVorgang.FieldNameStatus)
                e.RepositoryItem = ComboBoxOf(Enum.GetValues(typeof(VorgangsStatus)).Cast<VorgangsStatus>().Select(EnumHelper.GetEnumText));
        }

        private static RepositoryItemComboBox ComboBoxOf(IEnumerable<string> items)
        {
            var comboBox = new RepositoryItemComboBox();
            comboBox.Items.AddRange(items.ToArray());
            return comboBox;
        }

        public void BuildUp()
        {
            var nodes = new WorkflowZeitenTreeNodes();
            foreach (IWorkflow workflow in Workflows)
                nodes.Add(new WorkflowZeitenTreeNodeVorgang(workflow.WorkflowZeiten));
            _zeiten.DataSource = nodes;
            _zeiten.ExpandAll();
        }

        /// <summary>
        /// Books the times when there are any: the workflow's statistics are saved.
        /// </summary>
        public bool DoZeitenVerbuchenIf()
        {
            if (!ZeitenVerbuchen)
                return false;
            Workflows.ForEach(w => w.SaveVorgangsStatistik());
            AlreadyBooked = true;
            return true;
        }

        public void TearDown()
        {
            _zeiten.ClearNodes();
        }
    }
}
