namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    partial class ArbeitsschritteUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barOptions;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelSelektion;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection resourceImageCollection24;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeu;
        private DevExpress.XtraTreeList.TreeList treeListArbeitsschritte;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEigenschaften;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNachOben;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNachUnten;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBezeichnung;
        private DevExpress.Utils.ImageCollection imageCollectionArbeitsschritte;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuWorkitem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuTaetigkeit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuPruefschritt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuOrdner;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNeuCheckliste;
        private DevExpress.XtraBars.PopupMenu popupMenuNeu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArbeitsschritteUserControl));
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barOptions = new DevExpress.XtraBars.Bar();
            this.barButtonItemNeu = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuNeu = new DevExpress.XtraBars.PopupMenu();
            this.barButtonItemNeuWorkitem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNeuTaetigkeit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNeuPruefschritt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNeuOrdner = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNeuCheckliste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEigenschaften = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNachOben = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNachUnten = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.dockPanelSelektion = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.resourceImageCollection24 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this.treeListArbeitsschritte = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnBezeichnung = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollectionArbeitsschritte = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNeu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanelSelektion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListArbeitsschritte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionArbeitsschritte)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barOptions});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Images = this.resourceImageCollection24;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNeu,
            this.barButtonItemEigenschaften,
            this.barButtonItemLoeschen,
            this.barButtonItemNachOben,
            this.barButtonItemNachUnten,
            this.barButtonItemNeuWorkitem,
            this.barButtonItemNeuTaetigkeit,
            this.barButtonItemNeuPruefschritt,
            this.barButtonItemNeuOrdner,
            this.barButtonItemNeuCheckliste});
            this.barManager1.MaxItemId = 14;
            // 
            // barOptions
            // 
            this.barOptions.BarName = "Tools";
            this.barOptions.DockCol = 0;
            this.barOptions.DockRow = 0;
            this.barOptions.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEigenschaften),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLoeschen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNachOben, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNachUnten)});
            this.barOptions.OptionsBar.AllowQuickCustomization = false;
            this.barOptions.OptionsBar.DisableClose = true;
            this.barOptions.OptionsBar.DisableCustomization = true;
            this.barOptions.OptionsBar.DrawDragBorder = false;
            this.barOptions.OptionsBar.UseWholeRow = true;
            this.barOptions.Text = "Tools";
            // 
            // barButtonItemNeu
            // 
            this.barButtonItemNeu.ActAsDropDown = true;
            this.barButtonItemNeu.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemNeu.Caption = "Neu";
            this.barButtonItemNeu.DropDownControl = this.popupMenuNeu;
            this.barButtonItemNeu.Id = 0;
            this.barButtonItemNeu.ImageIndex = 53;
            this.barButtonItemNeu.Name = "barButtonItemNeu";
            // 
            // popupMenuNeu
            // 
            this.popupMenuNeu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeuWorkitem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeuTaetigkeit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeuPruefschritt),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeuOrdner),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNeuCheckliste)});
            this.popupMenuNeu.Manager = this.barManager1;
            this.popupMenuNeu.Name = "popupMenuNeu";
            // 
            // barButtonItemNeuWorkitem
            // 
            this.barButtonItemNeuWorkitem.Caption = "Neuen Arbeitsschritt hinzufügen";
            this.barButtonItemNeuWorkitem.Id = 9;
            this.barButtonItemNeuWorkitem.Name = "barButtonItemNeuWorkitem";
            this.barButtonItemNeuWorkitem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuWorkitem_ItemClick);
            // 
            // barButtonItemNeuTaetigkeit
            // 
            this.barButtonItemNeuTaetigkeit.Caption = "Neue Arbeitsanweisung hinzufügen";
            this.barButtonItemNeuTaetigkeit.Id = 10;
            this.barButtonItemNeuTaetigkeit.Name = "barButtonItemNeuTaetigkeit";
            this.barButtonItemNeuTaetigkeit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuTaetigkeit_ItemClick);
            // 
            // barButtonItemNeuPruefschritt
            // 
            this.barButtonItemNeuPruefschritt.Caption = "Neuen manuellen Prüfschritt hinzufügen";
            this.barButtonItemNeuPruefschritt.Id = 11;
            this.barButtonItemNeuPruefschritt.Name = "barButtonItemNeuPruefschritt";
            this.barButtonItemNeuPruefschritt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuPruefschritt_ItemClick);
            // 
            // barButtonItemNeuOrdner
            // 
            this.barButtonItemNeuOrdner.Caption = "Neuen Ordner hinzufügen";
            this.barButtonItemNeuOrdner.Id = 12;
            this.barButtonItemNeuOrdner.Name = "barButtonItemNeuOrdner";
            this.barButtonItemNeuOrdner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuOrdner_ItemClick);
            // 
            // barButtonItemNeuCheckliste
            // 
            this.barButtonItemNeuCheckliste.Caption = "Neue Checklisten-Verknüpfung hinzufügen";
            this.barButtonItemNeuCheckliste.Id = 13;
            this.barButtonItemNeuCheckliste.Name = "barButtonItemNeuCheckliste";
            this.barButtonItemNeuCheckliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuCheckliste_ItemClick);
            // 
            // barButtonItemEigenschaften
            // 
            this.barButtonItemEigenschaften.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemEigenschaften.Caption = "Eigenschaften";
            this.barButtonItemEigenschaften.Id = 5;
            this.barButtonItemEigenschaften.ImageIndex = 84;
            this.barButtonItemEigenschaften.Name = "barButtonItemEigenschaften";
            this.barButtonItemEigenschaften.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEigenschaften_DownChanged);
            // 
            // barButtonItemLoeschen
            // 
            this.barButtonItemLoeschen.Caption = "Löschen";
            this.barButtonItemLoeschen.Id = 6;
            this.barButtonItemLoeschen.ImageIndex = 59;
            this.barButtonItemLoeschen.Name = "barButtonItemLoeschen";
            this.barButtonItemLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLoeschen_ItemClick);
            // 
            // barButtonItemNachOben
            // 
            this.barButtonItemNachOben.Caption = "Nach oben";
            this.barButtonItemNachOben.Id = 7;
            this.barButtonItemNachOben.ImageIndex = 12;
            this.barButtonItemNachOben.Name = "barButtonItemNachOben";
            this.barButtonItemNachOben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNachOben_ItemClick);
            // 
            // barButtonItemNachUnten
            // 
            this.barButtonItemNachUnten.Caption = "Nach unten";
            this.barButtonItemNachUnten.Id = 8;
            this.barButtonItemNachUnten.ImageIndex = 11;
            this.barButtonItemNachUnten.Name = "barButtonItemNachUnten";
            this.barButtonItemNachUnten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNachUnten_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(932, 39);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 540);
            this.barDockControlBottom.Size = new System.Drawing.Size(932, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 39);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 501);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(932, 39);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 501);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelSelektion});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanelSelektion
            // 
            this.dockPanelSelektion.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.dockPanelSelektion.Appearance.Options.UseBackColor = true;
            this.dockPanelSelektion.Controls.Add(this.dockPanel1_Container);
            this.dockPanelSelektion.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelSelektion.ID = new System.Guid("59bef137-6c39-4dcd-a781-5c9bbc0caf8a");
            this.dockPanelSelektion.Location = new System.Drawing.Point(529, 39);
            this.dockPanelSelektion.Name = "dockPanelSelektion";
            this.dockPanelSelektion.OriginalSize = new System.Drawing.Size(403, 200);
            this.dockPanelSelektion.Size = new System.Drawing.Size(403, 501);
            this.dockPanelSelektion.Text = "Eigenschaften";
            this.dockPanelSelektion.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockPanelSelektion_ClosingPanel);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(395, 474);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // resourceImageCollection24
            // 
            this.resourceImageCollection24.ImageSize = new System.Drawing.Size(24, 24);
            this.resourceImageCollection24.ImageStream = null;
            this.resourceImageCollection24.ListKey = "Images24";
            // 
            // treeListArbeitsschritte
            // 
            this.treeListArbeitsschritte.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnBezeichnung});
            this.treeListArbeitsschritte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListArbeitsschritte.Location = new System.Drawing.Point(0, 39);
            this.treeListArbeitsschritte.Name = "treeListArbeitsschritte";
            this.treeListArbeitsschritte.OptionsBehavior.Editable = false;
            this.treeListArbeitsschritte.OptionsView.ShowColumns = false;
            this.treeListArbeitsschritte.OptionsView.ShowHorzLines = false;
            this.treeListArbeitsschritte.OptionsView.ShowIndicator = false;
            this.treeListArbeitsschritte.OptionsView.ShowVertLines = false;
            this.treeListArbeitsschritte.SelectImageList = this.imageCollectionArbeitsschritte;
            this.treeListArbeitsschritte.Size = new System.Drawing.Size(529, 501);
            this.treeListArbeitsschritte.TabIndex = 5;
            this.treeListArbeitsschritte.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListArbeitsschritte_GetSelectImage);
            this.treeListArbeitsschritte.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListArbeitsschritte_FocusedNodeChanged);
            this.treeListArbeitsschritte.DoubleClick += new System.EventHandler(this.treeListArbeitsschritte_DoubleClick);
            // 
            // treeListColumnBezeichnung
            // 
            this.treeListColumnBezeichnung.Caption = "Arbeitsschritte";
            this.treeListColumnBezeichnung.FieldName = "Bezeichnung";
            this.treeListColumnBezeichnung.MinWidth = 33;
            this.treeListColumnBezeichnung.Name = "treeListColumnBezeichnung";
            this.treeListColumnBezeichnung.Visible = true;
            this.treeListColumnBezeichnung.VisibleIndex = 0;
            // 
            // imageCollectionArbeitsschritte
            // 
            this.imageCollectionArbeitsschritte.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionArbeitsschritte.ImageStream")));
            this.imageCollectionArbeitsschritte.Images.SetKeyName(0, "Ordner_Geschlossen");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(1, "Ordner_Offen");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(2, "WorkItem");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(3, "Auswertung");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(4, "Dialog");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(5, "Formular");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(6, "OfficeManager");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(7, "Vorgangsarbeitschritt");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(8, "Dokument");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(9, "Fragestellung");
            this.imageCollectionArbeitsschritte.Images.SetKeyName(10, "Pruefschritte");
            // 
            // ArbeitsschritteUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListArbeitsschritte);
            this.Controls.Add(this.dockPanelSelektion);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ArbeitsschritteUserControl";
            this.Size = new System.Drawing.Size(932, 540);
            this.Load += new System.EventHandler(this.ArbeitsschritteUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNeu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanelSelektion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListArbeitsschritte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionArbeitsschritte)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
