namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    partial class PruefschrittEigenschaftenUserControl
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
        /// Erforderliche Methode für die Designeruntersttzung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlNotiz = new DevExpress.XtraEditors.LabelControl();
            this.memoEditNotiz = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNotiz.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(3, 14);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(60, 13);
            this.labelControlName.TabIndex = 0;
            this.labelControlName.Text = "Bezeichnung";
            // 
            // textEditName
            // 
            this.textEditName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textEditName.Location = new System.Drawing.Point(4, 34);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(388, 20);
            this.textEditName.TabIndex = 1;
            this.textEditName.Enter += new System.EventHandler(this.textEditName_Enter);
            this.textEditName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditName_KeyDown);
            // 
            // labelControlNotiz
            // 
            this.labelControlNotiz.Location = new System.Drawing.Point(4, 61);
            this.labelControlNotiz.Name = "labelControlNotiz";
            this.labelControlNotiz.Size = new System.Drawing.Size(24, 13);
            this.labelControlNotiz.TabIndex = 2;
            this.labelControlNotiz.Text = "Notiz";
            // 
            // memoEditNotiz
            // 
            this.memoEditNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.memoEditNotiz.Location = new System.Drawing.Point(4, 81);
            this.memoEditNotiz.Name = "memoEditNotiz";
            this.memoEditNotiz.Size = new System.Drawing.Size(388, 330);
            this.memoEditNotiz.TabIndex = 3;
            // 
            // PruefschrittEigenschaftenUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.memoEditNotiz);
            this.Controls.Add(this.labelControlNotiz);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Name = "PruefschrittEigenschaftenUserControl";
            this.Size = new System.Drawing.Size(395, 414);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNotiz.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControlNotiz;
        private DevExpress.XtraEditors.MemoEdit memoEditNotiz;
    }
}
