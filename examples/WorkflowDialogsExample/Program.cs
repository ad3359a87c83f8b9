// Example of the workflow module's dialogs and calls, doing the host's part: it opens each
// dialog on the data of the data folder and prints what each returns.
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Kanzlei.Base;
using Dorrinex.Framework.Base;
using Dorrinex.UI.OfficeManager.Workflow;
using Dorrinex.UI.OfficeManager.Workflow.VorgangAnalyseAuswahl;

static class Program
{
    /// <summary>
    /// WinForms dialogs are shown from Main, so the thread is marked single-threaded apartment.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // The application factory is created before any dialog or workflow call below.
        ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));

        DialogResult pressed = MessageForm.ShowMessage(null, "Der Vorgang Jahresabschluss 2026 ist gesperrt.", "Gesperrt von ADMIN seit 08:15", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
        Console.WriteLine("MessageForm: {0}", pressed);

        using (var auswahl = new VorgangAnalyseAuswahlForm())
        {
            // The dialog result and HandleLinkUri are both read after ShowDialog returns, while
            // the form is not yet disposed.
            Console.WriteLine("VorgangAnalyseAuswahlForm: {0} {1}", auswahl.ShowDialog(), auswahl.HandleLinkUri);
        }

        var grid = new GridView();
        grid.Columns.AddRange(new[] { new GridColumn { FieldName = "Mandant", Caption = "Mandant", Visible = true, VisibleIndex = 0, Width = 80 },
            new GridColumn { FieldName = "Status", Caption = "Status", Visible = true, VisibleIndex = 1, Width = 120 } });
        // The grid control is only made to own the view as its MainView; the control itself is not
        // kept.
        new GridControl { MainView = grid };
        VorgangAnalyseAuswahlBO.SaveAnsicht("Offene Vorgänge", grid);
        grid.Columns[0].Width = 300;
        // The width is set to 300 between saving and loading, so the width printed next shows
        // whether loading restored the saved 80.
        VorgangAnalyseAuswahlBO.LoadAnsicht("Offene Vorgänge", grid);
        Console.WriteLine("Ansichten: {0}; Mandant width after reload: {1}; current view saved: {2}",
            string.Join(", ", VorgangAnalyseAuswahlBO.ListAnsichten()), grid.Columns[0].Width, VorgangAnalyseAuswahlBO.ExistCurrentView());

        // The host loads each process that runs; the first is booked on its own, the others together.
        Workflow[] vorgaenge = { Vorgang("Jahresabschluss 2026", 1), Vorgang("Lohn 12/2026", 2), Vorgang("Umsatzsteuer 11/2026", 3) };
        // Every process is loaded into the workflow manager before either booking dialog opens.
        foreach (Workflow vorgang in vorgaenge)
            WorkflowFactory.WorkflowManager.LoadWorkflow(vorgang);
        ZeitenVerbuchenForm.ShowZeitenVerbuchen(null, vorgaenge[0]);
        ZeitenVerbuchenForm.ShowZeitenVerbuchen(null);
        string statistik = Path.Combine(Dorrinex.Configuration.IniAccess.DataFolder, "vorgangsstatistik.xml");
        // The statistics file is read from the data folder only if it exists; otherwise "(keine)"
        // is printed.
        Console.WriteLine("Statistik: {0}", File.Exists(statistik) ? File.ReadAllText(statistik) : "(keine)");
    }

    /// <summary>
    /// A process with the activities of its fee formula and one productive time measured today.
    /// </summary>
    private static Workflow Vorgang(string name, int stunden)
    {
        // Every process gets the same period, November 2026, and the status InBearbeitung; only
        // the name and the hours differ.
        var zeiten = new WorkflowZeiten { Name = name, Periode = new DateTime(2026, 11, 1), VorgangsStatus = VorgangsStatus.InBearbeitung };
        zeiten.Taetigkeiten.Add(new TaetigkeitdatenItem { Nr = 210, LfdNr = 1, Bezeichnung = "Jahresabschluss" });
        zeiten.Taetigkeiten.Add(new TaetigkeitdatenItem { Nr = 210, LfdNr = 2, Bezeichnung = "Anlagenverzeichnis" });
        // The time runs from 9:00 for the given number of hours. For example, stunden 3 gives 9:00
        // to 12:00 and a Dauer of three hours.
        var zeit = new WorkflowZeitItem { Tag = DateTime.Today, Von = DateTime.Today.AddHours(9), Bis = DateTime.Today.AddHours(9 + stunden),
            Dauer = TimeSpan.FromHours(stunden), Produktiv = true, Programm = "FIBU" };
        // The activity list is set on the time before that time is added to Zeiten.
        zeiten.SetTaetigkeitenListe(zeit);
        zeiten.Zeiten.Add(zeit);
        return new Workflow(zeiten);
    }
}
