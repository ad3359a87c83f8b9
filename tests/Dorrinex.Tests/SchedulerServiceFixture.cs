using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.App.Global.Scheduler;
using Dorrinex.Framework.Base;
using Dorrinex.Services.RemoteControl;

namespace Dorrinex.Tests
{
    /// <summary>
    /// Runs the scheduler service stand-in on loopback (the address of the tests' .config) in a
    /// folder of its own, and opens the scheduler view as the application does.
    /// </summary>
    public sealed class SchedulerServiceFixture : IDisposable
    {
        private readonly Process _service;

        public SchedulerServiceFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "scheduler-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "schedulerservice", "SchedulerService.exe");
            _service = Process.Start(new ProcessStartInfo("mono", "\"" + program + "\" \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // All the service writes is read away, so that it never blocks on a full pipe; its
            // first line says that it serves.
            var serving = new System.Threading.ManualResetEventSlim();
            _service.OutputDataReceived += (sender, e) => serving.Set();
            _service.ErrorDataReceived += (sender, e) => { };
            _service.BeginOutputReadLine();
            _service.BeginErrorReadLine();
            serving.Wait(TimeSpan.FromSeconds(30));
            Service = new ChannelFactory<IScheduler>("SchedulerEndpoint").CreateChannel();
            ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
            // The view's clean-ups ask whether the service is alive, which is kept per process.
            TestHost.Ui(() => new SchedulerAliveHelper().IsAlive("True"));
        }

        public string Folder { get; private set; }
        public IScheduler Service { get; private set; }

        public static ScheduleDatabase Database
        {
            get { return new ScheduleDatabase(ApplicationFactory.Application.DatabaseConfiguration, ApplicationFactory.Application.DatabaseFolderName); }
        }

        public void Seed(params ScheduleItem[] items)
        {
            Service.SetScheduledItems(items.ToList(), Database);
            Service.SetLoginData(new LoginData { UserName = "ADMIN", PassWord = "geheim" }, Database);
        }

        public ScheduleItem[] Stored()
        {
            return Service.GetScheduledItems(Database).ToArray();
        }

        /// <summary>
        /// Opens the view through the application, as the start program does.
        /// </summary>
        public static SchedulerControl Open()
        {
            ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
            ApplicationFactory.Application.HandleLink("dorrinex-net://Dorrinex/Global/Scheduler");
            Form window = Application.OpenForms.Cast<Form>().LastOrDefault(f => TestHost.Find<SchedulerControl>(f) != null);
            return window == null ? null : TestHost.Find<SchedulerControl>(window);
        }

        public static void Close(SchedulerControl view, params DialogResult[] answers)
        {
            using (new MessageBoxAnswers(answers))
                view.FindForm().Close();
        }

        public static GridView Grid(SchedulerControl view, string name)
        {
            return (GridView)((GridControl)view.Controls.Find(name, true)[0]).MainView;
        }

        public static ScheduleItem[] Rows(SchedulerControl view)
        {
            GridView grid = Grid(view, "gridControlSchedule");
            return Enumerable.Range(0, 1000).Select(grid.GetRow).TakeWhile(row => row != null).Cast<ScheduleItem>().ToArray();
        }

        /// <summary>
        /// Clicks the view's toolbar item of that field name.
        /// </summary>
        public static void Click(SchedulerControl view, string item)
        {
            TestHost.Field<DevExpress.XtraBars.BarItem>(view, item).PerformClick();
        }

        /// <summary>
        /// Edits a cell as a user does: opens its editor, then types the value into it (over the
        /// cell's value) or picks the entry of that value from its drop-down.
        /// </summary>
        public static void Edit(SchedulerControl view, string gridName, int rowHandle, string fieldName, object value)
        {
            DataGridView grid = TestHost.Find<DataGridView>(view.Controls.Find(gridName, true)[0]);
            DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == fieldName);
            // The grids type new rows into a row at the top.
            grid.CurrentCell = grid[column.Index, rowHandle == GridControl.NewItemRowHandle ? 0 : rowHandle + 1];
            grid.BeginEdit(true);
            Application.DoEvents();
            ComboBox dropDown = grid.Controls.OfType<ComboBox>().LastOrDefault();
            if (dropDown != null)
            {
                DropDownEntries = dropDown.Items.Cast<object>().Select(dropDown.GetItemText).ToArray();
                DropDownOpenedOn = dropDown.SelectedIndex < 0 ? null : DropDownEntries[dropDown.SelectedIndex];
                dropDown.SelectedIndex = Array.IndexOf(DropDownEntries, value.ToString());
                TestHost.Commit(dropDown);
                dropDown.DroppedDown = false;
            }
            else if (grid.IsCurrentCellInEditMode)
            {
                // What is typed into the new item row follows what its editor holds as it opens.
                grid.EditingControl.Text = (rowHandle == GridControl.NewItemRowHandle ? grid.EditingControl.Text : "") + value;
                grid.EndEdit();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// The entries of the last drop-down that Edit opened.
        /// </summary>
        public static string[] DropDownEntries { get; private set; }

        /// <summary>
        /// The entry that the last drop-down that Edit opened showed selected.
        /// </summary>
        public static string DropDownOpenedOn { get; private set; }

        public static ScheduleItem Job(string module, string action, string lastChangedBy = "ADMIN")
        {
            return new ScheduleItem { Module = module, Action = action, LastChangedBy = lastChangedBy, StartDate = DateTime.Today.AddHours(22) };
        }

        public void Dispose()
        {
            ((ICommunicationObject)Service).Abort();
            _service.Kill();
            _service.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }
}
