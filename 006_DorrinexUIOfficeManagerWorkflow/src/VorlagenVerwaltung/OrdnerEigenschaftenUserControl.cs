/*
 * Edits the name and two flags of a folder element in a workflow template. BuildUp loads the name
 * and the "open" and "vorgangskette" attributes into the editors and keeps the element. Save
 * writes them back to that same element, so BuildUp must come first. Pressing Return runs
 * CanClose, Save and ArbeitsschrittChanged in that order.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using DevExpress.XtraEditors;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public partial class OrdnerEigenschaftenUserControl : XtraUserControl, IArbeitsschrittEigenschaften
    {
        public OrdnerEigenschaftenUserControl()
        {
            InitializeComponent();
        }

        #region IArbeitsschrittEigenschaften
        public XElement Arbeitsschritt { get; set; }

        public VorlagenBearbeitungUserControlBO VorlagenBearbeitungBo { get; set; }

        public void BuildUp(XElement xElement, bool isNew)
        {
            textEditBezeichnung.Text = WorkflowVorlageStruktur.GetWorkItemName(xElement);

            var xOpenAttr = xElement.Attribute("open");
            // Only the exact value "1" checks the box; a missing attribute, "0" or any other text
            // such as "true" leaves it unchecked.
            if ((xOpenAttr != null) && (xOpenAttr.Value == "1"))
            {
                checkEditDefaultOpen.Checked = true;
            }
            else
            {
                checkEditDefaultOpen.Checked = false;
            }

            var vorgangsketteAttr = xElement.Attribute("vorgangskette");
            if ((vorgangsketteAttr != null) && (vorgangsketteAttr.Value == "1"))
            {
                checkEditVorgangskette.Checked = true;
            }
            else
            {
                checkEditVorgangskette.Checked = false;
            }

            Arbeitsschritt = xElement;

            if (isNew)
            {
                textEditBezeichnung.Focus();
            }
        }

        public bool CanClose()
        {
            textEditBezeichnung.DoValidate();
            // DoValidate commits a pending edit first; an empty name blocks closing and shows a
            // message.
            if (string.IsNullOrEmpty(textEditBezeichnung.Text))
            {
                MessageBox.Show("Bitte geben Sie eine Bezeichnung für den Ordner ein.");
                return false;
            }
            return true;
        }

        public void Save()
        {
            textEditBezeichnung.DoValidate();
            WorkflowVorlageStruktur.SetWorkItemName(textEditBezeichnung.Text, Arbeitsschritt);
            // SetAttributeValue adds or replaces the attribute, so a folder loaded without it is
            // saved with "0", and any text other than "1" becomes "0".
            Arbeitsschritt.SetAttributeValue("open", (checkEditDefaultOpen.Checked ? "1" : "0"));
            Arbeitsschritt.SetAttributeValue("vorgangskette", (checkEditVorgangskette.Checked ? "1" : "0"));
        }

        public event EventHandler<ArbeitsschrittChangedEventArgs> ArbeitsschrittChanged;

        public void OnRaiseArbeitsschrittChanged(ArbeitsschrittChangedEventArgs args)
        {
            // The local copy keeps the delegate from turning null between the check and the call.
            var raiseEvent = ArbeitsschrittChanged;
            if (raiseEvent != null)
            {
                raiseEvent(this, args);
            }
        }
        #endregion

        private void textEditBezeichnung_Enter(object sender, EventArgs e)
        {
            textEditBezeichnung.SelectAll();
        }

        private void textEditBezeichnung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Nothing is saved and no event is raised while the name is empty.
                if (CanClose())
                {
                    Save();
                    OnRaiseArbeitsschrittChanged(new ArbeitsschrittChangedEventArgs());
                }
            }
        }
    }
}
