/*
 * Dialog that asks for a designation. Clicking the OK button or pressing Return in the text box
 * both run Validate. Validate keeps the dialog open with a message when the text is empty, and
 * otherwise closes it with DialogResult.OK. The caller then reads the entered text through
 * Bezeichnung.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public partial class SchluesselWortForm : XtraForm
    {
        public SchluesselWortForm()
        {
            InitializeComponent();
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            Validate();
        }

        /// <summary>
        /// Returns the text box content unchanged, with no trimming.
        /// </summary>
        public string Bezeichnung
        {
            get { return textEdit1.Text; }
        }

        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Validate();
            }
        }

        /// <summary>
        /// Only null or empty text is rejected, so input made of spaces alone passes and closes the
        /// dialog.
        /// </summary>
        private void Validate()
        {
            if (string.IsNullOrEmpty(textEdit1.Text))
            {
                MessageBox.Show("Bitte geben Sie eine Bezeichnung ein.");
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
