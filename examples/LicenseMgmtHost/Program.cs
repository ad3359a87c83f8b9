using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Plugin;

// Example host: does the administration program's part for the licence status plug-in. It composes
// the plug-ins beside it through MEF, shows the plug-in's control and asks it before closing.
static class Program
{
    [STAThread]
    static void Main()
    {
        string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        using (var container = new CompositionContainer(new DirectoryCatalog(folder, "Dorrinex.EnterpriseManager.Plugin.*.dll")))
        {
            IEnterpriseManagerPlugin plugin = container.GetExportedValue<IEnterpriseManagerPlugin>();
            var form = new Form { Text = "Enterprise Manager", Width = 860, Height = 520 };
            UserControl control = plugin.CreateUserControl();
            form.Controls.Add(control);
            plugin.Initialize();
            form.FormClosing += (sender, e) => e.Cancel = !plugin.TryDestroyUserControl();
            Application.Run(form);
        }
    }
}
