namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    partial class VorlagenBearbeitungUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.Columns.GridColumn gridColumnBeschreibung;
            DevExpress.XtraGrid.Columns.GridColumn gridColumnFormel;
            DevExpress.XtraGrid.Columns.GridColumn gridColumnBezeichnung;
            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnEigenschaft;
            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnVorbelegung;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenBearbeitungUserControl));
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.arbeitsschritteUserControl1 = new ArbeitsschritteUserControl();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlBereich = new DevExpress.XtraEditors.LabelControl();
            this.textEditBereich = new DevExpress.XtraEditors.TextEdit();
            this.checkEditVerwaltungsVorgang = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUnterstuetzung = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAutoCheck = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControlEigenschaften = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageAllgemein = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlSchluesselwoerter = new DevExpress.XtraEditors.GroupControl();
            this.gridControlSchluessel = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchluessel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonUntenS = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonObenS = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNeuS = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLoeschenS = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlKanzlei = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonUntenK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonObenK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLoeschenK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNeuK = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlKanzlei = new DevExpress.XtraGrid.GridControl();
            this.gridViewKanzlei = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControlEigenschaften = new DevExpress.XtraEditors.GroupControl();
            this.treeListEigenschaften = new DevExpress.XtraTreeList.TreeList();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollectionEigenschaften = new DevExpress.Utils.ImageCollection(this.components);
            this.xtraTabPageWorkitems = new DevExpress.XtraTab.XtraTabPage();
            gridColumnBeschreibung = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFormel = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            treeListColumnEigenschaft = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnVorbelegung = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBereich.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVerwaltungsVorgang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterstuetzung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlEigenschaften)).BeginInit();
            this.xtraTabControlEigenschaften.SuspendLayout();
            this.xtraTabPageAllgemein.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchluesselwoerter)).BeginInit();
            this.groupControlSchluesselwoerter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchluessel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchluessel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlKanzlei)).BeginInit();
            this.groupControlKanzlei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKanzlei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKanzlei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEigenschaften)).BeginInit();
            this.groupControlEigenschaften.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListEigenschaften)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionEigenschaften)).BeginInit();
            this.xtraTabPageWorkitems.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumnBeschreibung
            // 
            gridColumnBeschreibung.Caption = "Beschreibung";
            gridColumnBeschreibung.FieldName = "Name";
            gridColumnBeschreibung.Name = "gridColumnBeschreibung";
            gridColumnBeschreibung.Visible = true;
            gridColumnBeschreibung.VisibleIndex = 1;
            gridColumnBeschreibung.Width = 320;
            // 
            // gridColumnFormel
            // 
            gridColumnFormel.Caption = "Formel";
            gridColumnFormel.FieldName = "Nr";
            gridColumnFormel.Name = "gridColumnFormel";
            gridColumnFormel.Visible = true;
            gridColumnFormel.VisibleIndex = 0;
            gridColumnFormel.Width = 80;
            // 
            // gridColumnBezeichnung
            // 
            gridColumnBezeichnung.Caption = "Schlüsselwort";
            gridColumnBezeichnung.FieldName = "Bezeichnung";
            gridColumnBezeichnung.Name = "gridColumnBezeichnung";
            gridColumnBezeichnung.Visible = true;
            gridColumnBezeichnung.VisibleIndex = 0;
            gridColumnBezeichnung.Width = 320;
            // 
            // treeListColumnEigenschaft
            // 
            treeListColumnEigenschaft.Caption = "Eigenschaft";
            treeListColumnEigenschaft.FieldName = "Bezeichnung";
            treeListColumnEigenschaft.MinWidth = 33;
            treeListColumnEigenschaft.Name = "treeListColumnEigenschaft";
            treeListColumnEigenschaft.OptionsColumn.AllowEdit = false;
            treeListColumnEigenschaft.OptionsColumn.AllowMove = false;
            treeListColumnEigenschaft.OptionsColumn.AllowMoveToCustomizationForm = false;
            treeListColumnEigenschaft.OptionsColumn.AllowSort = false;
            treeListColumnEigenschaft.Visible = true;
            treeListColumnEigenschaft.VisibleIndex = 0;
            // 
            // treeListColumnVorbelegung
            // 
            treeListColumnVorbelegung.Caption = "Vorbelegung";
            treeListColumnVorbelegung.FieldName = "Vorbelegung";
            treeListColumnVorbelegung.Name = "treeListColumnVorbelegung";
            treeListColumnVorbelegung.Visible = true;
            treeListColumnVorbelegung.VisibleIndex = 1;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Abfrage bei Start des Vorgangs",
            "Dynamische Belegung"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemComboBox1.ValidateOnEnterKey = true;
            // 
            // arbeitsschritteUserControl1
            // 
            this.arbeitsschritteUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbeitsschritteUserControl1.Location = new System.Drawing.Point(0, 0);
            this.arbeitsschritteUserControl1.Name = "arbeitsschritteUserControl1";
            this.arbeitsschritteUserControl1.Size = new System.Drawing.Size(1040, 482);
            this.arbeitsschritteUserControl1.TabIndex = 0;
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(15, 26);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(27, 13);
            this.labelControlName.TabIndex = 0;
            this.labelControlName.Text = "Name";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(131, 23);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(488, 20);
            this.textEditName.TabIndex = 1;
            // 
            // labelControlBereich
            // 
            this.labelControlBereich.Location = new System.Drawing.Point(15, 53);
            this.labelControlBereich.Name = "labelControlBereich";
            this.labelControlBereich.Size = new System.Drawing.Size(35, 13);
            this.labelControlBereich.TabIndex = 2;
            this.labelControlBereich.Text = "Bereich";
            // 
            // textEditBereich
            // 
            this.textEditBereich.Cursor = System.Windows.Forms.Cursors.Default;
            this.textEditBereich.Location = new System.Drawing.Point(131, 50);
            this.textEditBereich.Name = "textEditBereich";
            this.textEditBereich.Properties.AllowFocused = false;
            this.textEditBereich.Properties.ReadOnly = true;
            this.textEditBereich.Size = new System.Drawing.Size(488, 20);
            this.textEditBereich.TabIndex = 3;
            // 
            // checkEditVerwaltungsVorgang
            // 
            this.checkEditVerwaltungsVorgang.Location = new System.Drawing.Point(131, 77);
            this.checkEditVerwaltungsVorgang.Name = "checkEditVerwaltungsVorgang";
            this.checkEditVerwaltungsVorgang.Properties.Caption = "Vorgang soll nicht gespeichert werden (Verwaltungsvorgang)";
            this.checkEditVerwaltungsVorgang.Size = new System.Drawing.Size(488, 19);
            this.checkEditVerwaltungsVorgang.TabIndex = 4;
            this.checkEditVerwaltungsVorgang.CheckedChanged += new System.EventHandler(this.checkEditVerwaltungsVorgang_CheckedChanged);
            // 
            // checkEditUnterstuetzung
            // 
            this.checkEditUnterstuetzung.Location = new System.Drawing.Point(131, 102);
            this.checkEditUnterstuetzung.Name = "checkEditUnterstuetzung";
            this.checkEditUnterstuetzung.Properties.Caption = "Unterstützungsvorgang";
            this.checkEditUnterstuetzung.Size = new System.Drawing.Size(486, 19);
            this.checkEditUnterstuetzung.TabIndex = 5;
            this.checkEditUnterstuetzung.CheckedChanged += new System.EventHandler(this.checkEditUnterstuetzung_CheckedChanged);
            // 
            // checkEditAutoCheck
            // 
            this.checkEditAutoCheck.Location = new System.Drawing.Point(131, 127);
            this.checkEditAutoCheck.Name = "checkEditAutoCheck";
            this.checkEditAutoCheck.Properties.Caption = "Arbeitsschritte bei Aufruf automatisch abhaken";
            this.checkEditAutoCheck.Size = new System.Drawing.Size(486, 19);
            this.checkEditAutoCheck.TabIndex = 6;
            this.checkEditAutoCheck.CheckedChanged += new System.EventHandler(this.checkEditAutoCheck_CheckedChanged);
            // 
            // xtraTabControlEigenschaften
            // 
            this.xtraTabControlEigenschaften.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraTabControlEigenschaften.Location = new System.Drawing.Point(0, 152);
            this.xtraTabControlEigenschaften.Name = "xtraTabControlEigenschaften";
            this.xtraTabControlEigenschaften.SelectedTabPage = this.xtraTabPageAllgemein;
            this.xtraTabControlEigenschaften.Size = new System.Drawing.Size(1046, 508);
            this.xtraTabControlEigenschaften.TabIndex = 7;
            this.xtraTabControlEigenschaften.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageAllgemein,
            this.xtraTabPageWorkitems});
            this.xtraTabControlEigenschaften.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControlEigenschaften_SelectedPageChanging);
            // 
            // xtraTabPageAllgemein
            // 
            this.xtraTabPageAllgemein.Controls.Add(this.groupControlSchluesselwoerter);
            this.xtraTabPageAllgemein.Controls.Add(this.groupControlKanzlei);
            this.xtraTabPageAllgemein.Controls.Add(this.groupControlEigenschaften);
            this.xtraTabPageAllgemein.Name = "xtraTabPageAllgemein";
            this.xtraTabPageAllgemein.Size = new System.Drawing.Size(1040, 482);
            this.xtraTabPageAllgemein.Text = "Allgemein";
            // 
            // groupControlSchluesselwoerter
            // 
            this.groupControlSchluesselwoerter.Controls.Add(this.gridControlSchluessel);
            this.groupControlSchluesselwoerter.Controls.Add(this.simpleButtonUntenS);
            this.groupControlSchluesselwoerter.Controls.Add(this.simpleButtonObenS);
            this.groupControlSchluesselwoerter.Controls.Add(this.simpleButtonNeuS);
            this.groupControlSchluesselwoerter.Controls.Add(this.simpleButtonLoeschenS);
            this.groupControlSchluesselwoerter.Location = new System.Drawing.Point(478, 250);
            this.groupControlSchluesselwoerter.Name = "groupControlSchluesselwoerter";
            this.groupControlSchluesselwoerter.Size = new System.Drawing.Size(548, 223);
            this.groupControlSchluesselwoerter.TabIndex = 2;
            this.groupControlSchluesselwoerter.Text = "Schlüsselwörter (Inhalte)";
            // 
            // gridControlSchluessel
            // 
            this.gridControlSchluessel.Location = new System.Drawing.Point(6, 29);
            this.gridControlSchluessel.MainView = this.gridViewSchluessel;
            this.gridControlSchluessel.Name = "gridControlSchluessel";
            this.gridControlSchluessel.Size = new System.Drawing.Size(400, 189);
            this.gridControlSchluessel.TabIndex = 5;
            this.gridControlSchluessel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSchluessel});
            // 
            // gridViewSchluessel
            // 
            this.gridViewSchluessel.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(235, 236, 251);
            this.gridViewSchluessel.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewSchluessel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumnBezeichnung});
            this.gridViewSchluessel.GridControl = this.gridControlSchluessel;
            this.gridViewSchluessel.Name = "gridViewSchluessel";
            this.gridViewSchluessel.OptionsBehavior.Editable = false;
            this.gridViewSchluessel.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSchluessel.OptionsCustomization.AllowFilter = false;
            this.gridViewSchluessel.OptionsCustomization.AllowGroup = false;
            this.gridViewSchluessel.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewSchluessel.OptionsCustomization.AllowSort = false;
            this.gridViewSchluessel.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewSchluessel.OptionsFilter.AllowFilterEditor = false;
            this.gridViewSchluessel.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewSchluessel.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSchluessel.OptionsMenu.EnableFooterMenu = false;
            this.gridViewSchluessel.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewSchluessel.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSchluessel.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSchluessel.OptionsView.ShowGroupPanel = false;
            this.gridViewSchluessel.OptionsView.ShowIndicator = false;
            // 
            // simpleButtonUntenS
            // 
            this.simpleButtonUntenS.Location = new System.Drawing.Point(423, 85);
            this.simpleButtonUntenS.Name = "simpleButtonUntenS";
            this.simpleButtonUntenS.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonUntenS.TabIndex = 8;
            this.simpleButtonUntenS.Text = "Nach Unten";
            this.simpleButtonUntenS.Click += new System.EventHandler(this.simpleButtonUntenS_Click);
            // 
            // simpleButtonObenS
            // 
            this.simpleButtonObenS.Location = new System.Drawing.Point(423, 57);
            this.simpleButtonObenS.Name = "simpleButtonObenS";
            this.simpleButtonObenS.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonObenS.TabIndex = 7;
            this.simpleButtonObenS.Text = "Nach Oben";
            this.simpleButtonObenS.Click += new System.EventHandler(this.simpleButtonObenS_Click);
            // 
            // simpleButtonNeuS
            // 
            this.simpleButtonNeuS.Location = new System.Drawing.Point(423, 29);
            this.simpleButtonNeuS.Name = "simpleButtonNeuS";
            this.simpleButtonNeuS.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonNeuS.TabIndex = 5;
            this.simpleButtonNeuS.Text = "Neues Schlüsselwort";
            this.simpleButtonNeuS.Click += new System.EventHandler(this.simpleButtonNeuS_Click);
            // 
            // simpleButtonLoeschenS
            // 
            this.simpleButtonLoeschenS.Location = new System.Drawing.Point(423, 113);
            this.simpleButtonLoeschenS.Name = "simpleButtonLoeschenS";
            this.simpleButtonLoeschenS.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonLoeschenS.TabIndex = 6;
            this.simpleButtonLoeschenS.Text = "Löschen";
            this.simpleButtonLoeschenS.Click += new System.EventHandler(this.simpleButtonLoeschenS_Click);
            // 
            // groupControlKanzlei
            // 
            this.groupControlKanzlei.Controls.Add(this.simpleButtonUntenK);
            this.groupControlKanzlei.Controls.Add(this.simpleButtonObenK);
            this.groupControlKanzlei.Controls.Add(this.simpleButtonLoeschenK);
            this.groupControlKanzlei.Controls.Add(this.simpleButtonNeuK);
            this.groupControlKanzlei.Controls.Add(this.gridControlKanzlei);
            this.groupControlKanzlei.Location = new System.Drawing.Point(478, 21);
            this.groupControlKanzlei.Name = "groupControlKanzlei";
            this.groupControlKanzlei.Size = new System.Drawing.Size(548, 223);
            this.groupControlKanzlei.TabIndex = 1;
            this.groupControlKanzlei.Text = "Kanzleiverbindung Tätigkeitsformeln";
            // 
            // simpleButtonUntenK
            // 
            this.simpleButtonUntenK.Location = new System.Drawing.Point(423, 85);
            this.simpleButtonUntenK.Name = "simpleButtonUntenK";
            this.simpleButtonUntenK.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonUntenK.TabIndex = 4;
            this.simpleButtonUntenK.Text = "Nach Unten";
            this.simpleButtonUntenK.Click += new System.EventHandler(this.simpleButtonUntenK_Click);
            // 
            // simpleButtonObenK
            // 
            this.simpleButtonObenK.Location = new System.Drawing.Point(423, 57);
            this.simpleButtonObenK.Name = "simpleButtonObenK";
            this.simpleButtonObenK.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonObenK.TabIndex = 3;
            this.simpleButtonObenK.Text = "Nach Oben";
            this.simpleButtonObenK.Click += new System.EventHandler(this.simpleButtonObenK_Click);
            // 
            // simpleButtonLoeschenK
            // 
            this.simpleButtonLoeschenK.Location = new System.Drawing.Point(423, 113);
            this.simpleButtonLoeschenK.Name = "simpleButtonLoeschenK";
            this.simpleButtonLoeschenK.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonLoeschenK.TabIndex = 2;
            this.simpleButtonLoeschenK.Text = "Löschen";
            this.simpleButtonLoeschenK.Click += new System.EventHandler(this.simpleButtonLoeschenK_Click);
            // 
            // simpleButtonNeuK
            // 
            this.simpleButtonNeuK.Location = new System.Drawing.Point(423, 29);
            this.simpleButtonNeuK.Name = "simpleButtonNeuK";
            this.simpleButtonNeuK.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonNeuK.TabIndex = 1;
            this.simpleButtonNeuK.Text = "Neue Formel";
            this.simpleButtonNeuK.Click += new System.EventHandler(this.simpleButtonNeuK_Click);
            // 
            // gridControlKanzlei
            // 
            this.gridControlKanzlei.Location = new System.Drawing.Point(6, 29);
            this.gridControlKanzlei.MainView = this.gridViewKanzlei;
            this.gridControlKanzlei.Name = "gridControlKanzlei";
            this.gridControlKanzlei.Size = new System.Drawing.Size(400, 189);
            this.gridControlKanzlei.TabIndex = 0;
            this.gridControlKanzlei.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKanzlei});
            // 
            // gridViewKanzlei
            // 
            this.gridViewKanzlei.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(235, 236, 251);
            this.gridViewKanzlei.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewKanzlei.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumnBeschreibung,
            gridColumnFormel});
            this.gridViewKanzlei.GridControl = this.gridControlKanzlei;
            this.gridViewKanzlei.Name = "gridViewKanzlei";
            this.gridViewKanzlei.OptionsBehavior.Editable = false;
            this.gridViewKanzlei.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewKanzlei.OptionsCustomization.AllowFilter = false;
            this.gridViewKanzlei.OptionsCustomization.AllowGroup = false;
            this.gridViewKanzlei.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewKanzlei.OptionsCustomization.AllowSort = false;
            this.gridViewKanzlei.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewKanzlei.OptionsFilter.AllowFilterEditor = false;
            this.gridViewKanzlei.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewKanzlei.OptionsMenu.EnableColumnMenu = false;
            this.gridViewKanzlei.OptionsMenu.EnableFooterMenu = false;
            this.gridViewKanzlei.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewKanzlei.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKanzlei.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewKanzlei.OptionsView.ShowGroupPanel = false;
            this.gridViewKanzlei.OptionsView.ShowIndicator = false;
            // 
            // groupControlEigenschaften
            // 
            this.groupControlEigenschaften.Controls.Add(this.treeListEigenschaften);
            this.groupControlEigenschaften.Location = new System.Drawing.Point(13, 21);
            this.groupControlEigenschaften.Name = "groupControlEigenschaften";
            this.groupControlEigenschaften.Size = new System.Drawing.Size(459, 452);
            this.groupControlEigenschaften.TabIndex = 0;
            this.groupControlEigenschaften.Text = "Eigenschaften";
            // 
            // treeListEigenschaften
            // 
            this.treeListEigenschaften.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            treeListColumnEigenschaft,
            treeListColumnVorbelegung});
            this.treeListEigenschaften.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListEigenschaften.Location = new System.Drawing.Point(2, 22);
            this.treeListEigenschaften.Name = "treeListEigenschaften";
            this.treeListEigenschaften.OptionsLayout.AddNewColumns = false;
            this.treeListEigenschaften.OptionsView.ShowHorzLines = false;
            this.treeListEigenschaften.OptionsView.ShowIndicator = false;
            this.treeListEigenschaften.OptionsView.ShowVertLines = false;
            this.treeListEigenschaften.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemImageComboBox1});
            this.treeListEigenschaften.SelectImageList = this.imageCollectionEigenschaften;
            this.treeListEigenschaften.Size = new System.Drawing.Size(455, 428);
            this.treeListEigenschaften.TabIndex = 0;
            this.treeListEigenschaften.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListEigenschaften_GetSelectImage);
            this.treeListEigenschaften.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeListEigenschaften_CustomNodeCellEdit);
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Abfrage bei Start des Vorgangs", "$(START)", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Dynamische Belegung", "$(AUTO)", -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // imageCollectionEigenschaften
            // 
            this.imageCollectionEigenschaften.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionEigenschaften.ImageStream")));
            this.imageCollectionEigenschaften.Images.SetKeyName(0, "Ordner-offen.png");
            this.imageCollectionEigenschaften.Images.SetKeyName(1, "Ordner-geschlossen.png");
            this.imageCollectionEigenschaften.Images.SetKeyName(2, "Eintrag.png");
            this.imageCollectionEigenschaften.Images.SetKeyName(3, "Vorgangsarbeitschritt-5.png");
            // 
            // xtraTabPageWorkitems
            // 
            this.xtraTabPageWorkitems.Controls.Add(this.arbeitsschritteUserControl1);
            this.xtraTabPageWorkitems.Name = "xtraTabPageWorkitems";
            this.xtraTabPageWorkitems.Size = new System.Drawing.Size(1040, 482);
            this.xtraTabPageWorkitems.Text = "Arbeitsschritte";
            // 
            // VorlagenBearbeitungUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlEigenschaften);
            this.Controls.Add(this.checkEditAutoCheck);
            this.Controls.Add(this.checkEditUnterstuetzung);
            this.Controls.Add(this.checkEditVerwaltungsVorgang);
            this.Controls.Add(this.textEditBereich);
            this.Controls.Add(this.labelControlBereich);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Name = "VorlagenBearbeitungUserControl";
            this.Size = new System.Drawing.Size(1046, 660);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBereich.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVerwaltungsVorgang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterstuetzung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlEigenschaften)).EndInit();
            this.xtraTabControlEigenschaften.ResumeLayout(false);
            this.xtraTabPageAllgemein.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchluesselwoerter)).EndInit();
            this.groupControlSchluesselwoerter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchluessel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchluessel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlKanzlei)).EndInit();
            this.groupControlKanzlei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKanzlei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKanzlei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEigenschaften)).EndInit();
            this.groupControlEigenschaften.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListEigenschaften)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionEigenschaften)).EndInit();
            this.xtraTabPageWorkitems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControlBereich;
        private DevExpress.XtraEditors.TextEdit textEditBereich;
        private DevExpress.XtraEditors.CheckEdit checkEditVerwaltungsVorgang;
        private DevExpress.XtraEditors.CheckEdit checkEditUnterstuetzung;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoCheck;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlEigenschaften;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAllgemein;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWorkitems;
        private ArbeitsschritteUserControl arbeitsschritteUserControl1;
        private DevExpress.XtraEditors.GroupControl groupControlEigenschaften;
        private DevExpress.XtraEditors.GroupControl groupControlSchluesselwoerter;
        private DevExpress.XtraEditors.GroupControl groupControlKanzlei;
        private DevExpress.XtraGrid.GridControl gridControlKanzlei;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKanzlei;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUntenS;
        private DevExpress.XtraEditors.SimpleButton simpleButtonObenS;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNeuS;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoeschenS;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUntenK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonObenK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoeschenK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNeuK;
        private DevExpress.XtraGrid.GridControl gridControlSchluessel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchluessel;
        private DevExpress.XtraTreeList.TreeList treeListEigenschaften;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.Utils.ImageCollection imageCollectionEigenschaften;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
    }
}
