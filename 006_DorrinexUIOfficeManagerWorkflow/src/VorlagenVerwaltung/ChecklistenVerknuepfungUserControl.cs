/*
 * Edits one workflow step whose child "entry" elements each hold a checklist and a step, shown as
 * rows in a grid. BuildUp copies the element's name and entries into _verknuepfungen and binds
 * that list to the grid. The add and delete buttons change only the list. Save writes the name
 * back and replaces all child nodes of the stored element with one entry per list item, so BuildUp
 * must run first. Pressing Return in the name box runs CanClose, Save and then
 * ArbeitsschrittChanged, in that order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.CLI.ZmisTool.OfficeManager;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public partial class ChecklistenVerknuepfungUserControl : XtraUserControl, IArbeitsschrittEigenschaften
    {
        /// <summary>
        /// Working copy of the entries; the element itself is not changed until Save.
        /// </summary>
        private BindingList<ChecklistenVerknuepfung> _verknuepfungen = new BindingList<ChecklistenVerknuepfung>();

        public ChecklistenVerknuepfungUserControl()
        {
            InitializeComponent();
        }

        private void simpleButtonNeu_Click(object sender, EventArgs e)
        {
            using (var vh = new Vorgangsvorlagen())
            {
                var checklistenId = "";
                var checklistenName = "";
                var arbeitsschrittId = "";
                var arbeitsschrittName = "";

                // The call fills the four strings by reference and reads VorlagenBearbeitungBo,
                // which must be set before the button is used; only a result of 0 adds a row.
                if (vh.OnNeueChecklistenVerknuepfung(Handle, VorlagenBearbeitungBo.Bereich, ref checklistenId, ref checklistenName, ref arbeitsschrittId, ref arbeitsschrittName) == 0)
                {
                    var savavbe = new ChecklistenVerknuepfung();
                    savavbe.Arbeitsschritt = arbeitsschrittName;
                    savavbe.ArbeitsschrittId = arbeitsschrittId;
                    savavbe.Checkliste = checklistenName;
                    savavbe.ChecklistenId = checklistenId;
                    _verknuepfungen.Add(savavbe);
                    // ResetBindings raises a reset notification so the bound grid redraws every
                    // row from the list.
                    _verknuepfungen.ResetBindings();
                }
            }
        }

        private void simpleButtonLoeschen_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, which leads to the message in the
            // else branch.
            if (gridViewVerknuepfungen.FocusedRowHandle >= 0)
            {
                // The row handle is mapped to the list index because the grid can be sorted, so
                // the visible position may differ from the position in _verknuepfungen.
                var indexInCollection = gridViewVerknuepfungen.GetDataSourceRowIndex(gridViewVerknuepfungen.FocusedRowHandle);

                if (indexInCollection >= 0)
                {
                    var vnc = _verknuepfungen[indexInCollection];
                    if (vnc != null)
                    {
                        // Button2, No, is the default; only Yes removes the entry, while No and
                        // Cancel both keep it.
                        if (MessageBox.Show(
                                string.Format("Wollen Sie den Eintrag <Checkliste: {0}, Arbeitsschritt: {1}> " +
                                              "wirklich löschen?", vnc.Checkliste, vnc.Arbeitsschritt),
                                "DORRINEX", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            _verknuepfungen.RemoveAt(indexInCollection);
                            _verknuepfungen.ResetBindings();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Sei haben keinen Eintrg zum Löschen markiert.");
            }
        }

        #region IArbeitsschrittEigenschaften
        public XElement Arbeitsschritt { get; set; }

        public VorlagenBearbeitungUserControlBO VorlagenBearbeitungBo { get; set; }

        /// <summary>
        /// isNew only decides whether the name box gets focus; entries are appended to
        /// _verknuepfungen, which this method does not empty first.
        /// </summary>
        public void BuildUp(XElement xElement, bool isNew)
        {
            Arbeitsschritt = xElement;

            textEditName.Text = WorkflowVorlageStruktur.GetWorkItemName(xElement);

            if (Arbeitsschritt.HasElements)
            {
                // An absent attribute leaves the matching property at its default; child elements
                // with other names are skipped.
                foreach (var xe in Arbeitsschritt.Elements("entry"))
                {
                    var mychecklen = new ChecklistenVerknuepfung();
                    var chekIdAttr = xe.Attribute("checklistenid");
                    if (chekIdAttr != null)
                    {
                        mychecklen.ChecklistenId = chekIdAttr.Value;
                    }

                    var checkNameAttr = xe.Attribute("checkliste");
                    if (checkNameAttr != null)
                    {
                        mychecklen.Checkliste = checkNameAttr.Value;
                    }

                    var arbIdAttr = xe.Attribute("stepid");
                    if (arbIdAttr != null)
                    {
                        mychecklen.ArbeitsschrittId = arbIdAttr.Value;
                    }

                    var arbNameAttr = xe.Attribute("step");
                    if (arbNameAttr != null)
                    {
                        mychecklen.Arbeitsschritt = arbNameAttr.Value;
                    }

                    _verknuepfungen.Add(mychecklen);
                }
            }

            if (isNew)
            {
                textEditName.Focus();
            }

            // The list is bound after it is filled, replacing the type the designer set as the
            // data source.
            checklistenVerknuepfungBindingSource.DataSource = _verknuepfungen;
        }

        public bool CanClose()
        {
            // DoValidate commits the editor's pending value before the text is checked; an empty
            // name keeps the control open.
            textEditName.DoValidate();
            if (string.IsNullOrEmpty(textEditName.Text))
            {
                MessageBox.Show("Bitte geben Sie eine Bezeichnung für den Arbeitsschritt ein.");
                return false;
            }
            return true;
        }

        public void Save()
        {
            textEditName.DoValidate();
            WorkflowVorlageStruktur.SetWorkItemName(textEditName.Text, Arbeitsschritt);
            // RemoveNodes drops every child node but keeps the element's attributes, so entries
            // are rewritten in list order and deleted rows disappear.
            Arbeitsschritt.RemoveNodes();
            foreach (var vn in _verknuepfungen)
            {
                // XAttribute does not accept a null value, so a property that is null is written
                // without its attribute.
                Arbeitsschritt.Add(new XElement("entry",
                    vn.Checkliste != null ? new XAttribute("checkliste", vn.Checkliste) : null,
                    vn.ChecklistenId != null ? new XAttribute("checklistenid", vn.ChecklistenId) : null,
                    vn.Arbeitsschritt != null ? new XAttribute("step", vn.Arbeitsschritt) : null,
                    vn.ArbeitsschrittId != null ? new XAttribute("stepid", vn.ArbeitsschrittId) : null));
            }
        }

        public event EventHandler<ArbeitsschrittChangedEventArgs> ArbeitsschrittChanged;

        public void OnRaiseArbeitsschrittChanged(ArbeitsschrittChangedEventArgs args)
        {
            // Copying the delegate first keeps it from turning null between the check and the call
            // if the last handler unsubscribes.
            var raiseEvent = ArbeitsschrittChanged;
            if (raiseEvent != null)
            {
                raiseEvent(this, args);
            }
        }

        #endregion

        private void textEditName_Enter(object sender, EventArgs e)
        {
            textEditName.SelectAll();
        }

        private void textEditName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The event is raised only after Save; with an empty name, CanClose shows its
                // message and nothing is written.
                if (CanClose())
                {
                    Save();
                    OnRaiseArbeitsschrittChanged(new ArbeitsschrittChangedEventArgs());
                }
            }
        }
    }

    /// <summary>
    /// Carries no data; handlers learn only that a step was saved, and the sender tells which
    /// control did it.
    /// </summary>
    public class ArbeitsschrittChangedEventArgs : System.EventArgs
    {
        public ArbeitsschrittChangedEventArgs()
        {
        }
    }
}
