/*
 * Tests the licence-management plug-in against licence files written into a temporary server
 * folder. The constructor writes an ini that places two logical databases on that server and one
 * .lic file per database. Each line of a .lic file holds semicolon-separated fields: the fourth is
 * the allowed status range and the fifth the stored status. The plug-in is then composed through
 * MEF. Each test calls Open before touching the grid, and Dispose answers No to any save prompt,
 * destroys the control and deletes the server folder.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using Dorrinex.EnterpriseManager.Plugin.LicenseMgmt;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor's files and the cleanup in
    /// Dispose surround every test.
    /// </summary>
    public class LicenseMgmtTests : IDisposable
    {
        private readonly string _server;
        private readonly IEnterpriseManagerPlugin _plugin;
        private readonly Form _form = new Form();
        private GridView _view;
        private SimpleButton _store;

        public LicenseMgmtTests()
        {
            string folder = TestHost.Folder;
            // Both logical paths, Kanzlei and Archiv, use Server=testserver, which matches the
            // folder created below.
            File.WriteAllText(Path.Combine(folder, "tomain.ini"),
                "[LogicalPath]\nKanzlei=kanzlei\nArchiv=archiv\n[ldb_Kanzlei]\nServer=testserver\nZMISData=k\n[ldb_Archiv]\nServer=testserver\nZMISData=a\n");
            _server = Path.Combine(folder, "testserver");
            Directory.CreateDirectory(_server);
            // For example DMS allows 0-1 and stores 1, and ONLINE allows 0-3 and stores 2.
            File.WriteAllLines(Path.Combine(_server, "Kanzlei.lic"), new[] {
                "DMS;Dokumente;4711;0-1;1;Plus", "ONLINE;Belege;4712;0-3;2;Plus", "PORTAL;Portal;4713;0-3;0;Basis" });
            File.WriteAllLines(Path.Combine(_server, "Archiv.lic"), new[] { "ARCHIV;Archivierung;5101;0-1;0;Archiv" });

            // The host composes the plug-in through MEF.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(OnlineLicenseMgmt).Assembly));
            _plugin = container.GetExportedValue<IEnterpriseManagerPlugin>();
        }

        private void Open()
        {
            // The control is added to the form and shown before Initialize, and only after that
            // are the grid view and store button looked up.
            UserControl control = _plugin.CreateUserControl();
            _form.Controls.Add(control);
            _form.Show();
            _plugin.Initialize();
            _view = (GridView)TestHost.Find<GridControl>(control).MainView;
            _store = TestHost.Find<SimpleButton>(control);
        }

        private int Status(int row)
        {
            // Status reads the value in the grid's bound item, not the one in the file.
            return ((InternalLicenseMgmtItem)_view.GetRow(row)).Status;
        }

        private string[] Stored(string database)
        {
            // Field index 4 is the stored status of each line, in file order.
            return File.ReadAllLines(Path.Combine(_server, database + ".lic")).Select(l => l.Split(';')[4]).ToArray();
        }

        public void Dispose()
        {
            // Answering No drops any pending changes instead of writing them to the files.
            using (new MessageBoxAnswers(DialogResult.No))
                _plugin.TryDestroyUserControl();
            _form.Dispose();
            Directory.Delete(_server, true);
        }

        [Fact]
        public void OpenShowsTheLicencesOfTheFirstDatabase()
        {
            Open();

            Assert.Equal("DMS", ((InternalLicenseMgmtItem)_view.GetRow(0)).LicenseName);
            Assert.Equal(new[] { 1, 2, 0 }, new[] { Status(0), Status(1), Status(2) });
            // Nothing has changed yet, so the store button is off.
            Assert.False(_store.Enabled);
        }

        [Fact]
        public void StatusOutOfRangeIsRefusedAndRevertedWithoutMarkingTheRow()
        {
            Open();
            var status = _view.Columns.Single(c => c.FieldName == "Status");
            using (var answers = new MessageBoxAnswers(DialogResult.OK, DialogResult.OK))
            {
                // DMS allows 0-1, so 2 is refused; ONLINE allows 0-3, so 4 is refused. Each
                // refusal shows a box captioned Fehler and puts the old value back.
                _view.SetRowCellValue(0, status, 2);
                _view.SetRowCellValue(1, status, 4);
                Assert.Equal(new[] { "Fehler", "Fehler" }, answers.Captions);
            }
            Assert.Equal(1, Status(0));
            Assert.Equal(2, Status(1));
            Assert.False(_store.Enabled);

            // In-range values, 0 for 0-1 and 3 for 0-3, are accepted and enable saving.
            _view.SetRowCellValue(0, status, 0);
            _view.SetRowCellValue(1, status, 3);
            Assert.True(_store.Enabled);
        }

        [Fact]
        public void SaveWritesTheChangedRowsOnce()
        {
            Open();
            _view.SetRowCellValue(1, _view.Columns.Single(c => c.FieldName == "Status"), 3);
            _store.PerformClick();

            Assert.Equal(new[] { "1", "3", "0" }, Stored("Kanzlei"));
            Assert.False(_store.Enabled);

            // A later save writes only what changed since.
            File.WriteAllLines(Path.Combine(_server, "Kanzlei.lic"), new[] { "DMS;Dokumente;4711;0-1;1;Plus", "ONLINE;Belege;4712;0-3;1;Plus", "PORTAL;Portal;4713;0-3;0;Basis" });
            _view.SetRowCellValue(2, _view.Columns.Single(c => c.FieldName == "Status"), 2);
            _store.PerformClick();
            // The second save writes only PORTAL's 2 and leaves the file's 1 for ONLINE, so a row
            // saved earlier is not written again.
            Assert.Equal(new[] { "1", "1", "2" }, Stored("Kanzlei"));
        }

        [Fact]
        public void SaveStopsAtTheFirstFailingRow()
        {
            Open();
            var status = _view.Columns.Single(c => c.FieldName == "Status");
            _view.SetRowCellValue(0, status, 0);
            _view.SetRowCellValue(2, status, 3);
            // The first changed licence is gone from the database.
            File.WriteAllLines(Path.Combine(_server, "Kanzlei.lic"), new[] { "ONLINE;Belege;4712;0-3;2;Plus", "PORTAL;Portal;4713;0-3;0;Basis" });
            // DMS is missing from the file, so saving stops at it: PORTAL's change to 3 is not
            // written and the store button stays on.
            _store.PerformClick();

            Assert.Equal(new[] { "2", "0" }, Stored("Kanzlei"));
            Assert.True(_store.Enabled);
        }

        [Fact]
        public void CloseAsksToSaveChanges()
        {
            Open();
            _view.SetRowCellValue(0, _view.Columns.Single(c => c.FieldName == "Status"), 0);

            using (var answers = new MessageBoxAnswers(DialogResult.Cancel, DialogResult.Yes))
            {
                // Cancel keeps the control (false). The second close is answered Yes, which saves
                // and closes (true) and writes DMS's 0.
                Assert.False(_plugin.TryDestroyUserControl());
                Assert.True(_plugin.TryDestroyUserControl());
                Assert.Equal(new[] { "Änderungen speichern", "Änderungen speichern" }, answers.Captions);
            }
            Assert.Equal(new[] { "0", "2", "0" }, Stored("Kanzlei"));
        }

        [Fact]
        public void FailedSaveOnCloseKeepsTheControl()
        {
            Open();
            _view.SetRowCellValue(0, _view.Columns.Single(c => c.FieldName == "Status"), 0);
            // Emptying the file makes the save on close fail, so the first close keeps the control
            // and only the second one succeeds.
            File.WriteAllText(Path.Combine(_server, "Kanzlei.lic"), "");

            using (new MessageBoxAnswers(DialogResult.Yes, DialogResult.No))
            {
                Assert.False(_plugin.TryDestroyUserControl());
                Assert.True(_plugin.TryDestroyUserControl());
            }
        }

        [Fact]
        public void SwitchingTheDatabaseShowsItsRowsAndDropsTheOldChanges()
        {
            Open();
            _view.SetRowCellValue(0, _view.Columns.Single(c => c.FieldName == "Status"), 0);
            // Selecting index 1 switches to the Archiv database and drops the pending DMS change,
            // so Kanzlei keeps 1, 2, 0.
            TestHost.Find<ComboBoxEdit>(_form).SelectedIndex = 1;

            Assert.Equal("ARCHIV", ((InternalLicenseMgmtItem)_view.GetRow(0)).LicenseName);
            Assert.False(_store.Enabled);
            // Nothing to save: closing asks nothing and writes nothing.
            Assert.True(_plugin.TryDestroyUserControl());
            Assert.Equal(new[] { "0" }, Stored("Archiv"));
            Assert.Equal(new[] { "1", "2", "0" }, Stored("Kanzlei"));
        }
    }
}
