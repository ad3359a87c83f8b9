// Example of the Excel add-in, doing Excel's part on the Office stand-in: it opens a workbook
// (made here, with a data-warehouse sheet whose header names client, view and period), connects
// the add-in, asks for its ribbon, then calls the callbacks that the ribbon names for the control
// ids on the command line as Excel does (getters first, then the action; "id=value" gives an edit
// box its text or a drop-down its index) and the COM object's methods by name ("Method=a,b,..."),
// and prints what came back, the macros Excel was asked to run, each message box (closed with
// OK) and the sheet afterwards.
// Usage: ExcelAddInExample [--no-workbook] btnReadHeader btnUndo ActivateDORRINEXTab ...
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

static class Program
{
    static readonly RibbonUI Ribbon = new RibbonUI();

    /// <summary>
    /// Calls a method of the add-in (a callback by its name in the ribbon, or a method of its COM
    /// object) and prints its answer or what it threw, and the controls it had the ribbon draw again.
    /// </summary>
    static object Call(object target, string method, params object[] args)
    {
        try
        {
            object result = target.GetType().GetMethod(method).Invoke(target, args);
            Console.WriteLine("  {0}: {1}", method, result ?? "done");
            return result;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("  {0} threw {1}: {2}", method, e.InnerException.GetType().Name, e.InnerException.Message);
            return null;
        }
        finally
        {
            Ribbon.Invalidated.ForEach(id => Console.WriteLine("  ribbon: invalidate " + (id ?? "all")));
            Ribbon.Invalidated.Clear();
        }
    }

    [STAThread]
    static void Main(string[] args)
    {
        // The user's part: each message box is printed (Mono's message box keeps its text in msgbox_text) and closed with OK.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Console.WriteLine("  message box \"{0}\": {1}", box.Text, text == null ? "" : ((string)text.GetValue(box)).Split('\n')[0]);
                box.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();

        var excel = new ApplicationClass { Hwnd = 4711 };
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "auswertung-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(folder);
        if (!args.Contains("--no-workbook"))
        {
            string file = System.IO.Path.Combine(folder, "Auswertung.xlsx");
            System.IO.File.WriteAllText(file, "");
            excel.Workbooks.Open(file);
            var sheet = (Worksheet)excel.ActiveSheet;
            sheet.Cells[1, 1].Value = "Konto";
            sheet.Cells[1, 2].Value = "Betrag";
            sheet.Cells[2, 1].Value = "Umsatzerlöse";
            sheet.Cells[2, 2].Value = 125000.5;
            sheet.PageSetup.LeftHeader = "Muster GmbH\nMandant 10001";
            sheet.PageSetup.CenterHeader = "Bilanz\nKurzbilanz";
            sheet.PageSetup.RightHeader = "01.01.2026 - 31.12.2026\nUmbuch 2";
            sheet.PageSetup.RightFooter = "Konzern";
        }

        var addIn = new COMAddIn();
        var connect = new Dorrinex.App.AddIns.Excel.Connect();
        Array custom = new object[0];
        connect.OnConnection(excel, default, addIn, ref custom);
        connect.OnAddInsUpdate(ref custom);
        connect.OnStartupComplete(ref custom);
        Console.WriteLine("GetCustomUI:");
        try
        {
            Console.WriteLine("  {0} characters", ((IRibbonExtensibility)connect).GetCustomUI("Microsoft.Excel.Workbook").Length);
        }
        catch (Exception e)
        {
            Console.WriteLine("  threw {0}: {1}", e.GetType().Name, e.Message);
        }
        // The callbacks are those the add-in's ribbon resource names.
        XElement ribbon;
        using (var stream = typeof(Dorrinex.App.AddIns.Excel.Connect).Assembly.GetManifestResourceStream("Dorrinex.App.AddIns.Excel.DorrinexRibbon.xml"))
            ribbon = XDocument.Load(stream).Root;
        Console.WriteLine("OnLoad:");
        connect.OnLoad(Ribbon);
        Call(connect, ribbon.Attribute("loadImage").Value, ribbon.Descendants().Select(e => (string)e.Attribute("image")).First(i => i != null));
        foreach (XElement element in ribbon.Descendants().Where(e => e.Attribute("getVisible") != null && e.Name.LocalName != "button"))
            Call(connect, element.Attribute("getVisible").Value, new RibbonControl { Id = (string)element.Attribute("id") });

        foreach (string arg in args.Where(a => !a.StartsWith("--")))
        {
            string id = arg.Split('=')[0];
            string value = arg.Contains('=') ? arg.Substring(id.Length + 1) : null;
            Console.WriteLine(arg + ":");
            int runs = excel.Runs.Count;
            XElement element = ribbon.Descendants().FirstOrDefault(e => (string)e.Attribute("id") == id);
            if (element == null)
                // A method of the add-in's COM object, as another program calls it.
                Call(addIn.Object, id, value == null ? new object[0] : value.Split(','));
            else
            {
                var control = new RibbonControl { Id = id };
                foreach (string getter in new[] { "getVisible", "getEnabled", "getText", "getSelectedItemIndex" })
                    if (element.Attribute(getter) != null)
                        Call(connect, element.Attribute(getter).Value, control);
                if (element.Attribute("getItemCount") != null)
                    for (int i = 0; i < Convert.ToInt32(Call(connect, element.Attribute("getItemCount").Value, control)); i++)
                        Call(connect, element.Attribute("getItemLabel").Value, control, i);
                if (element.Attribute("onChange") != null)
                    Call(connect, element.Attribute("onChange").Value, control, value ?? "");
                else if (element.Name.LocalName == "dropDown")
                    Call(connect, element.Attribute("onAction").Value, control, "item" + value, Convert.ToInt32(value ?? "0"));
                else if (element.Attribute("onAction") != null)
                    Call(connect, element.Attribute("onAction").Value, control);
            }
            foreach (object[] run in excel.Runs.Skip(runs))
                Console.WriteLine("  ran {0}", string.Join(" ", run));
        }

        if (excel.ActiveWorkbook != null)
        {
            var sheet = (Worksheet)excel.ActiveSheet;
            Console.WriteLine("sheet {0}: A1 \"{1}\", B2 \"{2}\"; header \"{3}\" | \"{4}\" | \"{5}\"; footer \"{6}\"", sheet.Name, sheet.Cells[1, 1].Value, sheet.Cells[2, 2].Value,
                sheet.PageSetup.LeftHeader.Replace("\n", " / "), sheet.PageSetup.CenterHeader.Replace("\n", " / "), sheet.PageSetup.RightHeader.Replace("\n", " / "), sheet.PageSetup.RightFooter);
        }
        connect.OnBeginShutdown(ref custom);
        connect.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        Console.WriteLine("shut down; add-ins still loaded: {0}", excel.AddIns.Count);
        System.IO.Directory.Delete(folder, true);
    }
}
