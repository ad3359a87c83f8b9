namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    partial class OrdnerEigenschaftenUserControl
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
            this.labelControlBezeichnung = new DevExpress.XtraEditors.LabelControl();
            this.textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDefaultOpen = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditVorgangskette = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDefaultOpen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVorgangskette.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlBezeichnung
            // 
            this.labelControlBezeichnung.Location = new System.Drawing.Point(4, 16);
            this.labelControlBezeichnung.Name = "labelControlBezeichnung";
            this.labelControlBezeichnung.Size = new System.Drawing.Size(60, 13);
            this.labelControlBezeichnung.TabIndex = 0;
            this.labelControlBezeichnung.Text = "Bezeichnung";
            // 
            // textEditBezeichnung
            // 
            this.textEditBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditBezeichnung.Location = new System.Drawing.Point(4, 36);
            this.textEditBezeichnung.Name = "textEditBezeichnung";
            this.textEditBezeichnung.Size = new System.Drawing.Size(391, 20);
            this.textEditBezeichnung.TabIndex = 1;
            this.textEditBezeichnung.Enter += new System.EventHandler(this.textEditBezeichnung_Enter);
            this.textEditBezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditBezeichnung_KeyDown);
            // 
            // checkEditDefaultOpen
            // 
            this.checkEditDefaultOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditDefaultOpen.Location = new System.Drawing.Point(4, 63);
            this.checkEditDefaultOpen.Name = "checkEditDefaultOpen";
            this.checkEditDefaultOpen.Properties.Caption = "Ordner beim Start aufklappen";
            this.checkEditDefaultOpen.Size = new System.Drawing.Size(391, 19);
            this.checkEditDefaultOpen.TabIndex = 2;
            // 
            // checkEditVorgangskette
            // 
            this.checkEditVorgangskette.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditVorgangskette.Location = new System.Drawing.Point(4, 89);
            this.checkEditVorgangskette.Name = "checkEditVorgangskette";
            this.checkEditVorgangskette.Properties.Caption = "Ordner ist Vorgangskette";
            this.checkEditVorgangskette.Size = new System.Drawing.Size(389, 19);
            this.checkEditVorgangskette.TabIndex = 3;
            // 
            // OrdnerEigenschaftenUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditVorgangskette);
            this.Controls.Add(this.checkEditDefaultOpen);
            this.Controls.Add(this.textEditBezeichnung);
            this.Controls.Add(this.labelControlBezeichnung);
            this.Name = "OrdnerEigenschaftenUserControl";
            this.Size = new System.Drawing.Size(398, 514);
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDefaultOpen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVorgangskette.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlBezeichnung;
        private DevExpress.XtraEditors.TextEdit textEditBezeichnung;
        private DevExpress.XtraEditors.CheckEdit checkEditDefaultOpen;
        private DevExpress.XtraEditors.CheckEdit checkEditVorgangskette;
    }
}
