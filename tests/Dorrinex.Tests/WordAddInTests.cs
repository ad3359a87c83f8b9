using System;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.App.AddIns.Word;
using Microsoft.Office.Core;
using Xunit;

namespace Dorrinex.Tests
{
    public class WordAddInTests
    {
        private sealed class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
            public object Context { get; set; }
            public string Tag { get; set; }
        }

        private sealed class RibbonUI : IRibbonUI
        {
            private readonly System.Collections.Generic.List<string> _invalidated;

            public RibbonUI(System.Collections.Generic.List<string> invalidated)
            {
                _invalidated = invalidated;
            }

            public void Invalidate()
            {
            }

            public void InvalidateControl(string ControlID)
            {
                _invalidated.Add(ControlID);
            }
        }

        [Fact]
        public void WordConnectsTheAddInAndReadsItsRibbon()
        {
            var word = new Microsoft.Office.Interop.Word.Application();
            var addIn = new COMAddIn();
            var connect = new Dorrinex.App.AddIns.Word.Connect();
            Array custom = new object[0];
            // Word loads it after its start (ext_cm_AfterStartup, 0).
            connect.OnConnection(word, default, addIn, ref custom);
            Assert.IsType<COMAddInUtilities>(addIn.Object);

            XElement ribbon = XDocument.Parse(((IRibbonExtensibility)connect).GetCustomUI("Microsoft.Word.Document")).Root;
            XNamespace ui = "http://schemas.microsoft.com/office/2006/01/customui";
            string[] buttons = ribbon.Descendants(ui + "button").Select(b => (string)b.Attribute("id")).ToArray();
            Assert.Contains("BtReportRefresh", buttons);
            // Every button's action is a report function.
            Assert.All(buttons.Where(b => b != "BtReportRefresh"), b => Assert.NotNull(typeof(RibbonFunctionsBericht).GetMethod("On" + b)));

            // Without a document the report functions stay disabled; the action runs its macro.
            Assert.False(connect.GetEnabled(new RibbonControl { Id = "BtJw" }));
            connect.OnAction(new RibbonControl { Id = "BtJw" });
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
            Assert.IsType<Dorrinex.App.AddIns.Excel.AddinUtilities>(addIn.Object);

            // GetCustomUI asks the main program's COM objects for the OneClick status first, which
            // Mono can't create by CLSID: the code's own message, then the exception.
            TestHost.Ui(() =>
            {
                using (var answers = new MessageBoxAnswers(System.Windows.Forms.DialogResult.OK))
                {
                    Assert.Throws<PlatformNotSupportedException>(() => ((IRibbonExtensibility)connect).GetCustomUI("Microsoft.Excel.Workbook"));
                    Assert.StartsWith("Es ist ein Fehler beim Ermitteln Pfades für das Excel-AddIn aufgetreten", answers.Texts.Single());
                }
            });
            // The ribbon it hands out is this resource.
            XElement ribbon;
            using (var stream = typeof(Dorrinex.App.AddIns.Excel.Connect).Assembly.GetManifestResourceStream("Dorrinex.App.AddIns.Excel.DorrinexRibbon.xml"))
                ribbon = XDocument.Load(stream).Root;
            string[] callbacks = ribbon.DescendantsAndSelf().Attributes().Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get") || a.Name.LocalName == "loadImage")
                .Select(a => a.Value).Distinct().ToArray();
            Assert.All(callbacks, c => Assert.NotNull(typeof(Dorrinex.App.AddIns.Excel.Connect).GetMethod(c)));

            // Excel shutting down unloads the Office-Manager add-in.
            excel.AddIns.Add("/opt/dorrinex/aoffice.xla").Installed = true;
            connect.OnBeginShutdown(ref custom);
            Assert.Empty(excel.AddIns.Cast<Microsoft.Office.Interop.Excel.AddIn>());
        }

