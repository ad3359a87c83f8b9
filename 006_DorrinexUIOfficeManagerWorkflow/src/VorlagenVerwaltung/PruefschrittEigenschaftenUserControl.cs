/*
 * Edits the name and note of a workflow step held as an XElement. BuildUp loads the element into
 * the editors, CanClose requires a name, and Save writes both values back into the same element,
 * so BuildUp must run before Save. Pressing Return in the name field runs CanClose, then Save,
 * then raises ArbeitsschrittChanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Dorrinex.Business.Global.OfficeManager.Workflow;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    [SuppressMessage("ReSharper", "LocalizableElement")]
    public partial class PruefschrittEigenschaftenUserControl : XtraUserControl, IArbeitsschrittEigenschaften
    {
        public PruefschrittEigenschaftenUserControl()
        {
            InitializeComponent();
        }

        public XElement Arbeitsschritt { get; set; }

        public event EventHandler<ArbeitsschrittChangedEventArgs> ArbeitsschrittChanged;

        public VorlagenBearbeitungUserControlBO VorlagenBearbeitungBo { get; set; }

        public void BuildUp(XElement xElement, bool isNew)
        {
            // Keeps a reference, so Save changes this same element.
            Arbeitsschritt = xElement;
            textEditName.Text = WorkflowVorlageStruktur.GetWorkItemName(xElement);

            var notizAttr = xElement.Attribute("notiz");
            // Without a notiz attribute the memo is cleared.
            if (notizAttr != null)
            {
                memoEditNotiz.Text = notizAttr.Value;
            }
            else
            {
                memoEditNotiz.Text = string.Empty;
            }

            // Only new steps get focus, so a name can be typed at once.
            if(isNew)
            {
                textEditName.Focus();
            }
        }

        public bool CanClose()
        {
            textEditName.DoValidate();
            // Only null or empty fails, so a name of just spaces passes.
            if (string.IsNullOrEmpty(textEditName.Text))
            {
                MessageBox.Show(@"Bitte geben Sie eine Bezeichnung für den Arbeitsschritt ein.");
                return false;
            }

            return true;
        }

        public void Save()
        {
            textEditName.DoValidate();
            memoEditNotiz.DoValidate();

            WorkflowVorlageStruktur.SetWorkItemName(textEditName.Text, Arbeitsschritt);
            // Adds the attribute if it is missing; an empty memo stores an empty string instead of
            // removing the attribute.
            Arbeitsschritt.SetAttributeValue("notiz", memoEditNotiz.Text);
        }

        public void OnRaiseArbeitsschrittChanged(ArbeitsschrittChangedEventArgs args)
        {
            // The local copy means the null check and the call see the same delegate.
            var handler = ArbeitsschrittChanged;
            if (handler != null) handler(this, args);
        }

        private void textEditName_Enter(object sender, EventArgs e)
        {
            textEditName.SelectAll();
        }

        private void textEditName_KeyDown(object sender, KeyEventArgs e)
        {
            // The && means a failed check shows its message but saves nothing and raises no event.
            if (e.KeyCode == Keys.Return && CanClose())
            {
                Save();
                this.OnRaiseArbeitsschrittChanged(new ArbeitsschrittChangedEventArgs());
            }
        }
    }
}
