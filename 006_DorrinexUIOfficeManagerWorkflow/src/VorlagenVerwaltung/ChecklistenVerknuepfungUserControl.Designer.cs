namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    partial class ChecklistenVerknuepfungUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChecklistenVerknuepfungUserControl));
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.groupControlVerknuepfungen = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNeu = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlVerknuepfungen = new DevExpress.XtraGrid.GridControl();
            this.checklistenVerknuepfungBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewVerknuepfungen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheckliste = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArbeitsschritt = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerknuepfungen)).BeginInit();
            this.groupControlVerknuepfungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVerknuepfungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistenVerknuepfungBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVerknuepfungen)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditName
            // 
            this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditName.Location = new System.Drawing.Point(4, 35);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(388, 20);
            this.textEditName.TabIndex = 3;
            this.textEditName.Enter += new System.EventHandler(this.textEditName_Enter);
            this.textEditName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditName_KeyDown);
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(3, 15);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(60, 13);
            this.labelControlName.TabIndex = 2;
            this.labelControlName.Text = "Bezeichnung";
            // 
            // groupControlVerknuepfungen
            // 
            this.groupControlVerknuepfungen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlVerknuepfungen.Controls.Add(this.simpleButtonLoeschen);
            this.groupControlVerknuepfungen.Controls.Add(this.simpleButtonNeu);
            this.groupControlVerknuepfungen.Controls.Add(this.gridControlVerknuepfungen);
            this.groupControlVerknuepfungen.Location = new System.Drawing.Point(4, 62);
            this.groupControlVerknuepfungen.Name = "groupControlVerknuepfungen";
            this.groupControlVerknuepfungen.Size = new System.Drawing.Size(388, 349);
            this.groupControlVerknuepfungen.TabIndex = 4;
            this.groupControlVerknuepfungen.Text = "Checklisten Auswahl";
            // 
            // simpleButtonLoeschen
            // 
            this.simpleButtonLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonLoeschen.Image")));
            this.simpleButtonLoeschen.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonLoeschen.Location = new System.Drawing.Point(361, 54);
            this.simpleButtonLoeschen.Name = "simpleButtonLoeschen";
            this.simpleButtonLoeschen.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonLoeschen.TabIndex = 2;
            this.simpleButtonLoeschen.Click += new System.EventHandler(this.simpleButtonLoeschen_Click);
            // 
            // simpleButtonNeu
            // 
            this.simpleButtonNeu.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonNeu.Image")));
            this.simpleButtonNeu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonNeu.Location = new System.Drawing.Point(361, 26);
            this.simpleButtonNeu.Name = "simpleButtonNeu";
            this.simpleButtonNeu.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonNeu.TabIndex = 1;
            this.simpleButtonNeu.Click += new System.EventHandler(this.simpleButtonNeu_Click);
            // 
            // gridControlVerknuepfungen
            // 
            this.gridControlVerknuepfungen.DataSource = this.checklistenVerknuepfungBindingSource;
            this.gridControlVerknuepfungen.Location = new System.Drawing.Point(6, 26);
            this.gridControlVerknuepfungen.MainView = this.gridViewVerknuepfungen;
            this.gridControlVerknuepfungen.Name = "gridControlVerknuepfungen";
            this.gridControlVerknuepfungen.Size = new System.Drawing.Size(349, 318);
            this.gridControlVerknuepfungen.TabIndex = 0;
            this.gridControlVerknuepfungen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVerknuepfungen});
            // 
            // checklistenVerknuepfungBindingSource
            // 
            this.checklistenVerknuepfungBindingSource.DataSource = typeof(Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung.ChecklistenVerknuepfung);
            // 
            // gridViewVerknuepfungen
            // 
            this.gridViewVerknuepfungen.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(251)))));
            this.gridViewVerknuepfungen.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewVerknuepfungen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheckliste,
            this.colArbeitsschritt});
            this.gridViewVerknuepfungen.GridControl = this.gridControlVerknuepfungen;
            this.gridViewVerknuepfungen.Name = "gridViewVerknuepfungen";
            this.gridViewVerknuepfungen.OptionsBehavior.Editable = false;
            this.gridViewVerknuepfungen.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewVerknuepfungen.OptionsCustomization.AllowFilter = false;
            this.gridViewVerknuepfungen.OptionsCustomization.AllowGroup = false;
            this.gridViewVerknuepfungen.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewVerknuepfungen.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewVerknuepfungen.OptionsFilter.AllowFilterEditor = false;
            this.gridViewVerknuepfungen.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewVerknuepfungen.OptionsFind.AllowFindPanel = false;
            this.gridViewVerknuepfungen.OptionsFind.ShowCloseButton = false;
            this.gridViewVerknuepfungen.OptionsMenu.EnableColumnMenu = false;
            this.gridViewVerknuepfungen.OptionsMenu.EnableFooterMenu = false;
            this.gridViewVerknuepfungen.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewVerknuepfungen.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewVerknuepfungen.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewVerknuepfungen.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewVerknuepfungen.OptionsView.ShowGroupPanel = false;
            this.gridViewVerknuepfungen.OptionsView.ShowIndicator = false;
            // 
            // colCheckliste
            // 
            this.colCheckliste.FieldName = "Checkliste";
            this.colCheckliste.Name = "colCheckliste";
            this.colCheckliste.Visible = true;
            this.colCheckliste.VisibleIndex = 0;
            // 
            // colArbeitsschritt
            // 
            this.colArbeitsschritt.FieldName = "Arbeitsschritt";
            this.colArbeitsschritt.Name = "colArbeitsschritt";
            this.colArbeitsschritt.Visible = true;
            this.colArbeitsschritt.VisibleIndex = 1;
            // 
            // ChecklistenVerknuepfungUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlVerknuepfungen);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Name = "ChecklistenVerknuepfungUserControl";
            this.Size = new System.Drawing.Size(395, 414);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerknuepfungen)).EndInit();
            this.groupControlVerknuepfungen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVerknuepfungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checklistenVerknuepfungBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVerknuepfungen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.GroupControl groupControlVerknuepfungen;
        private DevExpress.XtraGrid.GridControl gridControlVerknuepfungen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVerknuepfungen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoeschen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNeu;
        private System.Windows.Forms.BindingSource checklistenVerknuepfungBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckliste;
        private DevExpress.XtraGrid.Columns.GridColumn colArbeitsschritt;
    }
}