        /// <summary>
        /// A report document: a folder with its content.xml, open in Word with the add-in
        /// connected.
        /// </summary>
        private static Dorrinex.App.AddIns.Word.Connect Report(string bereich, out Microsoft.Office.Interop.Word.Application word, out string folder)
        {
            folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bericht-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            new XElement("dorrinexdef", new XElement("kopf", new XAttribute("mandant", "10001"), new XAttribute("jahr", "2026"), "Jahresabschluss 2026"),
                new XElement("bereich", bereich)).Save(System.IO.Path.Combine(folder, "content.xml"));
            word = new Microsoft.Office.Interop.Word.Application { ActiveDocument = new Microsoft.Office.Interop.Word.Document { FullName = System.IO.Path.Combine(folder, "bericht.docx") } };
            var connect = new Dorrinex.App.AddIns.Word.Connect();
            Array custom = new object[0];
            connect.OnConnection(word, default, new COMAddIn(), ref custom);
            return connect;
        }

        [Fact]
        public void ReportCommandsRunTheirMacrosAndTheRefreshButtonFollowsTheTemplate()
        {
            Microsoft.Office.Interop.Word.Application word;
            string folder;
            var connect = Report("Jahresabschluss", out word, out folder);
            var addIn = new COMAddIn();
            Array custom = new object[0];
            connect.OnConnection(word, default, addIn, ref custom);
            var invalidated = new System.Collections.Generic.List<string>();
            connect.OnLoad(new RibbonUI(invalidated));

            foreach (string id in new[] { "BtReportSection", "BtMarkChoice", "BtReportRefresh" })
                connect.OnAction(new RibbonControl { Id = id });
            Assert.Equal(new[] { "BILANZex.dot!Abschnittsverwaltung", "BILANZex.dot!LoescheMarke", "BILANZex.dot!AlleDokumenteAktualisierenEx" }, word.Runs.Select(r => r[0]));
            Assert.True(connect.GetVisible(new RibbonControl { Id = "GrpBericht" }));
            Assert.False(connect.GetVisible(new RibbonControl { Id = "GrpVd" }));

            // The templates' macros switch buttons through the add-in's COM object.
            var utilities = (COMAddInUtilities)addIn.Object;
            utilities.EnableRefreshButton(false);
            utilities.EnableButtons(false, "ErlDlg");
            Assert.Equal(new[] { "BtReportRefresh" }, invalidated);
            Assert.Equal(new[] { false, false, true }, new[] { "BtReportRefresh", "BtReportComment", "BtJw" }.Select(id => connect.GetEnabled(new RibbonControl { Id = id })).ToArray());

            // A document without content.xml is no report.
            System.IO.File.Delete(System.IO.Path.Combine(folder, "content.xml"));
            Assert.False(connect.GetEnabled(new RibbonControl { Id = "BtJw" }));
            System.IO.Directory.Delete(folder, true);
        }

        [Fact]
        public void AProcedureDocumentationImportsTheFormPicked()
        {
            TestHost.Ui(() =>
            {
                Microsoft.Office.Interop.Word.Application word;
                string folder;
                var connect = Report("Verfahrensdokumentation", out word, out folder);
                string formular = System.IO.Path.Combine(folder, "steuer.docx");
                System.IO.File.WriteAllText(formular, "");
                word.Answers["Verfahrensdoku.dot!GetMappedVDFormular"] = formular;
                Assert.True(connect.GetVisible(new RibbonControl { Id = "GrpVd" }));

                string name = null;
                using (new WhenShown(f => f is VDAuswahlDialog, f => { name = ((VDAuswahlDialog)f).GetFormularName(); f.DialogResult = System.Windows.Forms.DialogResult.OK; }))
                    connect.OnAction(new RibbonControl { Id = "BtVdImportAndRefresh" });
                Assert.Equal("Jahresabschluss 2026", name);
                Assert.Equal(new[] { "Verfahrensdoku.dot!GetMappedVDFormular", "BILANZex.dot!DoWindowMinimize", "Verfahrensdoku.dot!gVerfDokuImportInputFile", "BILANZex.dot!AlleDokumenteAktualisierenEx" },
                    word.Runs.Select(r => r[0]));
                Assert.Equal(formular, word.Runs[2][1]);
                Assert.Equal(System.IO.Path.Combine(folder, "formulare", "ust.docx"), VDAuswahlDialog.GetPathAndNameFromUrl("formulare/ust.docx", folder).Item1);
                System.IO.Directory.Delete(folder, true);
            });
        }
    }
}
