using System;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.Framework.Base;

namespace Dorrinex
{
    static class Program
    {
        /// <summary>
        /// Creates the application, as the native start does, and opens the view of the link given
        /// on the command line in a main window: Dorrinex.exe dorrinex-net://...
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
            if (args.Length == 0)
            {
                ApplicationFactory.Application.ShowMessage("Aufruf: Dorrinex.exe dorrinex-net://...");
                return 1;
            }
            ApplicationFactory.Application.HandleLink(args[0]);
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (window == null)
                return 1;
            Application.Run(window);
            return 0;
        }
    }
}
