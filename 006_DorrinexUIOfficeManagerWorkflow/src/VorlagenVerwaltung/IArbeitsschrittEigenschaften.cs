/*
 * Describes an editor for one Arbeitsschritt stored as an XElement, set up through BuildUp with an
 * isNew flag, reporting changes via ArbeitsschrittChanged and offering CanClose and Save.
 */
using System;
using System.Xml.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
	internal interface IArbeitsschrittEigenschaften
	{
		XElement Arbeitsschritt { get; set; }

		VorlagenBearbeitungUserControlBO VorlagenBearbeitungBo { get; set; }

		event EventHandler<ArbeitsschrittChangedEventArgs> ArbeitsschrittChanged;

	    void OnRaiseArbeitsschrittChanged(ArbeitsschrittChangedEventArgs args);
		void BuildUp(XElement xElement, bool isNew);
		bool CanClose();
		void Save();
	}
}
