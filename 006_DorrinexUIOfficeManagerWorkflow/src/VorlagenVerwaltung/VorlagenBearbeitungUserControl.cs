/*
 * Lets the user edit a workflow template, meaning its name, flags, formulas, keywords and the work
 * steps held by an embedded control, and write it back to a file. The business object created in
 * the constructor holds all the edited state. The controls only display it, and each handler
 * writes changes straight back into it and sets VorlageChanged. A template is loaded either by
 * file name and area or directly via OnEditTemplate, which points the business object and the
 * work-step control at it and then refreshes every control. SaveVorlage checks the typed name,
 * builds the target file name from the area's template folder and the support flag, and decides
 * whether to overwrite, rename or create.
 */
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.CLI.ZmisTool.OfficeManager;
using Dorrinex.Framework.Base;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public partial class VorlagenBearbeitungUserControl : XtraUserControl, ISupportControlNotification
    {
        #region "Fields"

        /// <summary>
        /// Base navigation address; the editing entry point adds the "#EditTemplate" fragment to
        /// it.
        /// </summary>
        private const String RootUri = "dorrinex-net://Dorrinex/UI/OfficeManager/Workflow/VorlagenVerwaltung";

        #endregion
        #region "Properties"

        /// <summary>
        /// Created once in the constructor and only read afterwards in this class; every handler
        /// and the embedded work-step control share this instance.
        /// </summary>
        public VorlagenBearbeitungUserControlBO VorlagenBearbeitungUserControlBo { get; private set; }

        #endregion
        #region "Constructor"

        [Navigation(Uri = RootUri, PreferredView = ViewNames.View)]
        public VorlagenBearbeitungUserControl()
        {
            // The designer controls must exist before anything else touches the fields.
            InitializeComponent();

            // The business object is created after the controls so that their handlers, which run
            // only on later user input, always find it set.
            VorlagenBearbeitungUserControlBo = new VorlagenBearbeitungUserControlBO();
        }

        #endregion
        #region "Private methods"

        /// <summary>
        /// Navigation entry point that finds a template by file name within an area. If there is no
        /// workflow manager, no template list for the area or no match, it returns without changing
        /// or refreshing the view.
        /// </summary>
        [Navigation(Uri = RootUri + "#EditTemplate")]
        public void OnEditTemplate(string filename, string bereich)
        {
            WorkflowVorlage workflowVorlage = null;
            if (WorkflowFactory.WorkflowManager != null && WorkflowFactory.WorkflowManager.SelectVorlagen(bereich) != null)
            {
                // File names are compared case-insensitively, and the first match wins. For
                // example, "Mahnung.XML" matches a stored "mahnung.xml".
                workflowVorlage = WorkflowFactory.WorkflowManager.SelectVorlagen(bereich).Where(vorlage => filename.ToLower() == vorlage.Filename.ToLower()).FirstOrDefault();
            }

            // A failed lookup leaves the currently shown template untouched.
            if (workflowVorlage != null)
            {
                OnEditTemplate(workflowVorlage);
            }
        }

        /// <summary>
        /// Switches the view to the given template. With null it only refreshes from whatever the
        /// business object already holds.
        /// </summary>
        public void OnEditTemplate(WorkflowVorlage workflowVorlage)
        {
            // A template is already loaded, so CanClose gets the chance to handle it before it is
            // replaced. As implemented in this class, CanClose just returns true.
            if (VorlagenBearbeitungUserControlBo != null && VorlagenBearbeitungUserControlBo.WorkflowVorlage != null)
            {
                CanClose(SaveMode.SaveSilent);
            }
            if (workflowVorlage != null)
            {
                // The area is taken from the template itself. The work-step control is then handed
                // the same business object so both views edit one shared state.
                VorlagenBearbeitungUserControlBo.SetCurrentVorlage(workflowVorlage, workflowVorlage.Bereich);
                arbeitsschritteUserControl1.Initialze(VorlagenBearbeitungUserControlBo);
            }
            OnRefreshAnsicht();
        }

        /// <summary>
        /// Copies every value from the business object into the controls and rebinds both grids and
        /// the property tree.
        /// </summary>
        private void OnRefreshAnsicht()
        {
            this.treeListEigenschaften.DataSource = VorlagenBearbeitungUserControlBo.EigenschaftenTreeNodes;
            // Expands all nodes so every group's properties are visible without clicking.
            this.treeListEigenschaften.ExpandAll();

            this.textEditName.Text = VorlagenBearbeitungUserControlBo.Name;
            this.textEditBereich.Text = VorlagenBearbeitungUserControlBo.Bereich;

            this.checkEditAutoCheck.Checked = VorlagenBearbeitungUserControlBo.AutoCheck;

            this.checkEditUnterstuetzung.Checked = VorlagenBearbeitungUserControlBo.IsUnterstuetzungsVorgang;
            // The two checks below can only disable the support checkbox, never enable it again.
            if (VorlagenBearbeitungUserControlBo.WorkflowVorlage.IsCustom)
            {
                // Benutzerdefinierte Vorlage: Unterstützungsvorgang ausschalten da die BK-Sicht die Info nicht benötigt
                this.checkEditUnterstuetzung.Enabled = false;
            }

            this.checkEditVerwaltungsVorgang.Checked = VorlagenBearbeitungUserControlBo.SaveVorgang;

            // So the support flag stays editable only for a new template that is not custom. Any
            // existing template or any custom template locks it.
            if (!VorlagenBearbeitungUserControlBo.IsNew || VorlagenBearbeitungUserControlBo.WorkflowVorlage.IsCustom)
            {
                // Unterstützungsvorgang kann nur im EinmalModus ausgeschaltet werden
                this.checkEditUnterstuetzung.Enabled = false;
            }

            this.gridControlKanzlei.DataSource = VorlagenBearbeitungUserControlBo.Formeln;
            this.gridControlSchluessel.DataSource = VorlagenBearbeitungUserControlBo.Schluesselwoerter;
        }

        /// <summary>
        /// Asks the external formula picker for a new formula, passing this control's window handle
        /// as the owner. A return value of 0 is treated as a choice to add; any other result adds
        /// nothing.
        /// </summary>
        private void simpleButtonNeuK_Click(object sender, EventArgs e)
        {
            using (Vorgangsvorlagen vorgangsvorlage = new Vorgangsvorlagen())
            {
                int nFormelNummer = 0;
                string cFormelBezeichnung = "";
                if (vorgangsvorlage.SelectNewGGWFormel(ref nFormelNummer, ref cFormelBezeichnung, Handle) == 0)
                {
                    this.VorlagenBearbeitungUserControlBo.Formeln.Add(new Formel(nFormelNummer, cFormelBezeichnung));
                    // ResetBindings makes the grid show the appended row.
                    this.VorlagenBearbeitungUserControlBo.Formeln.ResetBindings();
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }
        }

        /// <summary>
        /// Swaps the focused formula with the one above it. Sorting, grouping and filtering are
        /// disabled in the grid, so row handles equal list indexes, and the focus can be set from
        /// the new index. Example: with focus on index 2 of four rows, items 2 and 1 trade places
        /// and focus moves to row 1.
        /// </summary>
        private void simpleButtonObenK_Click(object sender, EventArgs e)
        {
            if (this.gridViewKanzlei.FocusedRowHandle >= 0)
            {
                int nIndex = this.gridViewKanzlei.GetDataSourceRowIndex(this.gridViewKanzlei.FocusedRowHandle);
                // Index 0 is excluded because the first row cannot move up.
                if (nIndex > 0 && nIndex < this.VorlagenBearbeitungUserControlBo.Formeln.Count)
                {
                    Formel formel0 = this.VorlagenBearbeitungUserControlBo.Formeln[nIndex];
                    Formel form1 = this.VorlagenBearbeitungUserControlBo.Formeln[nIndex - 1];
                    this.VorlagenBearbeitungUserControlBo.Formeln[nIndex] = form1;
                    this.VorlagenBearbeitungUserControlBo.Formeln[nIndex - 1] = formel0;
                    this.gridViewKanzlei.FocusedRowHandle = nIndex - 1;
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }
        }

        /// <summary>
        /// Mirror of the move-up handler. Example: focus on index 1 of four rows swaps items 1 and
        /// 2 and focuses row 2.
        /// </summary>
        private void simpleButtonUntenK_Click(object sender, EventArgs e)
        {
            if (this.gridViewKanzlei.FocusedRowHandle >= 0)
            {
                int nIndex = this.gridViewKanzlei.GetDataSourceRowIndex(this.gridViewKanzlei.FocusedRowHandle);
                // The last index (Count - 1) is excluded because there is no row below it.
                if (nIndex >= 0 && nIndex < this.VorlagenBearbeitungUserControlBo.Formeln.Count - 1)
                {
                    Formel formel0 = this.VorlagenBearbeitungUserControlBo.Formeln[nIndex];
                    Formel formel1 = this.VorlagenBearbeitungUserControlBo.Formeln[nIndex + 1];
                    this.VorlagenBearbeitungUserControlBo.Formeln[nIndex] = formel1;
                    this.VorlagenBearbeitungUserControlBo.Formeln[nIndex + 1] = formel0;
                    this.gridViewKanzlei.FocusedRowHandle = nIndex + 1;
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }
        }

        /// <summary>
        /// Removes the focused formula after the index has been checked to lie within the list.
        /// </summary>
        private void simpleButtonLoeschenK_Click(object sender, EventArgs e)
        {
            if (this.gridViewKanzlei.FocusedRowHandle >= 0)
            {
                int nIndex = this.gridViewKanzlei.GetDataSourceRowIndex(this.gridViewKanzlei.FocusedRowHandle);
                if (nIndex >= 0 && nIndex < this.VorlagenBearbeitungUserControlBo.Formeln.Count)
                {
                    this.VorlagenBearbeitungUserControlBo.Formeln.RemoveAt(nIndex);
                    this.VorlagenBearbeitungUserControlBo.Formeln.ResetBindings();
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }

        }

        /// <summary>
        /// Opens the keyword dialog modally over this control and adds the entered text only when
        /// the dialog returns OK. Cancelling changes nothing.
        /// </summary>
        private void simpleButtonNeuS_Click(object sender, EventArgs e)
        {
            using (SchluesselWortForm schluesselwortForm = new SchluesselWortForm())
            {
                if (schluesselwortForm.ShowDialog(this) == DialogResult.OK)
                {
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.Add(new Schluesselwort(schluesselwortForm.Bezeichnung));
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.ResetBindings();
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }
        }

        /// <summary>
        /// Same swap logic as the formula move-up handler, applied to the keyword list. Index 0
        /// cannot move up.
        /// </summary>
        private void simpleButtonObenS_Click(object sender, EventArgs e)
        {
            if (this.gridViewSchluessel.FocusedRowHandle >= 0)
            {
                int nIndex = this.gridViewSchluessel.GetDataSourceRowIndex(this.gridViewSchluessel.FocusedRowHandle);
                if (nIndex > 0 && nIndex < this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.Count)
                {
                    Schluesselwort schluesselwort0 = this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex];
                    Schluesselwort schluesselwort1 = this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex - 1];
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex] = schluesselwort1;
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex - 1] = schluesselwort0;
                    this.gridViewSchluessel.FocusedRowHandle = nIndex - 1;
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }
        }

        /// <summary>
        /// Same swap logic as the formula move-down handler, applied to the keyword list. The last
        /// row cannot move down.
        /// </summary>
        private void simpleButtonUntenS_Click(object sender, EventArgs e)
        {
            if (this.gridViewSchluessel.FocusedRowHandle >= 0)
            {
                int nIndex = this.gridViewSchluessel.GetDataSourceRowIndex(this.gridViewSchluessel.FocusedRowHandle);
                if (nIndex >= 0 && nIndex < this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.Count - 1)
                {
                    Schluesselwort schluesselwort0 = this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex];
                    Schluesselwort schluesselwort1 = this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex + 1];
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex] = schluesselwort1;
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter[nIndex + 1] = schluesselwort0;
                    this.gridViewSchluessel.FocusedRowHandle = nIndex + 1;
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }
        }

        /// <summary>
        /// Deletes the focused keyword and rebinds the grid so the removed row disappears.
        /// </summary>
        private void simpleButtonLoeschenS_Click(object sender, EventArgs e)
        {
            if (this.gridViewSchluessel.FocusedRowHandle >= 0)
            {
                int nIndex = this.gridViewSchluessel.GetDataSourceRowIndex(this.gridViewSchluessel.FocusedRowHandle);
                if (nIndex >= 0 && nIndex < this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.Count)
                {
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.RemoveAt(nIndex);
                    this.VorlagenBearbeitungUserControlBo.Schluesselwoerter.ResetBindings();
                    this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                }
            }

        }

        #endregion
        #region "ISupportControlNotification"

        /// <summary>
        /// Part of the notification interface; this control does nothing when it is built up.
        /// </summary>
        public void BuildUp()
        {
        }

        /// <summary>
        /// Always reports that the control may close. It neither saves nor asks the user.
        /// </summary>
        public bool CanClose(SaveMode parentSaveMode)
        {
            return true;
        }

        /// <summary>
        /// Part of the notification interface; nothing is released here.
        /// </summary>
        public void TearDown()
        {
        }

        #endregion
        #region "Events"

        /// <summary>
        /// Chooses the editor for each cell in the preset column. Group rows get a bare
        /// RepositoryItem, so no dropdown appears. Property rows get the image combo, whose items
        /// store "$(START)" or "$(AUTO)" as values behind readable captions. Other columns and node
        /// types keep the tree's default editor.
        /// </summary>
        private void treeListEigenschaften_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            EigenschaftTreeNode eigenschaftTreeNode = this.treeListEigenschaften.GetDataRecordByNode(e.Node) as EigenschaftTreeNode;
            if (eigenschaftTreeNode != null)
            {
                if (e.Column.FieldName == "Vorbelegung")
                {
                    switch (eigenschaftTreeNode.Typ)
                    {
                        case EigenschaftTreeNodeTyp.Gruppe:
                            e.RepositoryItem = new RepositoryItem();
                            break;
                        case EigenschaftTreeNodeTyp.Eigenschaft:
                            e.RepositoryItem = this.repositoryItemImageComboBox1;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Picks icons by index from the designer's image collection: 0 and 1 are the open and
        /// closed folder images, used for groups depending on whether they are expanded, and 3 is
        /// used for properties.
        /// </summary>
        private void treeListEigenschaften_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            EigenschaftTreeNode eigenschaftTreeNode = this.treeListEigenschaften.GetDataRecordByNode(e.Node) as EigenschaftTreeNode;
            if (eigenschaftTreeNode != null)
            {
                switch (eigenschaftTreeNode.Typ)
                {
                    case EigenschaftTreeNodeTyp.Gruppe:
                        if (e.Node.Expanded)
                        {
                            e.NodeImageIndex = 0;
                        }
                        else
                        {
                            e.NodeImageIndex = 1;
                        }
                        break;
                    case EigenschaftTreeNodeTyp.Eigenschaft:
                        e.NodeImageIndex = 3;
                        break;
                }
            }
        }

        /// <summary>
        /// Validates the name and writes the template to disk. It returns OK when saving went ahead
        /// or nothing needed writing, and None when the user must keep editing.
        /// </summary>
        public DialogResult SaveVorlage()
        {
            DialogResult dialogResult = DialogResult.OK;
            string vorlagenbezeichnung = this.textEditName.Text;
            if (String.IsNullOrEmpty(vorlagenbezeichnung))
            {
                // An empty name stops the save before any file work.
                MessageBox.Show("Sie haben keinen Namen eingegeben.", "DORRINEX", MessageBoxButtons.OK);
                dialogResult = DialogResult.None;
                return dialogResult;
            }
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            // The name becomes the file name, so characters such as a backslash or colon are
            // rejected and focus goes back to the name field.
            if (vorlagenbezeichnung.IndexOfAny(invalidFileNameChars) >= 0)
            {
                MessageBox.Show("Die Vorgangsbezeichnung enthält ungültige Zeichen." +
                    "Bitte korrigieren Sie die Bezeichnung.", "DORRINEX", MessageBoxButtons.OK);
                this.textEditName.Focus();
                dialogResult = DialogResult.None;
                return dialogResult;
            }
            this.VorlagenBearbeitungUserControlBo.Name = vorlagenbezeichnung;
            string bereich = this.VorlagenBearbeitungUserControlBo.Bereich;
            string wfPath = "";
            string wfPathVor = "";
            // Resolves the area's folders. Only wfPathVor, the template folder, is used below.
            WorkflowFactory.WorkflowManager.GetBereichsPfade(bereich, ref wfPath, ref wfPathVor);
            string dateiendung = ".xml";
            // Support templates are stored with the .xmu extension, all others with .xml. For
            // example, the name "Mahnung" in folder D with the box checked becomes D\Mahnung.xmu.
            if (this.checkEditUnterstuetzung.Checked)
            {
                dateiendung = ".xmu";
            }
            string fileNameWithouthPath = Path.Combine(wfPathVor, vorlagenbezeichnung);
            String fileName = fileNameWithouthPath + dateiendung;

            String fileNameAlt = Path.GetFileName(this.VorlagenBearbeitungUserControlBo.WorkflowVorlage.Filename);
            // The rename dialog is shown only for custom templates whose typed name differs from
            // the stored file name without its extension.
            if (Path.GetFileNameWithoutExtension(fileNameAlt) != vorlagenbezeichnung &&
                this.VorlagenBearbeitungUserControlBo.WorkflowVorlage.IsCustom)
            {
                //Name geändert, fragen ob eine neue Vorlage angelegt werden soll.
                DialogResult antwort = MessageBox.Show("Sie haben den Namen der Vorgangsvorlage geändert, " +
                    "möchten Sie die bestehende Vorgangsvorlage ändern (Ja) " +
                    "oder eine neue Vorgangsvorlage anlegen (Nein)?",
                    "DORRINEX", MessageBoxButtons.YesNoCancel);
                // Cancel returns None and writes nothing.
                if (antwort != DialogResult.Cancel)
                {
                    if (antwort == DialogResult.Yes)
                    {
                        // Yes means rename: the old file is deleted and the template is saved
                        // under the new name.
                        File.Delete(Path.Combine(wfPathVor, fileNameAlt));
                        this.VorlagenBearbeitungUserControlBo.SaveVorlage(fileName);
                    }
                    else
                    {
                        // No means create a new template, so first check whether either extension
                        // is already taken under the new name.
                        bool isXmlExist = File.Exists(fileNameWithouthPath + ".xml");
                        bool isXmuExist = File.Exists(fileNameWithouthPath + ".xmu");
                        if (isXmlExist || isXmuExist)
                        {
                            if (MessageBox.Show("Es existiert bereits eine Vorgangsvorlage mit diesem Namen, " +
                            "wollen Sie die Vorlage überschreiben?", "DORRINEX", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                string filesave = fileNameWithouthPath;
                                // If both extensions exist, only the .xml file is deleted before
                                // saving.
                                if (isXmlExist)
                                {
                                    filesave += ".xml";
                                }
                                else
                                {
                                    filesave += ".xmu";
                                }
                                File.Delete(filesave);
                                this.VorlagenBearbeitungUserControlBo.SaveVorlage(fileName);
                            }
                            else
                            {
                                // Declining the overwrite returns None so the user can choose
                                // another name.
                                dialogResult = DialogResult.None;
                            }
                        }
                        else
                        {
                            this.VorlagenBearbeitungUserControlBo.SaveVorlage(fileName);
                        }
                    }
                }
                else
                {
                    dialogResult = DialogResult.None;
                }
            }
            else if (!this.VorlagenBearbeitungUserControlBo.WorkflowVorlage.IsCustom || this.VorlagenBearbeitungUserControlBo.VorlageChanged)
            {
                this.VorlagenBearbeitungUserControlBo.SaveVorlage(fileName);
            }
            return dialogResult;
        }

        /// <summary>
        /// Leaving the current tab is blocked while the work-step control reports it cannot close,
        /// which keeps the user on that page.
        /// </summary>
        private void xtraTabControlEigenschaften_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (!ValidateBeforeClose())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Delegates entirely to the embedded work-step control.
        /// </summary>
        public bool ValidateBeforeClose()
        {
            return this.arbeitsschritteUserControl1.canClose();
        }

        /// <summary>
        /// Each checkbox handler below marks the template as changed and copies the new state into
        /// the business object, where SaveVorlage picks it up.
        /// </summary>
        private void checkEditVerwaltungsVorgang_CheckedChanged(object sender, EventArgs e)
        {
            this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
            this.VorlagenBearbeitungUserControlBo.SaveVorgang = this.checkEditVerwaltungsVorgang.Checked;
        }

        /// <summary>
        /// Setting this flag changes which extension SaveVorlage uses for the file.
        /// </summary>
        private void checkEditUnterstuetzung_CheckedChanged(object sender, EventArgs e)
        {
            this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
            this.VorlagenBearbeitungUserControlBo.IsUnterstuetzungsVorgang = this.checkEditUnterstuetzung.Checked;
        }

        /// <summary>
        /// Stores whether work steps are ticked off automatically when opened.
        /// </summary>
        private void checkEditAutoCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.VorlagenBearbeitungUserControlBo.VorlageChanged = true;
            this.VorlagenBearbeitungUserControlBo.AutoCheck = this.checkEditAutoCheck.Checked;
        }



        #endregion
    }
}
