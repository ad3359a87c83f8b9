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
            // Mono can't create; the ribbon it hands out is this resource.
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
    }
}
