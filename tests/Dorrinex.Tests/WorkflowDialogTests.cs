/*
 * Tests drive the workflow dialogs by code inside TestHost.Ui: time booking, period parsing,
 * analysis selection, saved grid views and the message form. Each dialog is opened inside using
 * scopes of WhenShown, which takes a predicate for the form and an action the test runs on it, and
 * of MessageBoxAnswers, which holds the replies the test gives to message boxes in order and whose
 * Texts the test then checks. Controls are reached by their field names through TestHost.Field.
 * BookedTimesAreSaved loads workflows, books them through the dialog and then reads the statistics
 * file the booking wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.Business.Global.OfficeManager.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Kanzlei.Base;
using Dorrinex.UI.OfficeManager.Workflow;
using Dorrinex.UI.OfficeManager.Workflow.VorgangAnalyseAuswahl;
using Xunit;

namespace Dorrinex.Tests
{
    public class WorkflowDialogTests
    {
        /// <summary>
        /// Builds a workflow named name with period November 2026, status InBearbeitung and one
        /// productive FIBU time of 90 minutes on 1 December 2026, activity 100 with LfdNr 1,
        /// "Buchen". An uncorrected copy is later saved with duration "01:30" and activity "100/1
        /// Buchen".
        /// </summary>
        private static Workflow Vorgang(string name)
        {
            var zeiten = new WorkflowZeiten { Name = name, Periode = new DateTime(2026, 11, 1), VorgangsStatus = VorgangsStatus.InBearbeitung };
            zeiten.Zeiten.Add(new WorkflowZeitItem { Tag = new DateTime(2026, 12, 1), Von = new DateTime(2026, 12, 1, 9, 0, 0), Bis = new DateTime(2026, 12, 1, 10, 30, 0),
                Dauer = TimeSpan.FromMinutes(90), Produktiv = true, Programm = "FIBU", AktuelleTaetigkeit = new TaetigkeitdatenItem { Nr = 100, LfdNr = 1, Bezeichnung = "Buchen" } });
            return new Workflow(zeiten);
        }

        /// <summary>
        /// Books the times in the dialog, where the booking is obligatory, and checks the
        /// statistics written.
        /// </summary>
        private static void BookedTimesAreSaved()
        {
            // The statistics file is deleted first, so every Vorgang read at the end comes from
            // this run.
            string file = Path.Combine(Dorrinex.Configuration.IniAccess.DataFolder, "vorgangsstatistik.xml");
            File.Delete(file);
            // The application is created before WorkflowFactory.WorkflowManager is used.
            Dorrinex.Framework.Base.ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
            // Booking clicks the dialog's barButtonItemVerbuchen item, found by its field name.
            Action<Form> book = f => TestHost.Field<DevExpress.XtraBars.BarItem>(f, "barButtonItemVerbuchen").PerformClick();
            // The times are corrected in the dialog's tree: a duration, unproductive, a period, a
            // status; a duration that can't be read is none.
            Action<Form> correct = f =>
            {
                DevExpress.XtraTreeList.TreeList tree = TestHost.Find<DevExpress.XtraTreeList.TreeList>(f);
                // An empty duration is expected to show as 00:00 in the selected node's text.
                TypeInto(Edit(tree, "FIBU", "Dauer"), "");
                Assert.Contains("00:00", tree.SelectedNode.Text);
                TypeInto(Edit(tree, "FIBU", "Dauer"), "02:15");
                ((CheckBox)Edit(tree, "FIBU", "Produktiv")).Checked = false;
                TypeInto(Edit(tree, "Jahresabschluss", "Zeitraum"), "12.2026");
                var status = (ComboBox)Edit(tree, "Jahresabschluss", "Status");
                // The status is chosen by its list text "erledigt"; the file later holds
                // "Erledigt".
                status.SelectedIndex = status.Items.IndexOf("erledigt");
                // The combo box's choice is committed before booking.
                TestHost.Commit(status);
                book(f);
            };

            WorkflowFactory.WorkflowManager.LoadWorkflow(Vorgang("Jahresabschluss"));
            WorkflowFactory.WorkflowManager.LoadWorkflow(Vorgang("Lohn"));
            WorkflowFactory.WorkflowManager.LoadWorkflow(Vorgang("Umsatzsteuer"));
            // The first loaded workflow is taken; the saved order Jahresabschluss, Lohn,
            // Umsatzsteuer is checked at the end.
            IWorkflow jahresabschluss = WorkflowFactory.WorkflowManager.GetLoadedWorkflowsCollection()[0];
            // Should a correction fail, the window is closed: its times are dropped.
            using (new WhenShown(f => f is ZeitenVerbuchenForm, correct))
            using (new MessageBoxAnswers(DialogResult.Yes))
                ZeitenVerbuchenForm.ShowZeitenVerbuchen(null, jahresabschluss);
            // After booking, the single workflow's times list is expected to be empty.
            Assert.Empty(jahresabschluss.WorkflowZeiten.Zeiten);

            // Opened without a workflow, the dialog lists all loaded ones; Edit picks the first
            // node starting with "FIBU", Lohn's, and "2x" can't be read, so Lohn is saved with
            // "00:00" while Umsatzsteuer keeps "01:30".
            using (new WhenShown(f => f is ZeitenVerbuchenForm, f => { TypeInto(Edit(TestHost.Find<DevExpress.XtraTreeList.TreeList>(f), "FIBU", "Dauer"), "2x"); book(f); }))
                ZeitenVerbuchenForm.ShowZeitenVerbuchen(null);
            // Booking in this dialog leaves no workflow loaded.
            Assert.Empty(WorkflowFactory.WorkflowManager.GetLoadedWorkflowsCollection());

            // Each Vorgang element holds name, periode and status attributes and a Zeit child with
            // dauer, produktiv and taetigkeit.
            XElement[] saved = XDocument.Load(file).Root.Elements("Vorgang").ToArray();
            Assert.Equal(new[] { "Jahresabschluss", "Lohn", "Umsatzsteuer" }, saved.Select(v => (string)v.Attribute("name")));
            XElement zeit = saved[0].Element("Zeit");
            // The corrected Jahresabschluss is expected with period 12.2026, status Erledigt,
            // 02:15, unproductive and an empty activity.
            Assert.Equal(new[] { "12.2026", "Erledigt", "02:15", "false", "" }, new[] { (string)saved[0].Attribute("periode"), (string)saved[0].Attribute("status"),
                (string)zeit.Attribute("dauer"), (string)zeit.Attribute("produktiv"), (string)zeit.Attribute("taetigkeit") });
            Assert.Equal(new[] { "00:00", "01:30" }, saved.Skip(1).Select(v => (string)v.Element("Zeit").Attribute("dauer")));
            Assert.Equal("100/1 Buchen", (string)saved[1].Element("Zeit").Attribute("taetigkeit"));
            // The file is removed again so later tests start without it.
            File.Delete(file);
        }

        /// <summary>
        /// Opens the editor of a node's cell, as a click on it does.
        /// </summary>
        private static Control Edit(DevExpress.XtraTreeList.TreeList tree, string node, string column)
        {
            // Searches top-level nodes and their direct children in order and selects the first
            // whose text starts with node, so "FIBU" matches the first workflow's time.
            tree.SelectedNode = ((TreeView)tree).Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text.StartsWith(node));
            tree.FocusedColumn = tree.Columns.Single(c => c.FieldName == column);
            // Showing the editor adds its control to the tree's Controls.
            tree.ShowEditor();
            // The last control in the tree is taken as the editor just shown.
            return tree.Controls.Cast<Control>().Last();
        }

        private static void TypeInto(Control box, string text)
        {
            box.Text = text;
            // Control.OnKeyDown is protected, so reflection calls it with Return, as if Enter had
            // been pressed after typing; setting Text raises no key event.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void TheTimesAreBookedInTheDialogWhereBookingIsObligatory()
        {
            // BookedTimesAreSaved runs on the UI thread with Leistungserfassung:Obligatorisch set
            // to "true".
            TestHost.WithSetting("Leistungserfassung:Obligatorisch", "true", () => TestHost.Ui(BookedTimesAreSaved));
        }

        [Fact]
        public void PeriodsAreReadInEachFormAndMonthsChecked()
        {
            // Periode isn't reached by a direct type reference, so it is loaded by name from the
            // dialog's assembly.
            Type periodeType = typeof(ZeitenVerbuchenForm).Assembly.GetType("Dorrinex.UI.OfficeManager.Workflow.Periode");
            // ValidatePeriode takes the text and a by-ref Periode.
            var validate = periodeType.GetMethod("ValidatePeriode", new[] { typeof(string), periodeType.MakeByRefType() });
            Func<string, string> periode = text =>
            {
                var arguments = new object[] { text, null };
                // The filled out value is read back from the arguments array; a rejected text
                // gives null.
                return (bool)validate.Invoke(null, arguments) ? arguments[1].ToString() : null;
            };
            // Texts without a year take the current year.
            int jahr = DateTime.Now.Year;
            // Worked cases: "3.24" gives 03.2024, "7.96" gives 07.1996, "032026" gives 03.2026,
            // "5" and "7." give that month of the current year.
            Assert.Equal(new[] { "03.2026", "03.2024", "07.1996", "03.2026", "05." + jahr, "12." + jahr, "07." + jahr },
                new[] { "03.2026", "3.24", "7.96", "032026", "5", "12", "7." }.Select(periode).ToArray());
            // Month 13, "0026", letters and a blank are all rejected.
            Assert.Equal(new string[] { null, null, null, null }, new[] { "13.2026", "0026", "ab.cd", " " }.Select(periode).ToArray());

            // TryParse answers false where month or year can't be read or make no date.
            var tryParse = periodeType.GetMethod("TryParse");
            // TryParse is static and its second argument is passed as null.
            Assert.Equal(new[] { true, false, false, false }, new[] { "7.2026", "x.2026", "13.2026", "7.2026.1" }
                .Select(text => (bool)tryParse.Invoke(null, new object[] { text, null })).ToArray());
        }

        [Fact]
        public void TheAnalysisSelectionChecksItsInputAndBuildsTheLink()
        {
            TestHost.Ui(() =>
            {
                // The application is created before the form is built.
                Dorrinex.Framework.Base.ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
                // The areas offered are the workflow folder's.
                string bereich = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "workflow", "Steuern");
                // The Steuern area folder exists only while the form is constructed; it is deleted
                // next, yet "bereich=Steuern" still appears in the link.
                Directory.CreateDirectory(bereich);
                var form = new VorgangAnalyseAuswahlForm();
                Directory.Delete(Path.GetDirectoryName(bereich), true);
                // Four OK answers are queued for the message boxes the OK button raises.
                var answers = new MessageBoxAnswers(DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK);
                using (new WhenShown(f => f == form, f =>
                {
                    var ok = TestHost.Field<Button>(form, "simpleButtonOK");
                    var mandantVon = TestHost.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditMandantVon");
                    mandantVon.Text = "10003";
                    // The masks take only digits, and a date's digits and separators in their places.
                    mandantVon.Text = "10003a";
                    // The mask rejects "10003a", so the text stays "10003".
                    Assert.Equal("10003", mandantVon.Text);
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditMandantBis").Text = "10001";
                    // Von 10003 above Bis 10001 gives the first expected message.
                    TestHost.Press(ok);
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditMandantBis").Text = "10003";
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditPeriodeBis").Text = new DateTime(2026, 3, 1).ToString("MM/yyyy");
                    // A Bis period without a Von period gives the second message.
                    TestHost.Press(ok);
                    var periodeVon = TestHost.Field<DevExpress.XtraEditors.TextEdit>(form, "textEditPeriodeVon");
                    periodeVon.Text = "1a";
                    periodeVon.Text = "012026";
                    // Neither "1a" nor "012026" is taken, so the Von period stays empty.
                    Assert.Equal("", periodeVon.Text);
                    periodeVon.Text = new DateTime(2026, 1, 1).ToString("MM/yyyy");
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in TestHost.Field<DevExpress.XtraEditors.CheckedListBoxControl>(form, "checkedListBoxControlMitarbeiter").Items)
                        item.CheckState = CheckState.Unchecked;
                    TestHost.Press(ok);
                    // With no employee checked, the third message appears and no link is built.
                    Assert.Null(form.HandleLinkUri);
                    TestHost.Press(TestHost.Field<Button>(form, "simpleButtonAlleMitarbeiter"));
                    TestHost.Press(TestHost.Field<Button>(form, "simpleButtonAlle"));
                    // After both select-all buttons, OK closes the form with the link.
                    TestHost.Press(ok);
                }))
                using (answers)
                    form.ShowDialog();
                Assert.Equal(new[] { "Von-Wert größer als Bis-Wert (Mandantenausawahl)", "Fehlender Von-Wert (Periodenauswahl)", "Sie müssen mindestens einen Mitarbeiter selektieren." }, answers.Texts);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The link joins the ranges with "-" and the employees with ";", each part after a
                // "?".
                Assert.StartsWith("dorrinex-net://Dorrinex/App/Global/Workflow/Analyse?mandant=10003-10003?mitarbeiter=7;12?status=offen-erledigt?periode=", form.HandleLinkUri);
                Assert.Contains("?bereich=Steuern?ansicht=Standard#Selektion", form.HandleLinkUri);
                // The selection runs from the first day of the Von month to the last day of the
                // Bis month: 1 January to 31 March 2026, in short date format.
                Assert.Equal(string.Format("{0:d}-{1:d}", new DateTime(2026, 1, 1), new DateTime(2026, 3, 31)), form.PeriodenSelektion);
                Assert.EndsWith("#Selektion", form.HandleLinkUri);
            });
        }

        [Fact]
        public void AViewKeepsTheGridLayout()
        {
            TestHost.Ui(() =>
            {
                var grid = new GridView();
                grid.Columns.AddRange(new[] { new GridColumn { FieldName = "Mandant", Visible = true, VisibleIndex = 0, Width = 80 },
                    new GridColumn { FieldName = "Status", Visible = true, VisibleIndex = 1, Width = 120 } });
                // The view is attached to a GridControl as its MainView before it is saved.
                new GridControl { MainView = grid };
                grid.SortInfo.Add(new GridColumnSortInfo(grid.Columns[1], DevExpress.Data.ColumnSortOrder.Descending));
                VorgangAnalyseAuswahlBO.SaveAnsicht("Offene Vorgänge", grid);
                // Also saved under "__Current__".
                VorgangAnalyseAuswahlBO.SaveAnsicht("__Current__", grid);

                // The layout is changed after saving so that loading has to restore width 80,
                // visibility and the descending Status sort.
                grid.Columns[0].Width = 10;
                grid.Columns[1].Visible = false;
                grid.SortInfo.Clear();
                VorgangAnalyseAuswahlBO.LoadAnsicht("Offene Vorgänge", grid);
                Assert.Equal(new object[] { 80, true, "Status", DevExpress.Data.ColumnSortOrder.Descending },
                    new object[] { grid.Columns[0].Width, grid.Columns[1].Visible, grid.SortInfo.Single().Column.FieldName, grid.SortInfo.Single().SortOrder });
                Assert.Contains("Offene Vorgänge", VorgangAnalyseAuswahlBO.ListAnsichten());
                // "__Current__" is left out of the listed views, yet ExistCurrentView reports it.
                Assert.DoesNotContain("__Current__", VorgangAnalyseAuswahlBO.ListAnsichten());
                Assert.True(VorgangAnalyseAuswahlBO.ExistCurrentView());
                // The saved view profiles are deleted so no test finds them later.
                Directory.Delete(VorgangAnalyseAuswahlBO.GetProfilePath(VorgangAnalyseAuswahlBO.ProfilePathType.Ansicht), true);
            });
        }

        [Fact]
        public void TheMessageAnswersWithTheButtonPressed()
        {
            TestHost.Ui(() =>
            {
                // Shows the message with buttons, presses the named button when the form appears
                // and returns the result, also checking that the details box holds the details
                // text.
                Func<MessageBoxButtons, string, DialogResult> press = (buttons, button) =>
                {
                    string details = null;
                    using (new WhenShown(f => f is MessageForm, f =>
                    {
                        details = TestHost.Field<DevExpress.XtraEditors.MemoEdit>(f, "txtDetails").Text;
                        TestHost.Press(TestHost.Field<Button>(f, button));
                    }))
                    {
                        DialogResult result = MessageForm.ShowMessage(null, "Der Vorgang ist gesperrt.", "Gesperrt von ADMIN", buttons, MessageBoxIcon.Warning);
                        Assert.Equal("Gesperrt von ADMIN", details);
                        return result;
                    }
                };
                // Buttons map by position: btn1, btn2, btn3 give Abort, Retry, Ignore; YesNoCancel
                // btn1 gives Yes; OKCancel btn3 gives Cancel; OK's button is btn3.
                Assert.Equal(new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore, DialogResult.Yes, DialogResult.Cancel, DialogResult.OK },
                    new[] { press(MessageBoxButtons.AbortRetryIgnore, "btn1"), press(MessageBoxButtons.AbortRetryIgnore, "btn2"), press(MessageBoxButtons.AbortRetryIgnore, "btn3"),
                        press(MessageBoxButtons.YesNoCancel, "btn1"), press(MessageBoxButtons.OKCancel, "btn3"), press(MessageBoxButtons.OK, "btn3") });
                // Details that repeat the message and end with the arrow leave none to show.
                using (new WhenShown(f => f is MessageForm, f => TestHost.Press(TestHost.Field<Button>(f, "btn3"))))
                    Assert.Equal(DialogResult.OK, MessageForm.ShowMessage(null, "Datei fehlt.", "Datei fehlt. -->", MessageBoxButtons.OK, MessageBoxIcon.Error));
            });
        }
    }
}
