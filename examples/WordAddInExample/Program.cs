// Example of the Word add-in, doing Word's part on the Office stand-in: it opens a report document
// (a folder with content.xml, made here), connects the add-in, reads its ribbon, then calls the
// ribbon callbacks of the control ids on the command line as Word does, and prints what came back
// and the macros the add-in had Word run. Usage: WordAddInExample [--vd] BtReportSection BtJw ...
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        bool vd = args.Contains("--vd");
        string folder = Path.Combine(Path.GetTempPath(), "bericht-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        new XElement("dorrinexdef", new XElement("kopf", new XAttribute("mandant", "10001"), new XAttribute("jahr", "2026"), "Jahresabschluss 2026"),
            new XElement("bereich", vd ? "Verfahrensdokumentation" : "Jahresabschluss")).Save(Path.Combine(folder, "content.xml"));
        var word = new Microsoft.Office.Interop.Word.Application { ActiveDocument = new Microsoft.Office.Interop.Word.Document { FullName = Path.Combine(folder, "bericht.docx") } };
        if (vd)
        {
            string formular = Path.Combine(folder, "steuer.docx");
            File.WriteAllText(formular, "");
            word.Answers["Verfahrensdoku.dot!GetMappedVDFormular"] = formular;
        }

        var addIn = new COMAddIn();
        var connect = new Dorrinex.App.AddIns.Word.Connect();
        Array custom = new object[0];
        connect.OnConnection(word, default, addIn, ref custom);
        connect.OnStartupComplete(ref custom);
        XNamespace ui = "http://schemas.microsoft.com/office/2006/01/customui";
        XElement ribbon = XDocument.Parse(((IRibbonExtensibility)connect).GetCustomUI("Microsoft.Word.Document")).Root;
        Console.WriteLine("ribbon: {0} groups, {1} buttons", ribbon.Descendants(ui + "group").Count(), ribbon.Descendants(ui + "button").Count());
        var ribbonUI = new RibbonUI();
        connect.OnLoad(ribbonUI);
        foreach (XElement group in ribbon.Descendants(ui + "group"))
            Console.WriteLine("group {0}: visible {1}", group.Attribute("id").Value, connect.GetVisible(new RibbonControl { Id = group.Attribute("id").Value }));

        foreach (string id in args.Where(a => a != "--vd"))
        {
            int before = word.Runs.Count;
            var control = new RibbonControl { Id = id };
            Console.WriteLine("{0}: enabled {1}", id, connect.GetEnabled(control));
            connect.OnAction(control);
            foreach (object[] run in word.Runs.Skip(before))
                Console.WriteLine("  ran {0}", string.Join(" ", run.Select(a => a is string && ((string)a).Length == 0 ? "\"\"" : Convert.ToString(a))));
        }

        var utilities = (Dorrinex.App.AddIns.Word.COMAddInUtilities)addIn.Object;
        utilities.EnableRefreshButton(false);
        ribbonUI.Invalidated.ForEach(id => Console.WriteLine("ribbon: invalidate " + (id ?? "all")));
        Console.WriteLine("BtReportRefresh enabled after EnableRefreshButton(false): {0}", connect.GetEnabled(new RibbonControl { Id = "BtReportRefresh" }));
        connect.OnBeginShutdown(ref custom);
        connect.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        Directory.Delete(folder, true);
    }
}
