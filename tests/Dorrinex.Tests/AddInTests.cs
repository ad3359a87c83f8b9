/*
 * Drives the Word and Excel add-ins through their ribbon callbacks and checks what results: the
 * macros they run, the message boxes they show and the exceptions they raise. Each test builds a
 * Connect, calls OnConnection with an in-process Word or Excel application object and a COMAddIn,
 * and only then calls callbacks; the assertions after OnConnection show it is where addIn.Object
 * gets set. Report and Workbook hold the shared setup. Report writes a temporary folder with a
 * content.xml beside the active document, and Workbook fills a sheet with values and a page header
 * and footer and loads the ribbon. Interactive steps run inside TestHost.Ui. There,
 * MessageBoxAnswers supplies the replies to message boxes in the order given and collects their
 * texts, and WhenShown handles a dialog once it appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.App.AddIns.Word;
using Microsoft.Office.Core;
using Xunit;

namespace Dorrinex.Tests
{
    public class AddInTests
    {
        /// <summary>
        /// The add-in connects with no document open, so the report buttons report disabled, yet
        /// OnAction still runs the button's template macro. word.Runs records each run as an array
        /// whose first element is the template-qualified macro name.
        /// </summary>
        [Fact]
        public void WordConnectsTheAddInAndReadsItsRibbon()
        {
            var word = new Microsoft.Office.Interop.Word.Application();
            var addIn = new COMAddIn();
            var connect = new Dorrinex.App.AddIns.Word.Connect();
            // custom is the empty custom-arguments array that the extensibility calls take by ref;
            // the same array is reused for OnDisconnection.
            Array custom = new object[0];
            // Word loads it after its start (ext_cm_AfterStartup, 0).
            connect.OnConnection(word, default, addIn, ref custom);
            // The object published here is what the templates' macros reach through COM, as the
            // report test further down shows with EnableRefreshButton and EnableButtons.
            Assert.IsType<COMAddInUtilities>(addIn.Object);

            // GetCustomUI returns the ribbon XML as a string for the ribbon id given, and parsing
            // it checks that it is well-formed.
            XElement ribbon = XDocument.Parse(((IRibbonExtensibility)connect).GetCustomUI("Microsoft.Word.Document")).Root;
            XNamespace ui = "http://schemas.microsoft.com/office/2006/01/customui";
            // Buttons are looked up in the customui namespace declared above; a button without an
            // id attribute would show up here as null.
            string[] buttons = ribbon.Descendants(ui + "button").Select(b => (string)b.Attribute("id")).ToArray();
            // The refresh button is left out of the next check, so only the other buttons need an
            // On<id> method on RibbonFunctionsBericht; for example BtJw must resolve to OnBtJw.
            Assert.Contains("BtReportRefresh", buttons);
            // Every button's action is a report function.
            Assert.All(buttons.Where(b => b != "BtReportRefresh"), b => Assert.NotNull(typeof(RibbonFunctionsBericht).GetMethod("On" + b)));

            // Without a document the report functions stay disabled; the action runs its macro.
            Assert.False(connect.GetEnabled(new RibbonControl { Id = "BtJw" }));
            connect.OnAction(new RibbonControl { Id = "BtJw" });
            // Single also asserts that exactly one macro ran for the one action.
            Assert.Equal("BILANZex.dot!Jahreswechsel", word.Runs.Single()[0]);
            connect.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        [Fact]
        public void ExcelConnectsTheAddInWhoseRibbonNamesItsCallbacks()
        {
            var excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            var addIn = new COMAddIn();
            var connect = new Dorrinex.App.AddIns.Excel.Connect();
            Array custom = new object[0];
            connect.OnConnection(excel, default, addIn, ref custom);
            // The Excel add-in publishes its own AddinUtilities type, not the Word add-in's
            // COMAddInUtilities.
            Assert.IsType<Dorrinex.App.AddIns.Excel.AddinUtilities>(addIn.Object);

            // GetCustomUI asks the main program's COM objects for the OneClick status first, which
            // Mono can't create by CLSID: the code's own message, then the exception.
            TestHost.Ui(() =>
            {
                // One OK answer is queued for the error box that GetCustomUI shows before the
                // exception leaves it; Texts.Single also asserts that no second box appeared.
                using (var answers = new MessageBoxAnswers(DialogResult.OK))
                {
                    Assert.Throws<PlatformNotSupportedException>(() => ((IRibbonExtensibility)connect).GetCustomUI("Microsoft.Excel.Workbook"));
                    Assert.StartsWith("Es ist ein Fehler beim Ermitteln Pfades für das Excel-AddIn aufgetreten", answers.Texts.Single());
                }
            });
            // The ribbon it hands out is this resource.
            XElement ribbon;
            // The stream is looked up by its namespace-qualified resource name; if that name
            // changed, the stream would be null and XDocument.Load would throw.
            using (var stream = typeof(Dorrinex.App.AddIns.Excel.Connect).Assembly.GetManifestResourceStream("Dorrinex.App.AddIns.Excel.DorrinexRibbon.xml"))
                ribbon = XDocument.Load(stream).Root;
            // Any attribute whose name starts with on or get, plus loadImage, holds a callback
            // name, and Distinct collapses callbacks shared by several controls. GetMethod without
            // binding flags finds only public methods, so onAction="btnUndo_onAction" must resolve
            // to a public Connect.btnUndo_onAction.
            string[] callbacks = ribbon.DescendantsAndSelf().Attributes().Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get") || a.Name.LocalName == "loadImage")
                .Select(a => a.Value).Distinct().ToArray();
            Assert.All(callbacks, c => Assert.NotNull(typeof(Dorrinex.App.AddIns.Excel.Connect).GetMethod(c)));

            // Its pictures go through ActiveX, which Mono's Windows Forms doesn't have.
            Assert.Throws<NotImplementedException>(() => connect.GetImage("imageRegister"));

            // Excel shutting down unloads the Office-Manager add-in.
            excel.AddIns.Add("/opt/dorrinex/aoffice.xla").Installed = true;
            connect.OnBeginShutdown(ref custom);
            // The whole AddIns collection must be empty after OnBeginShutdown, not just the entry
            // added above.
            Assert.Empty(excel.AddIns.Cast<Microsoft.Office.Interop.Excel.AddIn>());
        }

        /// <summary>
        /// A report document: a folder with its content.xml, open in Word with the add-in
        /// connected.
        /// </summary>
        private static Dorrinex.App.AddIns.Word.Connect Report(string bereich, out Microsoft.Office.Interop.Word.Application word, out string folder, COMAddIn addIn = null)
        {
            // A GUID-named folder under the temp path keeps runs from sharing a content.xml; each
            // caller deletes the folder at its end.
            folder = Path.Combine(Path.GetTempPath(), "bericht-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The kopf attributes mandant and jahr, together with the bereich text, come back
            // later as macro arguments. The kopf text comes back as the form name that the
            // selection dialog reports.
            new XElement("dorrinexdef", new XElement("kopf", new XAttribute("mandant", "10001"), new XAttribute("jahr", "2026"), "Jahresabschluss 2026"),
                new XElement("bereich", bereich)).Save(Path.Combine(folder, "content.xml"));
            // The active document's FullName lies inside the folder; the add-in looks for
            // content.xml in that folder, as deleting the file later shows.
            word = new Microsoft.Office.Interop.Word.Application { ActiveDocument = new Microsoft.Office.Interop.Word.Document { FullName = Path.Combine(folder, "bericht.docx") } };
            var connect = new Dorrinex.App.AddIns.Word.Connect();
            Array custom = new object[0];
            // A caller that needs addIn.Object passes its own COMAddIn; otherwise a fresh one is
            // made and dropped.
            connect.OnConnection(word, default, addIn ?? new COMAddIn(), ref custom);
            return connect;
        }

        [Fact]
        public void ReportCommandsRunTheirMacrosAndTheRefreshButtonFollowsTheTemplate()
        {
            Microsoft.Office.Interop.Word.Application word;
            string folder;
            var addIn = new COMAddIn();
            var connect = Report("Jahresabschluss", out word, out folder, addIn);
            var ribbonUI = new RibbonUI();
            // OnLoad hands the add-in the RibbonUI whose Invalidated list is checked after the
            // utilities calls below.
            connect.OnLoad(ribbonUI);

            foreach (string id in new[] { "BtReportSection", "BtMarkChoice", "BtReportRefresh" })
                connect.OnAction(new RibbonControl { Id = id });
            // The three ids map one to one, in click order, to their template macros.
            Assert.Equal(new[] { "BILANZex.dot!Abschnittsverwaltung", "BILANZex.dot!LoescheMarke", "BILANZex.dot!AlleDokumenteAktualisierenEx" }, word.Runs.Select(r => r[0]));
            // With bereich Jahresabschluss the report group shows and GrpVd stays hidden; the
            // tests with bereich Verfahrensdokumentation show GrpVd instead.
            Assert.True(connect.GetVisible(new RibbonControl { Id = "GrpBericht" }));
            Assert.False(connect.GetVisible(new RibbonControl { Id = "GrpVd" }));

            // The templates' macros switch buttons through the add-in's COM object.
            var utilities = (COMAddInUtilities)addIn.Object;
            utilities.EnableRefreshButton(false);
            utilities.EnableButtons(false, "ErlDlg");
            // Only EnableRefreshButton shows up as an invalidation; EnableButtons changes the
            // enabled state without one being recorded.
            Assert.Equal(new[] { "BtReportRefresh" }, ribbonUI.Invalidated);
            // After the two calls, BtReportComment is off along with the refresh button while BtJw
            // stays on, so the ErlDlg set covers the comment button but not BtJw.
            Assert.Equal(new[] { false, false, true }, new[] { "BtReportRefresh", "BtReportComment", "BtJw" }.Select(id => connect.GetEnabled(new RibbonControl { Id = id })).ToArray());

            // A document without content.xml is no report.
            File.Delete(Path.Combine(folder, "content.xml"));
            // BtJw was enabled a moment ago for the same document, so GetEnabled checks for
            // content.xml again on each call rather than keeping an earlier answer.
            Assert.False(connect.GetEnabled(new RibbonControl { Id = "BtJw" }));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AProcedureDocumentationImportsTheFormPicked()
        {
            TestHost.Ui(() =>
            {
                Microsoft.Office.Interop.Word.Application word;
                string folder;
                var connect = Report("Verfahrensdokumentation", out word, out folder);
                string formular = Path.Combine(folder, "steuer.docx");
                File.WriteAllText(formular, "");
                // word.Answers sets the value a named macro returns; here the form-mapping macro
                // returns the form's path.
                word.Answers["Verfahrensdoku.dot!GetMappedVDFormular"] = formular;
                Assert.True(connect.GetVisible(new RibbonControl { Id = "GrpVd" }));

                string name = null;
                // When a VDAuswahlDialog appears, this reads the form name it was given and closes
                // it with OK so that OnAction can continue.
                using (new WhenShown(f => f is VDAuswahlDialog, f => { name = ((VDAuswahlDialog)f).GetFormularName(); f.DialogResult = DialogResult.OK; }))
                    connect.OnAction(new RibbonControl { Id = "BtVdImportAndRefresh" });
                Assert.Equal("Jahresabschluss 2026", name);
                // The import minimises the window before importing and refreshes all documents
                // afterwards, in that order.
                Assert.Equal(new[] { "Verfahrensdoku.dot!GetMappedVDFormular", "BILANZex.dot!DoWindowMinimize", "Verfahrensdoku.dot!gVerfDokuImportInputFile", "BILANZex.dot!AlleDokumenteAktualisierenEx" },
                    word.Runs.Select(r => r[0]));
                // The import macro gets the mapped form's path as its argument.
                Assert.Equal(formular, word.Runs[2][1]);
                // A forward-slash relative url is resolved against the report folder using the
                // platform's separator; Item1 is the full path.
                Assert.Equal(Path.Combine(folder, "formulare", "ust.docx"), VDAuswahlDialog.GetPathAndNameFromUrl("formulare/ust.docx", folder).Item1);
                Directory.Delete(folder, true);
            });
        }

        [Fact]
        public void AProcedureDocumentationChecksTheFormBeforeImporting()
        {
            TestHost.Ui(() =>
            {
                Microsoft.Office.Interop.Word.Application word;
                string folder;
                var connect = Report("Verfahrensdokumentation", out word, out folder);
                // import sets the form the mapping macro returns, clears earlier runs, answers any
                // message box with answer, and returns the single message text or null if none
                // appeared.
                Func<string, DialogResult, string> import = (formular, answer) =>
                {
                    word.Answers["Verfahrensdoku.dot!GetMappedVDFormular"] = formular;
                    word.Runs.Clear();
                    using (var answers = new MessageBoxAnswers(answer))
                    using (new WhenShown(f => f is VDAuswahlDialog, f => f.DialogResult = DialogResult.OK))
                    {
                        connect.OnAction(new RibbonControl { Id = "BtVdImport" });
                        // The import runs only for a .doc form that the user did not refuse. For
                        // example, steuer.doc answered Yes imports and steuer.doc answered No does
                        // not. fehlt.docx does not end in .doc, so the check expects no import for
                        // it.
                        Assert.Equal(word.Runs.Any(r => (string)r[0] == "Verfahrensdoku.dot!gVerfDokuImportInputFile"), answer != DialogResult.No && formular.EndsWith(".doc"));
                        return answers.Texts.SingleOrDefault();
                    }
                };
                // A form in another format is imported only when the user says so.
                string doc = Path.Combine(folder, "steuer.doc");
                File.WriteAllText(doc, "");
                Assert.Equal("Die ausgewählte Datei hat nicht das .docx-Format. Fortfahren?", import(doc, DialogResult.No));
                import(doc, DialogResult.Yes);
                // A form that can't be opened for writing (here: not there) is taken for one still open.
                Assert.Equal("\"\" ist im Moment geöffnet. Bitte schließen Sie das Dokument und wiederholen den Vorgang.",
                    import(Path.Combine(folder, "fehlt.docx"), DialogResult.OK));
                Directory.Delete(folder, true);
            });
        }

        [Fact]
        public void AProcedureDocumentationsTemplateGetsThePlaceholderOfTheInventoryPicked()
        {
            Microsoft.Office.Interop.Word.Application word;
            string folder;
            var connect = Report("Verfahrensdokumentation", out word, out folder);
            // The inventory-manager macro answers with a relative url, which the add-in turns into
            // a full path under the report folder for the placeholder macro.
            word.Answers["BILANZex.dot!ShowBestandsmanager"] = "formulare/ust.docx";
            connect.OnAction(new RibbonControl { Id = "BtVdInsertPlaceholder" });
            connect.OnAction(new RibbonControl { Id = "BtVdClearInputs" });
            // ShowBestandsmanager receives mandant, jahr and bereich in that order, all read from
            // content.xml.
            Assert.Equal(new object[] { "BILANZex.dot!ShowBestandsmanager", "10001", "2026", "Verfahrensdokumentation" }, word.Runs[0]);
            Assert.Equal(new object[] { "Verfahrensdoku.dot!gVerfDokuAdminInsertPlaceholderADD", Path.Combine(folder, "formulare", "ust.docx"), "" }, word.Runs[1]);
            // The clear-inputs button runs its macro third, after the two runs from the
            // placeholder button.
            Assert.Equal("Verfahrensdoku.dot!gVerfDokuClearInputs2", word.Runs[2][0]);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Excel with a data-warehouse sheet (values, the header and footer of an import) open and
        /// the add-in connected, its ribbon loaded.
        /// </summary>
        private static Dorrinex.App.AddIns.Excel.Connect Workbook(out Microsoft.Office.Interop.Excel.ApplicationClass excel, out Microsoft.Office.Interop.Excel.Worksheet sheet,
            RibbonUI ribbonUI, COMAddIn addIn = null)
        {
            // Later tests check the values, column width, header, footer and landscape orientation
            // set here: btnUndo clears them and btnReadHeader parses them.
            excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excel.Workbooks.Add();
            sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
            sheet.Cells[1, 1].Value = "Konto";
            sheet.Cells[2, 2].Value = 125000.5;
            sheet.Cells[1, 2].EntireColumn.ColumnWidth = 25;
            // Header layout: the left header's second line carries the client number, the centre
            // header's two lines give section and definition, the right header's lines give the
            // fiscal-year range and the period label, and the right footer names the evaluation
            // circle.
            sheet.PageSetup.LeftHeader = "Muster GmbH\nMandant 10001";
            sheet.PageSetup.CenterHeader = "Bilanz\nKurzbilanz";
            sheet.PageSetup.RightHeader = "01.01.2026 - 28.02.2026\nPeriode 2 Februar";
            sheet.PageSetup.RightFooter = "Konzern";
            sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
            var connect = new Dorrinex.App.AddIns.Excel.Connect();
            Array custom = new object[0];
            connect.OnConnection(excel, default, addIn ?? new COMAddIn(), ref custom);
            // OnLoad stores the RibbonUI so reading the header can invalidate drpPeriode.
            connect.OnLoad(ribbonUI);
            return connect;
        }

        [Fact]
        public void ExcelClearsTheDataWarehouseSheet()
        {
            TestHost.Ui(() =>
            {
                Microsoft.Office.Interop.Excel.ApplicationClass excel;
                Microsoft.Office.Interop.Excel.Worksheet sheet;
                var connect = Workbook(out excel, out sheet, new RibbonUI());
                // The data-warehouse licence can't be asked here (the message); clearing needs none.
                using (var answers = new MessageBoxAnswers(DialogResult.OK))
                    connect.btnUndo_onAction(new RibbonControl { Id = "btnUndo" });
                Assert.Null(sheet.Cells[1, 1].Value);
                Assert.Null(sheet.Cells[2, 2].Value);
                Assert.Equal(10.71, sheet.Cells[1, 2].ColumnWidth);
                // Clearing empties all four header and footer parts set in Workbook and restores
                // portrait orientation.
                Assert.Equal(new[] { "", "", "", "" }, new[] { sheet.PageSetup.LeftHeader, sheet.PageSetup.CenterHeader, sheet.PageSetup.RightHeader, sheet.PageSetup.RightFooter });
                Assert.Equal(Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait, sheet.PageSetup.Orientation);
            });
        }

        [Fact]
        public void ExcelReadsTheParametersBackFromTheSheetHeader()
        {
            TestHost.Ui(() =>
            {
                // The header dates are written day.month.year, and they are parsed under the de-DE
                // culture set here.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Microsoft.Office.Interop.Excel.ApplicationClass excel;
                Microsoft.Office.Interop.Excel.Worksheet sheet;
                var ribbonUI = new RibbonUI();
                var connect = Workbook(out excel, out sheet, ribbonUI);
                // The helper an import leaves; its database can't be opened here (the message).
                const System.Reflection.BindingFlags inside = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // Two OK answers are queued for the database messages; the object is disposed at
                // the end of the block rather than through a using.
                var answers = new MessageBoxAnswers(DialogResult.OK, DialogResult.OK);
                // Activator.CreateInstance with nonPublic set to true can use a non-public
                // parameterless constructor.
                connect.DWBindingHelper = (Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper)Activator.CreateInstance(typeof(Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper), true);
                var helper = connect.DWBindingHelper;
                // value reads a helper property, public or not, by reflection; call below does the
                // same for methods.
                Func<string, object> value = name => typeof(Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper).GetProperty(name, inside).GetValue(helper);

                // A short fiscal year of two months: two periods, then three adjustment periods.
                connect.btnReadHeader_onAction(new RibbonControl { Id = "btnReadHeader" });
                // A successful read switches the helper to eDWAutomaticModeReadHeaderData and
                // invalidates drpPeriode so the period dropdown refills.
                Assert.Equal(Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeReadHeaderData, helper.DWAutomaticMode);
                Assert.Contains("drpPeriode", ribbonUI.Invalidated);
                Assert.Equal(new object[] { "Bilanz", "Kurzbilanz", new DateTime(2026, 1, 1), new DateTime(2026, 2, 28), 2, "Konzern" },
                    new[] { "StrAbschnitt", "StrDefinition", "DateWJVon", "DateWJBis", "NPeriode", "StrAuswertungskreis" }.Select(value));
                Func<string, object[], object> call = (name, args) => typeof(Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper).GetMethod(name, inside).Invoke(helper, args);
                // Worked example: two month periods plus three adjustment periods make
                // GetPeriodeItemCount(true) return five, and the labels run in that order.
                Assert.Equal(new[] { "Periode 1 Januar", "Periode 2 Februar", "Umbuch 1", "Umbuch 2", "Umbuch 3" },
                    Enumerable.Range(0, (int)call("GetPeriodeItemCount", new object[] { true })).Select(i => call("GetPeriodeItemLabel", new object[] { i })));
                sheet.PageSetup.RightHeader = "01.01.2026 - 28.02.2026\nUmbuch 1";
                connect.btnReadHeader_onAction(new RibbonControl { Id = "btnReadHeader" });
                // Umbuch 1 comes right after the two month periods, so it reads as period 3.
                Assert.Equal(3, value("NPeriode"));

                // A client number that isn't one stops the reading before the other parts.
                ribbonUI.Invalidated.Clear();
                helper.DWAutomaticMode = Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone;
                // The letters O make the client number non-numeric. Reading stops there, so the
                // new centre header is not taken, StrAbschnitt keeps Bilanz, nothing is
                // invalidated and the mode stays None.
                sheet.PageSetup.LeftHeader = "Muster GmbH\nMandant 1OOO1";
                sheet.PageSetup.CenterHeader = "GuV\nKurz";
                connect.btnReadHeader_onAction(new RibbonControl { Id = "btnReadHeader" });
                Assert.Empty(ribbonUI.Invalidated);
                Assert.Equal("Bilanz", value("StrAbschnitt"));
                Assert.Equal(Dorrinex.App.AddIns.Excel.DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone, helper.DWAutomaticMode);
                answers.Dispose();
            });
        }

        [Fact]
        public void ExcelJobsThatNeedTheMainProgramStopWhereTheyAskForIt()
        {
            TestHost.Ui(() =>
            {
                Microsoft.Office.Interop.Excel.ApplicationClass excel;
                Microsoft.Office.Interop.Excel.Worksheet sheet;
                var addIn = new COMAddIn();
                var connect = Workbook(out excel, out sheet, new RibbonUI(), addIn);
                var utilities = (Dorrinex.App.AddIns.Excel.AddinUtilities)addIn.Object;
                // Eight OK answers are queued, but the count check at the end shows that only six
                // boxes appear.
                using (var answers = new MessageBoxAnswers(Enumerable.Repeat(DialogResult.OK, 8).ToArray()))
                {
                    // Archive and portal refuse by their own check: the main program isn't running.
                    connect.OnBtArchivieren(new RibbonControl { Id = "BtArchivieren" });
                    connect.btnAuswertungOnline_onAction(new RibbonControl { Id = "btnPortal" });
                    connect.btnPortalnachricht_onAction(new RibbonControl { Id = "btnPortalnachricht" });
                    // The Office-Manager buttons ask the destination manager for aoffice.xla's folder.
                    connect.OnBtRegister(new RibbonControl { Id = "btnRegister" });
                    connect.btnFieldInsert_onAction(new RibbonControl { Id = "btnFieldInsert" });
                    // The Steuern group shows (its licence check says yes) and its buttons ask for tomodule.xla's folder.
                    Assert.True(connect.SteuernGroup_GetVisible(new RibbonControl { Id = "GrpSteuern" }));
                    // Unlike the Office-Manager buttons, this one lets the exception leave instead
                    // of showing it in a box.
                    Assert.Throws<PlatformNotSupportedException>(() => connect.OnSammlungOpen(new RibbonControl { Id = "btnSammlungOpen" }));
                    // The data-warehouse licence can't be asked: the group stays hidden.
                    Assert.False(connect.DataWarehouse_getVisible(new RibbonControl { Id = "GrpDataWarehouse" }));
                    Assert.Throws<PlatformNotSupportedException>(() => connect.GetVisibleArchivieren(new RibbonControl { Id = "splbtnArchivieren" }));
                    // Another program's import brings Excel's window to the front first.
                    Assert.Throws<EntryPointNotFoundException>(() => utilities.ImportDataWarehouseValues("10001", "0", "01.01.2026", "31.12.2026", "3", "Bilanz", "Kurzbilanz", "ADMIN", "geheim", "", ""));
                    Assert.True(utilities.ActivateDORRINEXTab());
                    Assert.Equal(new[] { "DORRINEX läuft nicht. Bitte starten Sie DORRINEX, um Dokumente zu archivieren!" }, answers.Texts.Take(1));
                    Assert.StartsWith("DORRINEX läuft nicht", answers.Texts[1]);
                    Assert.StartsWith("DORRINEX läuft nicht", answers.Texts[2]);
                    Assert.All(answers.Texts.Skip(3).Take(2), t => Assert.StartsWith("System.PlatformNotSupportedException", t));
                    Assert.Equal(6, answers.Texts.Count);
                }
                // None of these calls reached an Excel macro; each stopped at its own check or
                // exception first.
                Assert.Empty(excel.Runs);
            });
        }
    }
}
