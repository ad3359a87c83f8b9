/*
 * Modal login dialog that checks the entered user name and password with
 * BbsFactory.BbsManager.AuthenticateUser. It closes with DialogResult.OK only when that check
 * succeeds. The cancel button, also bound to Escape, closes it with Cancel.
 */
using Dorrinex.Business.Global.Bbs;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrinex.App.Global.Scheduler
{
	public class UserloginForm : XtraForm
	{
		private IContainer components;
		private TextEdit txtUser;
		private LabelControl labelControl1;
		private LabelControl labelControl2;
		private TextEdit txtPassword;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;

		public UserloginForm() => this.InitializeComponent();

		public string User
		{
			// Returns the name upper-cased, matching the Upper casing set on the edit; a null Text
			// is returned unchanged.
			get => this.txtUser.Text == null ? this.txtUser.Text : this.txtUser.Text.ToUpper();
			set => this.txtUser.Text = value;
		}

		public string Password
		{
			get => this.txtPassword.Text;
			set => this.txtPassword.Text = value;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// On failure the dialog stays open and shows an error box, so the user can retry.
			if (BbsFactory.BbsManager.AuthenticateUser(this.User, this.Password))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
				MessageBox.Show("Die eingegebenen Daten sind nicht korrekt. Wiederholen Sie die Eingaben.", "Fehlerhafte Zugangsdaten", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuperToolTip e = new SuperToolTip();
			ToolTipTitleItem f = new ToolTipTitleItem();
			ToolTipItem g = new ToolTipItem();
			this.txtUser = new TextEdit();
			this.labelControl1 = new LabelControl();
			this.labelControl2 = new LabelControl();
			this.txtPassword = new TextEdit();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			((ISupportInitialize)this.txtUser.Properties).BeginInit();
			((ISupportInitialize)this.txtPassword.Properties).BeginInit();
			((Control)this).SuspendLayout();
			((Control)this.txtUser).Location = new Point(100, 12);
			((Control)this.txtUser).Name = "txtUser";
			this.txtUser.Properties.AllowNullInput = DefaultBoolean.False;
			this.txtUser.Properties.CharacterCasing = CharacterCasing.Upper;
			((Control)this.txtUser).Size = new Size(180, 20);
			((ToolTipItem)f).Text = "Benutzername";
			g.LeftIndent = 6;
			e.Items.Add(f);
			e.Items.Add(g);
			((BaseControl)this.txtUser).SuperTip = e;
			((Control)this.txtUser).TabIndex = 1;
			((Control)this.labelControl1).Location = new Point(12, 15);
			((Control)this.labelControl1).Name = "labelControl1";
			((Control)this.labelControl1).Size = new Size(69, 13);
			((Control)this.labelControl1).TabIndex = 0;
			((Control)this.labelControl1).Text = "Benutzername";
			((Control)this.labelControl2).Location = new Point(12, 41);
			((Control)this.labelControl2).Name = "labelControl2";
			((Control)this.labelControl2).Size = new Size(46, 13);
			((Control)this.labelControl2).TabIndex = 2;
			((Control)this.labelControl2).Text = "Kennwort";
			((Control)this.txtPassword).Location = new Point(100, 38);
			((Control)this.txtPassword).Name = "txtPassword";
			this.txtPassword.Properties.AllowNullInput = DefaultBoolean.True;
			this.txtPassword.Properties.PasswordChar = '*';
			((Control)this.txtPassword).Size = new Size(180, 20);
			((Control)this.txtPassword).TabIndex = 3;
			((BaseButton)this.btnCancel).DialogResult = DialogResult.Cancel;
			((Control)this.btnCancel).Location = new Point(205, 74);
			((Control)this.btnCancel).Name = "btnCancel";
			((Control)this.btnCancel).Size = new Size(75, 23);
			((Control)this.btnCancel).TabIndex = 5;
			((Control)this.btnCancel).Text = "Abbrechen";
			((Control)this.btnOK).Location = new Point(124, 74);
			((Control)this.btnOK).Name = "btnOK";
			((Control)this.btnOK).Size = new Size(75, 23);
			((Control)this.btnOK).TabIndex = 4;
			((Control)this.btnOK).Text = "OK";
			((Control)this.btnOK).Click += new EventHandler(this.btnOK_Click);
			this.AcceptButton = (IButtonControl)this.btnOK;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = (IButtonControl)this.btnCancel;
			((Form)this).ClientSize = new Size(292, 109);
			((Control)this).Controls.Add((Control)this.btnOK);
			((Control)this).Controls.Add((Control)this.btnCancel);
			((Control)this).Controls.Add((Control)this.labelControl2);
			((Control)this).Controls.Add((Control)this.txtPassword);
			((Control)this).Controls.Add((Control)this.labelControl1);
			((Control)this).Controls.Add((Control)this.txtUser);
			((Form)this).FormBorderStyle = FormBorderStyle.FixedToolWindow;
			((Control)this).Name = "UserloginForm";
			((Form)this).ShowInTaskbar = false;
			((Form)this).StartPosition = FormStartPosition.CenterParent;
			this.Text = "Benutzer für Fernsteuerung";
			((ISupportInitialize)this.txtUser.Properties).EndInit();
			((ISupportInitialize)this.txtPassword.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
