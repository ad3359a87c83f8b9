using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Kanzlei.Base;
using Dorrinex.Framework.Base;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    /// <summary>
    /// The booking of a workflow's measured times (without one, of all the workflows loaded): the
    /// tree of the processes and their times, the
    /// staff member who books (the one whose BBS user is the program's user) and whether the
    /// service recording starts afterwards.
    /// </summary>
    public class VerbuchenMainControl : XtraUserControl
    {
        private readonly TreeList _zeiten = new TreeList { Dock = DockStyle.Fill };
        private readonly CheckEdit _leistungsErfassung = new CheckEdit { Dock = DockStyle.Bottom, Text = "Leistungserfassung anschließend starten" };

        public VerbuchenMainControl()
        {
            foreach (string column in new[] { WorkflowZeitenTreeNodeVorgang.FieldNameVorgang, WorkflowZeitenTreeNodeVorgang.FieldNamePeriode,
                WorkflowZeitenTreeNodeVorgang.FieldNameStatus, WorkflowZeitenTreeNodeVorgang.FieldNameTag, WorkflowZeitenTreeNodeVorgang.FieldNameVon,
                WorkflowZeitenTreeNodeVorgang.FieldNameBis, WorkflowZeitenTreeNodeVorgang.FieldNameDauer, WorkflowZeitenTreeNodeVorgang.FieldNameTaetigkeit })
                _zeiten.Columns.Add(new TreeListColumn { FieldName = column, Caption = column, Visible = true, VisibleIndex = _zeiten.Columns.Count });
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
