namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    partial class ArbeitsschrittEigenschaftenUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBezeichnung;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArbeitsschrittEigenschaftenUserControl));
            this.textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.labelControlBezeichnung = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonEigenschaften = new DevExpress.XtraEditors.SimpleButton();
            this.treeListProgrammpunkte = new DevExpress.XtraTreeList.TreeList();
            this.imageCollectionTree = new DevExpress.Utils.ImageCollection(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.textEditFilter = new DevExpress.XtraEditors.TextEdit();
            this.labelControlFilter = new DevExpress.XtraEditors.LabelControl();
            treeListColumnBezeichnung = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListProgrammpunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListColumnBezeichnung
            // 
            treeListColumnBezeichnung.Caption = "Programmpunkt";
            treeListColumnBezeichnung.FieldName = "Bezeichnung";
            treeListColumnBezeichnung.MinWidth = 33;
            treeListColumnBezeichnung.Name = "treeListColumnBezeichnung";
            treeListColumnBezeichnung.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            treeListColumnBezeichnung.Visible = true;
            treeListColumnBezeichnung.VisibleIndex = 0;
            // 
            // textEditBezeichnung
            // 
            this.textEditBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditBezeichnung.Location = new System.Drawing.Point(3, 34);
            this.textEditBezeichnung.Name = "textEditBezeichnung";
            this.textEditBezeichnung.Size = new System.Drawing.Size(389, 20);
            this.textEditBezeichnung.TabIndex = 3;
            this.textEditBezeichnung.Enter += new System.EventHandler(this.textEditBezeichnung_Enter);
            this.textEditBezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditBezeichnung_KeyDown);
            // 
            // labelControlBezeichnung
            // 
            this.labelControlBezeichnung.Location = new System.Drawing.Point(3, 14);
            this.labelControlBezeichnung.Name = "labelControlBezeichnung";
            this.labelControlBezeichnung.Size = new System.Drawing.Size(60, 13);
            this.labelControlBezeichnung.TabIndex = 2;
            this.labelControlBezeichnung.Text = "Bezeichnung";
            // 
            // simpleButtonEigenschaften
            // 
            this.simpleButtonEigenschaften.Location = new System.Drawing.Point(4, 61);
            this.simpleButtonEigenschaften.Name = "simpleButtonEigenschaften";
            this.simpleButtonEigenschaften.Size = new System.Drawing.Size(81, 23);
            this.simpleButtonEigenschaften.TabIndex = 4;
            this.simpleButtonEigenschaften.Text = "Feinsteuerung";
            this.simpleButtonEigenschaften.Click += new System.EventHandler(this.simpleButtonEigenschaften_Click);
            // 
            // treeListProgrammpunkte
            // 
            this.treeListProgrammpunkte.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.treeListProgrammpunkte.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.treeListProgrammpunkte.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.treeListProgrammpunkte.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.treeListProgrammpunkte.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.Blue;
            this.treeListProgrammpunkte.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.treeListProgrammpunkte.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.Yellow;
            this.treeListProgrammpunkte.Appearance.SelectedRow.BorderColor = System.Drawing.Color.Red;
            this.treeListProgrammpunkte.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.treeListProgrammpunkte.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeListProgrammpunkte.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            treeListColumnBezeichnung});
            this.treeListProgrammpunkte.Location = new System.Drawing.Point(0, 116);
            this.treeListProgrammpunkte.Name = "treeListProgrammpunkte";
            this.treeListProgrammpunkte.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeListProgrammpunkte.OptionsBehavior.Editable = false;
            this.treeListProgrammpunkte.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.treeListProgrammpunkte.OptionsBehavior.ResizeNodes = false;
            this.treeListProgrammpunkte.OptionsBehavior.UseTabKey = true;
            this.treeListProgrammpunkte.OptionsMenu.EnableColumnMenu = false;
            this.treeListProgrammpunkte.OptionsMenu.EnableFooterMenu = false;
            this.treeListProgrammpunkte.OptionsView.ShowColumns = false;
            this.treeListProgrammpunkte.OptionsView.ShowHorzLines = false;
            this.treeListProgrammpunkte.OptionsView.ShowIndicator = false;
            this.treeListProgrammpunkte.OptionsView.ShowVertLines = false;
            this.treeListProgrammpunkte.SelectImageList = this.imageCollectionTree;
            this.treeListProgrammpunkte.Size = new System.Drawing.Size(392, 294);
            this.treeListProgrammpunkte.TabIndex = 5;
            this.treeListProgrammpunkte.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListProgrammpunkte_GetSelectImage);
            this.treeListProgrammpunkte.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListProgrammpunkte_FocusedNodeChanged);
            this.treeListProgrammpunkte.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeListProgrammpunkte_CompareNodeValues);
            this.treeListProgrammpunkte.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListProgrammpunkte_CustomDrawNodeCell);
            this.treeListProgrammpunkte.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.treeListProgrammpunkte_FilterNode);
            // 
            // imageCollectionTree
            // 
            this.imageCollectionTree.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionTree.ImageStream")));
            this.imageCollectionTree.Images.SetKeyName(0, "Ordner_Geschlossen");
            this.imageCollectionTree.Images.SetKeyName(1, "Ordner_Offen");
            this.imageCollectionTree.Images.SetKeyName(2, "WorkItem");
            this.imageCollectionTree.Images.SetKeyName(3, "Auswertung");
            this.imageCollectionTree.Images.SetKeyName(4, "Dialog");
            this.imageCollectionTree.Images.SetKeyName(5, "Formular");
            this.imageCollectionTree.Images.SetKeyName(6, "OfficeManager");
            this.imageCollectionTree.Images.SetKeyName(7, "Vorgangsarbeitschritt");
            this.imageCollectionTree.Images.SetKeyName(8, "Dokument");
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // textEditFilter
            // 
            this.textEditFilter.Location = new System.Drawing.Point(38, 90);
            this.textEditFilter.Name = "textEditFilter";
            this.textEditFilter.Size = new System.Drawing.Size(354, 20);
            this.textEditFilter.TabIndex = 6;
            this.textEditFilter.EditValueChanged += new System.EventHandler(this.textEditFilter_EditValueChanged);
            // 
            // labelControlFilter
            // 
            this.labelControlFilter.Location = new System.Drawing.Point(4, 93);
            this.labelControlFilter.Name = "labelControlFilter";
            this.labelControlFilter.Size = new System.Drawing.Size(28, 13);
            this.labelControlFilter.TabIndex = 7;
            this.labelControlFilter.Text = "Filter:";
            // 
            // ArbeitsschrittEigenschaftenUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlFilter);
            this.Controls.Add(this.textEditFilter);
            this.Controls.Add(this.treeListProgrammpunkte);
            this.Controls.Add(this.simpleButtonEigenschaften);
            this.Controls.Add(this.textEditBezeichnung);
            this.Controls.Add(this.labelControlBezeichnung);
            this.Name = "ArbeitsschrittEigenschaftenUserControl";
            this.Size = new System.Drawing.Size(395, 414);
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListProgrammpunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditBezeichnung;
        private DevExpress.XtraEditors.LabelControl labelControlBezeichnung;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEigenschaften;
        private DevExpress.XtraTreeList.TreeList treeListProgrammpunkte;
        private DevExpress.Utils.ImageCollection imageCollectionTree;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.TextEdit textEditFilter;
        private DevExpress.XtraEditors.LabelControl labelControlFilter;
    }
}
