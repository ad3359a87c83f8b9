/*
 * Modal dialog that collects the filter for the workflow process analysis: a client number range,
 * a status range, a month range, a set of employees, a set of areas and a view. The constructor
 * fills the lists from the workflow manager, the status enum, the view list and the employee
 * search. OK runs Validation and, only if it passes, SetUri, which writes each selection into the
 * public properties and builds one dorrinex-net link from them. A caller reads HandleLinkUri and
 * the selection properties after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraEditors.Controls;

using Dorrinex;
using Dorrinex.Business;
using Dorrinex.Business.Global;
using Dorrinex.Business.Global.OfficeManager;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Business.Global.Base;
using Dorrinex.Business.Kanzlei;
using Dorrinex.Business.Kanzlei.Base;
using Dorrinex.CLI.ZmisTool.Global;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.IO;
using Dorrinex.UI.OfficeManager.Workflow;
using Dorrinex.Framework.Base;
using Dorrinex.Resources.ImageCollections;


namespace Dorrinex.UI.OfficeManager.Workflow.VorgangAnalyseAuswahl
{
	/// <summary>
	/// Zusammenfassung für VorgangAnalyseAuswahlForm.
	/// </summary>
	public class VorgangAnalyseAuswahlForm : DevExpress.XtraEditors.XtraForm
	{
		#region Eigenschaften
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit textEditMandantVon;
		private DevExpress.XtraEditors.TextEdit textEditMandantBis;
		private DevExpress.XtraEditors.TextEdit textEditPeriodeVon;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStatusVon;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStatusBis;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlBereich;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAbbrechen;
		private DevExpress.XtraEditors.SimpleButton simpleButtonMandantVon;
		private DevExpress.XtraEditors.SimpleButton simpleButtonMandantBis;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAlle;
		private DevExpress.XtraEditors.SimpleButton simpleButtonKeine;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAnsicht;
		private DevExpress.XtraEditors.SimpleButton simpleButtonKeineMitarbeiter;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAlleMitarbeiter;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlMitarbeiter;
		private DevExpress.XtraEditors.LabelControl labelControlMitarbeiter;
		private DevExpress.XtraEditors.TextEdit textEditPeriodeBis;
		private DevExpress.XtraEditors.CheckEdit checkEditAusgeschiedeneMitarbeiter;

		/// <summary>
		/// Opens the client picker for both "..." buttons.
		/// </summary>
		private VorgangAnalyseAuswahlBO _bo;
		private GlobaleFunktionenHelper _helper = new GlobaleFunktionenHelper();
		/// <summary>
		/// Filled by the constructor, which throws if no office can be obtained.
		/// </summary>
		private IKanzlei _kanzlei;
		private Dictionary<string, int> _mitarbeiter = new Dictionary<string, int>();
		#endregion

		#region Konstruktoren / Destruktoren
		/// <summary>
		/// InitializeComponent must run first because the Initialize methods fill the controls it
		/// creates. The selection properties start as empty strings, so a caller reading them after
		/// Cancel gets "" rather than null; Ansicht and HandleLinkUri stay null until SetUri runs.
		/// </summary>
		public VorgangAnalyseAuswahlForm()
		{
			InitializeComponent();
			this._bo = new VorgangAnalyseAuswahlBO();

			// A return value of 0 means success, here and in InitializeMitarbeiter.
			if (KanzleiFactory.GetKanzlei(out _kanzlei) != 0)
				throw new ApplicationException("Konnte keine Kanzlei ermitteln!");

			this.InitializeBereich();
			this.InitializeStatus();
			this.InitializeAnsichten();
			this.InitializeMitarbeiter();

			MandantenSelektion = "";
			MitarbeiterSelektion = "";
			PeriodenSelektion = "";
			Status = "";
			Bereich = "";
		}

		/// <summary>
		/// Matches the exact, case-sensitive item text; if no item matches, the selection set by
		/// InitializeAnsichten (index 0, "Standard") stays.
		/// </summary>
		public void SetInitialAnsicht(string sAnsicht)
		{
			for (int i = 0; i < this.comboBoxEditAnsicht.Properties.Items.Count; ++i)
			{
				if (sAnsicht == (this.comboBoxEditAnsicht.Properties.Items[i] as string))
				{
					this.comboBoxEditAnsicht.SelectedIndex = i;
					break;
				}
			}
		}
		#endregion

		#region Öffentliche Funktionen
		/// <summary>
		/// Set only by SetUri, after a successful OK.
		/// </summary>
		public string HandleLinkUri { get; set; }
		public string MandantenSelektion { get; set; }
		public string MitarbeiterSelektion { get; set; }
		public string PeriodenSelektion { get; set; }
		public string Status { get; set; }
		public string Bereich { get; set; }
		public string Ansicht { get; set; }
		#endregion Öffentliche Funktionen

		#region Private Funktionen

		/// <summary>
		/// Every area starts checked. If there is no workflow manager the list stays empty, and
		/// Validation then rejects every OK because no area can be checked.
		/// </summary>
		private void InitializeBereich()
		{
			if (WorkflowFactory.WorkflowManager != null)
			{
				foreach(string bereich in WorkflowFactory.WorkflowManager.Bereiche)
				{
					this.checkedListBoxControlBereich.Items.Add(bereich,true);
				}
			}
		}

		/// <summary>
		/// Both combos get the same texts in enum order, which lets Validation compare their
		/// SelectedIndex values as a status order. Von starts at the first status and Bis at the
		/// text of Erledigt; if no item has that text, Bis keeps no value.
		/// </summary>
		private void InitializeStatus()
		{
			foreach(VorgangsStatus status in Enum.GetValues(typeof(VorgangsStatus)))
			{
				this.comboBoxEditStatusVon.Properties.Items.Add(EnumHelper.GetEnumText(status));
				this.comboBoxEditStatusBis.Properties.Items.Add(EnumHelper.GetEnumText(status));
			}

			this.comboBoxEditStatusVon.EditValue = this.comboBoxEditStatusVon.Properties.Items[0];
			foreach(object item in this.comboBoxEditStatusBis.Properties.Items)
			{
				if (item.ToString() == EnumHelper.GetEnumText(VorgangsStatus.Erledigt))
				{
					this.comboBoxEditStatusBis.EditValue = item;
					break;
				}
			}
		}

		private void InitializeAnsichten()
		{
			this.comboBoxEditAnsicht.Properties.Items.Add("Standard");
			foreach(string ansicht in VorgangAnalyseAuswahlBO.ListAnsichten())
			{
				this.comboBoxEditAnsicht.Properties.Items.Add(ansicht);
			}
			this.comboBoxEditAnsicht.SelectedIndex = 0;
		}

		/// <summary>
		/// Rebuilds the list from scratch on every call, so checks set by the user are lost and
		/// only the logged-in user is checked again. Items are sorted by short name, show that name
		/// and carry the employee number as value. The method gets and disposes its own office
		/// object rather than using _kanzlei.
		/// </summary>
		private void InitializeMitarbeiter(bool bMitAusgeschiedene = false)
		{	
			IKanzlei kanzlei;
			if (KanzleiFactory.GetKanzlei(out kanzlei) == 0)
			{
				IMitarbeiterSuche suchmitarbeiter = MitarbeiterFactory.CreateMitarbeiterSuche();
				if (suchmitarbeiter != null)
				{
					this.checkedListBoxControlMitarbeiter.Items.Clear();
					List<IMitarbeiter> mitarbeiterListe = suchmitarbeiter.SelectMitarbeiter(kanzlei.KanzleiNr).OrderBy(mitarbeiter => mitarbeiter.KurzBezeichnung).ToList();
					foreach (IMitarbeiter ma in mitarbeiterListe)
					{
						CheckState checkState = CheckState.Unchecked;

						// Selektiere den Benutzer der gerade angemeldet ist in der Mitarbeiterliste
						if (ma.BbsUser == ApplicationFactory.Application.UserName)
							checkState = CheckState.Checked;
						// Departed employees are listed only when the flag is set; a departed
						// logged-in user is therefore not listed, and not checked, by default.
						if ((bMitAusgeschiedene) || ((ma.IsAusgeschieden == false)))
							this.checkedListBoxControlMitarbeiter.Items.Add(ma.Nr, ma.KurzBezeichnung, checkState, true);
					}
					suchmitarbeiter.Dispose();
				}
				kanzlei.Dispose();
			}
		}

		/// <summary>
		/// The picker returns 0 on success and the chosen number through ref. Bis is filled only
		/// when empty, so picking 1200 for an empty range gives 1200 to 1200.
		/// </summary>
		internal void OnMandantVon()
		{
			int nMandantenNr = 0;

			if (_bo.ShowMandantenAuswahl(this.Handle, ref nMandantenNr) == 0)
			{
				this.textEditMandantVon.Text = nMandantenNr.ToString();

				if (String.IsNullOrEmpty(this.textEditMandantBis.Text))
				{
					this.textEditMandantBis.Text = nMandantenNr.ToString();
				}
			}
		}

		/// <summary>
		/// Sets only the upper bound; the lower bound is left as it is.
		/// </summary>
		internal void OnMandantBis()
		{
			int nMandantenNr = 0;

			if (_bo.ShowMandantenAuswahl(this.Handle, ref nMandantenNr) == 0)
			{
				this.textEditMandantBis.Text = nMandantenNr.ToString();
			}
		}

		/// <summary>
		/// Checks run in a fixed order, and the first failure shows one message and returns false;
		/// true comes back only when all checks pass. Example: Von 500 and Bis 100 fails the client
		/// check; Bis without Von fails as a missing Von. Both client fields empty passes and means
		/// no client filter.
		/// </summary>
		private bool Validation()
		{
			bool bResult = true;

			if (!String.IsNullOrEmpty(this.textEditMandantBis.Text) && String.IsNullOrEmpty(this.textEditMandantVon.Text))
			{
				bResult = false;
				MessageBox.Show("Fehlender Von-Wert (Mandantenauswahl)","DORRINEX");
				return bResult;
			}
			else if (!String.IsNullOrEmpty(this.textEditMandantBis.Text) && !String.IsNullOrEmpty(this.textEditMandantVon.Text) && Convert.ToInt32(this.textEditMandantBis.Text) < Convert.ToInt32(this.textEditMandantVon.Text))
			{
				bResult = false;
				MessageBox.Show("Von-Wert größer als Bis-Wert (Mandantenausawahl)","DORRINEX");
				return bResult;
			}

			// Relies on both combos holding the statuses in the same order.
			if (this.comboBoxEditStatusBis.SelectedIndex < this.comboBoxEditStatusVon.SelectedIndex)
			{
				bResult = false;
				MessageBox.Show("Von-Wert größer als Bis-Wert (Statusauswahl)","DORRINEX");
				return bResult;
			}

			// A Von month without a Bis month passes; only a Bis without a Von is rejected.
			if (!String.IsNullOrEmpty(this.textEditPeriodeBis.Text) && String.IsNullOrEmpty(this.textEditPeriodeVon.Text))
			{
				bResult = false;
				MessageBox.Show("Fehlender Von-Wert (Periodenauswahl)","DORRINEX");
				return bResult;
			}
			else if (!String.IsNullOrEmpty(this.textEditPeriodeBis.Text) && !String.IsNullOrEmpty(this.textEditPeriodeVon.Text))
			{
				// ParseExact with a null provider uses the current culture; the "/" of the format, as
				// of the edit mask, stands for the culture's date separator.
				DateTime dVonDatum = DateTime.ParseExact(this.textEditPeriodeVon.Text,"MM/yyyy",null);
				DateTime dBisDatum = DateTime.ParseExact(this.textEditPeriodeBis.Text,"MM/yyyy",null);
				if (dVonDatum > dBisDatum)
				{
					bResult = false;
					MessageBox.Show("Von-Wert größer als Bis-Wert (Periodenauswahl)","DORRINEX");
					return bResult;
				}
			}

			// At least one checked employee is required.
			bool bMaSelektiert = false;
			foreach (CheckedListBoxItem item in this.checkedListBoxControlMitarbeiter.Items)
			{
				if (item.CheckState == CheckState.Checked)
				{
					bMaSelektiert = true;
				}
			}
			if (!bMaSelektiert)
			{
				MessageBox.Show("Sie müssen mindestens einen Mitarbeiter selektieren." ,"DORRINEX");
				bResult = false;
				return bResult;
			}

			// At least one checked area is required.
			bool bBereichSelektiert = false;
			foreach (CheckedListBoxItem item in this.checkedListBoxControlBereich.Items)
			{
				if (item.CheckState == CheckState.Checked)
				{
					bBereichSelektiert = true;
				}
			}
			if (!bBereichSelektiert)
			{
				MessageBox.Show("Sie müssen mindestens einen Bereich selektieren." ,"DORRINEX");
				bResult = false;
				return bResult;
			}

			return bResult;
		}

		/// <summary>
		/// Builds the query in a fixed order (mandant, mitarbeiter, status, periode, bereich,
		/// ansicht), each part opened with "?name=", and an empty selection leaves the key without
		/// a value. Example: clients 100 to 200 and employees 7 and 12 give
		/// "?mandant=100-200?mitarbeiter=7;12?status=...". Employee and area values are escaped in
		/// the link, but the matching properties receive the unescaped text.
		/// </summary>
		private void SetUri()
		{
			string sUri = "?mandant=";
			string sMandantenSelektion = "";
			if (!String.IsNullOrEmpty(this.textEditMandantVon.Text))
			{
				// Bis is taken as it stands, so a cleared Bis field gives "100-".
				sMandantenSelektion = $"{this.textEditMandantVon.EditValue}-{this.textEditMandantBis.EditValue}";
			}
			sUri += sMandantenSelektion;
			this.MandantenSelektion = sMandantenSelektion;

			sUri += "?mitarbeiter=";
			string sMitarbeiterSelektion = "";
			bool bSelected = true;
			foreach (CheckedListBoxItem item in this.checkedListBoxControlMitarbeiter.Items)
			{
				if (item.CheckState == CheckState.Checked)
				{
					if (bSelected)
					{
						// The value is the employee number stored by InitializeMitarbeiter;
						// entries are joined with ";".
						sMitarbeiterSelektion += Uri.EscapeDataString(item.Value.ToString());
						bSelected = false;
					}
					else
					{
						sMitarbeiterSelektion += ";" + Uri.EscapeDataString(item.Value.ToString());
					}
				}
			}
			sUri += sMitarbeiterSelektion;
			this.MitarbeiterSelektion = Uri.UnescapeDataString(sMitarbeiterSelektion);

			sUri += "?status=";
			string sStatusSelektion = "";
			// InitializeStatus gives Von a value, so this part is normally filled with the two
			// status texts.
			if (!String.IsNullOrEmpty(this.comboBoxEditStatusVon.Text))
			{
				sStatusSelektion = $"{this.comboBoxEditStatusVon.EditValue}-{this.comboBoxEditStatusBis.EditValue}";
			}
			sUri += sStatusSelektion;
			this.Status = sStatusSelektion;
			
			sUri += "?periode=";
			string sPeriodenSelektion = "";
			if (!String.IsNullOrEmpty(this.textEditPeriodeVon.Text))
			{
				// The month range is widened to whole days: Von becomes the first day of its month
				// and Bis the last, found with DaysInMonth, so a February Bis ends on day 29 in a
				// leap year and on day 28 otherwise; both are written in the culture's short date
				// format.
				DateTime vonDatum = (DateTime)this.textEditPeriodeVon.EditValue;
				DateTime vonDatumErster = new DateTime(vonDatum.Year, vonDatum.Month, 1);
				if (!String.IsNullOrEmpty(this.textEditPeriodeBis.Text))
				{
					DateTime bisDatum = (DateTime)this.textEditPeriodeBis.EditValue;
					DateTime bisDatumLetzter = new DateTime(bisDatum.Year, bisDatum.Month, DateTime.DaysInMonth(bisDatum.Year,bisDatum.Month));
					sPeriodenSelektion = $"{vonDatumErster:d}-{bisDatumLetzter:d}";
					sUri += sPeriodenSelektion;
					this.PeriodenSelektion = sPeriodenSelektion;
				}
				else
				{
					// Without a Bis month the range is open-ended: the start is written with the
					// default DateTime.ToString format and followed by a bare dash. If no Von
					// month is set, PeriodenSelektion keeps its previous value.
					sPeriodenSelektion = vonDatumErster.ToString() + "-";
					sUri += sPeriodenSelektion;
					this.PeriodenSelektion = sPeriodenSelektion;
				}
			}

			sUri += "?bereich=";
			string sBereiche = "";
			bSelected = true;
			foreach (CheckedListBoxItem item in this.checkedListBoxControlBereich.Items)
			{
				if(item.CheckState == CheckState.Checked)
				{
					if (bSelected)
					{
						// The area text comes from the list item's ToString, the same text the
						// list was filled with.
						sBereiche += Uri.EscapeDataString(item.ToString());
						bSelected = false;
					}
					else
					{
						sBereiche += ";" + Uri.EscapeDataString(item.ToString());
					}
				}
			}
			sUri += sBereiche;
			this.Bereich = Uri.UnescapeDataString(sBereiche);
			
			sUri += "?ansicht=";
			// InitializeAnsichten always selects an item, so this normally holds "Standard" or a
			// listed view; the view name is added to the link unescaped.
			if (this.comboBoxEditAnsicht.EditValue != null)
			{
				sUri += this.comboBoxEditAnsicht.EditValue.ToString();
				this.Ansicht = this.comboBoxEditAnsicht.EditValue.ToString();
			}

			// The query sits between the fixed app path and the "#Selektion" fragment.
			this.HandleLinkUri = $"dorrinex-net://Dorrinex/App/Global/Workflow/Analyse{sUri}#Selektion";
		}
		#endregion

		#region Ereignisroutinen
		private void simpleButtonMandantVon_Click(object sender, System.EventArgs e)
		{
			OnMandantVon();
		}

		private void simpleButtonMandantBis_Click(object sender, System.EventArgs e)
		{
			OnMandantBis();
		}

		/// <summary>
		/// SetUri runs before DialogResult is set, so a caller reading the properties after
		/// ShowDialog returns OK sees the new selection; on a failed validation the dialog stays
		/// open.
		/// </summary>
		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			if (Validation())
			{
				SetUri();
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// The designer gives this button DialogResult.Cancel, so the dialog returns Cancel and the
		/// selection properties keep their earlier values.
		/// </summary>
		private void simpleButtonAbbrechen_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void simpleButtonAlle_Click(object sender, System.EventArgs e)
		{
			foreach (CheckedListBoxItem item in this.checkedListBoxControlBereich.Items)
			{
				item.CheckState = CheckState.Checked;
			}
		}

		private void simpleButtonKeine_Click(object sender, System.EventArgs e)
		{
			foreach (CheckedListBoxItem item in this.checkedListBoxControlBereich.Items)
			{
				item.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Applies to typed numbers the same rule OnMandantVon applies to picked ones: an empty Bis
		/// takes the Von value.
		/// </summary>
		private void textEditMandantVon_Leave(object sender, System.EventArgs e)
		{
			if (String.IsNullOrEmpty(this.textEditMandantBis.Text))
			{
				this.textEditMandantBis.EditValue = this.textEditMandantVon.EditValue;
			}
		}

		/// <summary>
		/// An empty Bis month takes the Von month, giving a one-month range unless the user changes
		/// it.
		/// </summary>
		private void textEditPeriodeVon_Leave(object sender, System.EventArgs e)
		{
			if (String.IsNullOrEmpty(this.textEditPeriodeBis.Text))
			{
				this.textEditPeriodeBis.EditValue = this.textEditPeriodeVon.EditValue;
			}
		}
		private void simpleButtonAlleMitarbeiter_Click(object sender, EventArgs e)
		{
			foreach (CheckedListBoxItem item in this.checkedListBoxControlMitarbeiter.Items)
			{
				item.CheckState = CheckState.Checked;
			}
		}

		private void simpleButtonKeineMitarbeiter_Click(object sender, EventArgs e)
		{
			foreach (CheckedListBoxItem item in this.checkedListBoxControlMitarbeiter.Items)
			{
				item.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Toggling reloads the employee list, which clears any manual checks.
		/// </summary>
		private void checkEditAusgeschiedeneMitarbeiter_CheckedChanged(object sender, EventArgs e)
		{
			InitializeMitarbeiter(this.checkEditAusgeschiedeneMitarbeiter.Checked);
		}

		#endregion

		#region Vom Windows Form Designer generierter Code
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the designer's component container before the base form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.textEditMandantVon = new DevExpress.XtraEditors.TextEdit();
			this.textEditMandantBis = new DevExpress.XtraEditors.TextEdit();
			this.textEditPeriodeVon = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditStatusVon = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditStatusBis = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkedListBoxControlBereich = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAbbrechen = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMandantVon = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMandantBis = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAlle = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonKeine = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditAnsicht = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonKeineMitarbeiter = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAlleMitarbeiter = new DevExpress.XtraEditors.SimpleButton();
			this.checkedListBoxControlMitarbeiter = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.labelControlMitarbeiter = new DevExpress.XtraEditors.LabelControl();
			this.textEditPeriodeBis = new DevExpress.XtraEditors.TextEdit();
			this.checkEditAusgeschiedeneMitarbeiter = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMandantVon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMandantBis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPeriodeVon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStatusVon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStatusBis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlBereich)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnsicht.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlMitarbeiter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPeriodeBis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAusgeschiedeneMitarbeiter.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(17, 32);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(75, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Mandanten von";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(17, 60);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(52, 13);
			this.labelControl3.TabIndex = 2;
			this.labelControl3.Text = "Status von";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(17, 86);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(57, 13);
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "Periode von";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(17, 335);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(35, 13);
			this.labelControl5.TabIndex = 4;
			this.labelControl5.Text = "Bereich";
			// 
			// textEditMandantVon
			// 
			this.textEditMandantVon.Location = new System.Drawing.Point(140, 29);
			this.textEditMandantVon.Name = "textEditMandantVon";
			this.textEditMandantVon.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textEditMandantVon.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditMandantVon.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditMandantVon.Properties.Mask.EditMask = "d";
			this.textEditMandantVon.Properties.Mask.IgnoreMaskBlank = false;
			this.textEditMandantVon.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.textEditMandantVon.Size = new System.Drawing.Size(100, 20);
			this.textEditMandantVon.TabIndex = 1;
			this.textEditMandantVon.Leave += new System.EventHandler(this.textEditMandantVon_Leave);
			// 
			// textEditMandantBis
			// 
			this.textEditMandantBis.Location = new System.Drawing.Point(332, 29);
			this.textEditMandantBis.Name = "textEditMandantBis";
			this.textEditMandantBis.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textEditMandantBis.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditMandantBis.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditMandantBis.Properties.Mask.EditMask = "d";
			this.textEditMandantBis.Properties.Mask.IgnoreMaskBlank = false;
			this.textEditMandantBis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.textEditMandantBis.Size = new System.Drawing.Size(100, 20);
			this.textEditMandantBis.TabIndex = 2;
			// 
			// textEditPeriodeVon
			// 
			this.textEditPeriodeVon.Location = new System.Drawing.Point(140, 83);
			this.textEditPeriodeVon.Name = "textEditPeriodeVon";
			this.textEditPeriodeVon.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textEditPeriodeVon.Properties.DisplayFormat.FormatString = "MM/yyyy";
			this.textEditPeriodeVon.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.textEditPeriodeVon.Properties.Mask.EditMask = "MM/yyyy";
			this.textEditPeriodeVon.Properties.Mask.IgnoreMaskBlank = false;
			this.textEditPeriodeVon.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.textEditPeriodeVon.Size = new System.Drawing.Size(100, 20);
			this.textEditPeriodeVon.TabIndex = 7;
			this.textEditPeriodeVon.Leave += new System.EventHandler(this.textEditPeriodeVon_Leave);
			// 
			// comboBoxEditStatusVon
			// 
			this.comboBoxEditStatusVon.Location = new System.Drawing.Point(140, 57);
			this.comboBoxEditStatusVon.Name = "comboBoxEditStatusVon";
			this.comboBoxEditStatusVon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditStatusVon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditStatusVon.Size = new System.Drawing.Size(100, 20);
			this.comboBoxEditStatusVon.TabIndex = 5;
			// 
			// comboBoxEditStatusBis
			// 
			this.comboBoxEditStatusBis.Location = new System.Drawing.Point(332, 57);
			this.comboBoxEditStatusBis.Name = "comboBoxEditStatusBis";
			this.comboBoxEditStatusBis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditStatusBis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditStatusBis.Size = new System.Drawing.Size(100, 20);
			this.comboBoxEditStatusBis.TabIndex = 6;
			// 
			// checkedListBoxControlBereich
			// 
			this.checkedListBoxControlBereich.Location = new System.Drawing.Point(140, 335);
			this.checkedListBoxControlBereich.Name = "checkedListBoxControlBereich";
			this.checkedListBoxControlBereich.Size = new System.Drawing.Size(292, 190);
			this.checkedListBoxControlBereich.TabIndex = 13;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(313, 32);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(13, 13);
			this.labelControl6.TabIndex = 14;
			this.labelControl6.Text = "bis";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(313, 60);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(13, 13);
			this.labelControl8.TabIndex = 16;
			this.labelControl8.Text = "bis";
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(313, 86);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(13, 13);
			this.labelControl9.TabIndex = 17;
			this.labelControl9.Text = "bis";
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(352, 588);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(80, 22);
			this.simpleButtonOK.TabIndex = 18;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// simpleButtonAbbrechen
			// 
			this.simpleButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonAbbrechen.Location = new System.Drawing.Point(438, 588);
			this.simpleButtonAbbrechen.Name = "simpleButtonAbbrechen";
			this.simpleButtonAbbrechen.Size = new System.Drawing.Size(80, 22);
			this.simpleButtonAbbrechen.TabIndex = 19;
			this.simpleButtonAbbrechen.Text = "Abbrechen";
			this.simpleButtonAbbrechen.Click += new System.EventHandler(this.simpleButtonAbbrechen_Click);
			// 
			// simpleButtonMandantVon
			// 
			this.simpleButtonMandantVon.Location = new System.Drawing.Point(246, 26);
			this.simpleButtonMandantVon.Name = "simpleButtonMandantVon";
			this.simpleButtonMandantVon.Size = new System.Drawing.Size(23, 23);
			this.simpleButtonMandantVon.TabIndex = 20;
			this.simpleButtonMandantVon.Text = "...";
			this.simpleButtonMandantVon.Click += new System.EventHandler(this.simpleButtonMandantVon_Click);
			// 
			// simpleButtonMandantBis
			// 
			this.simpleButtonMandantBis.Location = new System.Drawing.Point(438, 26);
			this.simpleButtonMandantBis.Name = "simpleButtonMandantBis";
			this.simpleButtonMandantBis.Size = new System.Drawing.Size(23, 23);
			this.simpleButtonMandantBis.TabIndex = 21;
			this.simpleButtonMandantBis.Text = "...";
			this.simpleButtonMandantBis.Click += new System.EventHandler(this.simpleButtonMandantBis_Click);
			// 
			// simpleButtonAlle
			// 
			this.simpleButtonAlle.Location = new System.Drawing.Point(438, 335);
			this.simpleButtonAlle.Name = "simpleButtonAlle";
			this.simpleButtonAlle.Size = new System.Drawing.Size(80, 22);
			this.simpleButtonAlle.TabIndex = 24;
			this.simpleButtonAlle.Text = "Alle";
			this.simpleButtonAlle.Click += new System.EventHandler(this.simpleButtonAlle_Click);
			// 
			// simpleButtonKeine
			// 
			this.simpleButtonKeine.Location = new System.Drawing.Point(438, 364);
			this.simpleButtonKeine.Name = "simpleButtonKeine";
			this.simpleButtonKeine.Size = new System.Drawing.Size(80, 22);
			this.simpleButtonKeine.TabIndex = 25;
			this.simpleButtonKeine.Text = "Keine";
			this.simpleButtonKeine.Click += new System.EventHandler(this.simpleButtonKeine_Click);
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(17, 534);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(35, 13);
			this.labelControl10.TabIndex = 26;
			this.labelControl10.Text = "Ansicht";
			// 
			// comboBoxEditAnsicht
			// 
			this.comboBoxEditAnsicht.Location = new System.Drawing.Point(140, 531);
			this.comboBoxEditAnsicht.Name = "comboBoxEditAnsicht";
			this.comboBoxEditAnsicht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditAnsicht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditAnsicht.Size = new System.Drawing.Size(292, 20);
			this.comboBoxEditAnsicht.TabIndex = 27;
			// 
			// simpleButtonKeineMitarbeiter
			// 
			this.simpleButtonKeineMitarbeiter.Location = new System.Drawing.Point(438, 138);
			this.simpleButtonKeineMitarbeiter.Name = "simpleButtonKeineMitarbeiter";
			this.simpleButtonKeineMitarbeiter.Size = new System.Drawing.Size(80, 22);
			this.simpleButtonKeineMitarbeiter.TabIndex = 31;
			this.simpleButtonKeineMitarbeiter.Text = "Keine";
			this.simpleButtonKeineMitarbeiter.Click += new System.EventHandler(this.simpleButtonKeineMitarbeiter_Click);
			// 
			// simpleButtonAlleMitarbeiter
			// 
			this.simpleButtonAlleMitarbeiter.Location = new System.Drawing.Point(438, 109);
			this.simpleButtonAlleMitarbeiter.Name = "simpleButtonAlleMitarbeiter";
			this.simpleButtonAlleMitarbeiter.Size = new System.Drawing.Size(80, 22);
			this.simpleButtonAlleMitarbeiter.TabIndex = 30;
			this.simpleButtonAlleMitarbeiter.Text = "Alle";
			this.simpleButtonAlleMitarbeiter.Click += new System.EventHandler(this.simpleButtonAlleMitarbeiter_Click);
			// 
			// checkedListBoxControlMitarbeiter
			// 
			this.checkedListBoxControlMitarbeiter.Location = new System.Drawing.Point(140, 109);
			this.checkedListBoxControlMitarbeiter.Name = "checkedListBoxControlMitarbeiter";
			this.checkedListBoxControlMitarbeiter.Size = new System.Drawing.Size(292, 190);
			this.checkedListBoxControlMitarbeiter.TabIndex = 29;
			// 
			// labelControlMitarbeiter
			// 
			this.labelControlMitarbeiter.Location = new System.Drawing.Point(17, 109);
			this.labelControlMitarbeiter.Name = "labelControlMitarbeiter";
			this.labelControlMitarbeiter.Size = new System.Drawing.Size(52, 13);
			this.labelControlMitarbeiter.TabIndex = 28;
			this.labelControlMitarbeiter.Text = "Mitarbeiter";
			// 
			// textEditPeriodeBis
			// 
			this.textEditPeriodeBis.Location = new System.Drawing.Point(332, 83);
			this.textEditPeriodeBis.Name = "textEditPeriodeBis";
			this.textEditPeriodeBis.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textEditPeriodeBis.Properties.DisplayFormat.FormatString = "MM/yyyy";
			this.textEditPeriodeBis.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.textEditPeriodeBis.Properties.Mask.EditMask = "MM/yyyy";
			this.textEditPeriodeBis.Properties.Mask.IgnoreMaskBlank = false;
			this.textEditPeriodeBis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.textEditPeriodeBis.Size = new System.Drawing.Size(100, 20);
			this.textEditPeriodeBis.TabIndex = 32;
			// 
			// checkEditAusgeschiedeneMitarbeiter
			// 
			this.checkEditAusgeschiedeneMitarbeiter.Location = new System.Drawing.Point(138, 305);
			this.checkEditAusgeschiedeneMitarbeiter.Name = "checkEditAusgeschiedeneMitarbeiter";
			this.checkEditAusgeschiedeneMitarbeiter.Properties.Caption = "ausgeschiedene Mitarbeiter anzeigen";
			this.checkEditAusgeschiedeneMitarbeiter.Size = new System.Drawing.Size(292, 19);
			this.checkEditAusgeschiedeneMitarbeiter.TabIndex = 33;
			this.checkEditAusgeschiedeneMitarbeiter.CheckedChanged += new System.EventHandler(this.checkEditAusgeschiedeneMitarbeiter_CheckedChanged);
			// 
			// VorgangAnalyseAuswahlForm
			// 
			this.AcceptButton = this.simpleButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonAbbrechen;
			this.ClientSize = new System.Drawing.Size(526, 619);
			this.Controls.Add(this.checkEditAusgeschiedeneMitarbeiter);
			this.Controls.Add(this.textEditPeriodeBis);
			this.Controls.Add(this.simpleButtonKeineMitarbeiter);
			this.Controls.Add(this.simpleButtonAlleMitarbeiter);
			this.Controls.Add(this.checkedListBoxControlMitarbeiter);
			this.Controls.Add(this.labelControlMitarbeiter);
			this.Controls.Add(this.comboBoxEditAnsicht);
			this.Controls.Add(this.labelControl10);
			this.Controls.Add(this.simpleButtonKeine);
			this.Controls.Add(this.simpleButtonAlle);
			this.Controls.Add(this.simpleButtonMandantBis);
			this.Controls.Add(this.simpleButtonMandantVon);
			this.Controls.Add(this.simpleButtonAbbrechen);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControl9);
			this.Controls.Add(this.labelControl8);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.checkedListBoxControlBereich);
			this.Controls.Add(this.comboBoxEditStatusBis);
			this.Controls.Add(this.comboBoxEditStatusVon);
			this.Controls.Add(this.textEditPeriodeVon);
			this.Controls.Add(this.textEditMandantBis);
			this.Controls.Add(this.textEditMandantVon);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VorgangAnalyseAuswahlForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Vorgänge selektieren";
			((System.ComponentModel.ISupportInitialize)(this.textEditMandantVon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMandantBis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPeriodeVon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStatusVon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStatusBis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlBereich)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnsicht.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlMitarbeiter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPeriodeBis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAusgeschiedeneMitarbeiter.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
