namespace Dorrinex.EnterpriseManager.Plugin.LicenseMgmt
{
    partial class PluginLicenseMgmtCtrl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnStore = new DevExpress.XtraEditors.SimpleButton();
            this.cboDatabases = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLicenseName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLicenseId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValidArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActivePlanName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDatabases.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnStore);
            this.groupControl1.Controls.Add(this.cboDatabases);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.gridControl1);
            this.groupControl1.Location = new System.Drawing.Point(22, 20);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(785, 425);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Sychronisation Lizenzstatus verwalten";
            // 
            // btnStore
            // 
            this.btnStore.Enabled = false;
            this.btnStore.Location = new System.Drawing.Point(363, 26);
            this.btnStore.Name = "btnStore";
            this.btnStore.Size = new System.Drawing.Size(94, 23);
            this.btnStore.TabIndex = 4;
            this.btnStore.Text = "Übernehmen";
            this.btnStore.Click += new System.EventHandler(this.btnStore_Click);
            // 
            // cboDatabases
            // 
            this.cboDatabases.Location = new System.Drawing.Point(123, 28);
            this.cboDatabases.Name = "cboDatabases";
            this.cboDatabases.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDatabases.Size = new System.Drawing.Size(234, 20);
            this.cboDatabases.TabIndex = 3;
            this.cboDatabases.SelectedIndexChanged += new System.EventHandler(this.cboDatabases_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Datenbank auswählen";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl1.Location = new System.Drawing.Point(2, 55);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(781, 368);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "LicenseList";
            this.bindingSource1.DataSource = typeof(PluginLicenseMgmtCtrl);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLicenseName,
            this.colProductName,
            this.colLicenseId,
            this.colValidArea,
            this.colStatus,
            this.colActivePlanName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // colLicenseName
            // 
            this.colLicenseName.Caption = "Lizenz";
            this.colLicenseName.FieldName = "LicenseName";
            this.colLicenseName.Name = "colLicenseName";
            this.colLicenseName.OptionsColumn.AllowEdit = false;
            this.colLicenseName.Visible = true;
            this.colLicenseName.VisibleIndex = 0;
            this.colLicenseName.Width = 100;
            // 
            // colProductName
            // 
            this.colProductName.Caption = "Artikelname";
            this.colProductName.FieldName = "ProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.AllowEdit = false;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 1;
            this.colProductName.Width = 117;
            // 
            // colLicenseId
            // 
            this.colLicenseId.Caption = "Lizenz-ID (SDN)";
            this.colLicenseId.FieldName = "LicenseId";
            this.colLicenseId.Name = "colLicenseId";
            this.colLicenseId.OptionsColumn.AllowEdit = false;
            this.colLicenseId.Visible = true;
            this.colLicenseId.VisibleIndex = 2;
            this.colLicenseId.Width = 117;
            // 
            // colValidArea
            // 
            this.colValidArea.Caption = "Gültiger Wertebereich";
            this.colValidArea.FieldName = "ValidArea";
            this.colValidArea.Name = "colValidArea";
            this.colValidArea.OptionsColumn.AllowEdit = false;
            this.colValidArea.ToolTip = "0-1: 0=inaktiv, 1=aktiv | 0-3: 0=inaktiv, 1=aktiv in AOC, 2=aktiv in SDN, 3=aktiv";
            this.colValidArea.Visible = true;
            this.colValidArea.VisibleIndex = 3;
            this.colValidArea.Width = 117;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Aktueller Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 4;
            this.colStatus.Width = 122;
            // 
            // colActivePlanName
            // 
            this.colActivePlanName.Caption = "Aktiver Plan";
            this.colActivePlanName.FieldName = "ActivePlanName";
            this.colActivePlanName.Name = "colActivePlanName";
            this.colActivePlanName.OptionsColumn.AllowEdit = false;
            this.colActivePlanName.Visible = true;
            this.colActivePlanName.VisibleIndex = 1;
            this.colActivePlanName.Width = 117;
            // 
            // PluginLicenseMgmtCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "PluginLicenseMgmtCtrl";
            this.Size = new System.Drawing.Size(834, 474);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDatabases.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboDatabases;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colLicenseId;
        private DevExpress.XtraGrid.Columns.GridColumn colValidArea;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colActivePlanName;
        private DevExpress.XtraEditors.SimpleButton btnStore;
        private DevExpress.XtraGrid.Columns.GridColumn colLicenseName;
    }
}
