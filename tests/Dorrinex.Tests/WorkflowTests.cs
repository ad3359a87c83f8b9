/*
 * Edits a workflow template through the application's editor view and checks the XML it saves.
 * Each test instance writes the template into data/workflow/Rechnungswesen under the base folder
 * and later deletes the whole workflow folder, including the vorlagen subfolder the editor saves
 * into. Open reaches the view through an application link, and the field, tree and editor helpers
 * reach its private controls by reflection. All UI work runs inside TestHost.Ui, and the saved
 * file is read only after that returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraTreeList;
using Dorrinex.Framework.Base;
using Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung;
using Xunit;

namespace Dorrinex.Tests
{
    public class WorkflowTemplateTests : IDisposable
    {
        /// <summary>
        /// Gives the editor one of each part it shows: a formula, a keyword, and two properties,
        /// the second with an empty default. It also has a folder holding a work item with
        /// fine-control properties and two checklist links (the second lacking stepid), plus a
        /// top-level work item.
        /// </summary>
        private const string Template = @"<Workflow saveVorgang=""1"" autoCheck=""0"">
  <Formeln><Formel>210</Formel></Formeln>
  <Schluesselwoerter><Schluesselwort>Bilanz</Schluesselwort></Schluesselwoerter>
  <Eigenschaften>
    <Eigenschaft name=""Wirtschaftsjahr"" bereich=""Rechnungswesen"" vorbelegung=""$(START)"" />
    <Eigenschaft name=""Prüfer"" bereich=""Rechnungswesen"" vorbelegung="""" />
  </Eigenschaften>
  <Worklist name=""Jahresabschluss"">
    <fo name=""Vorbereitung"" open=""1"" vorgangskette=""0"">
      <wi name=""Buchungen prüfen"" id=""BUCHEN"" prj=""FIBU""><Properties><Konto>1200</Konto></Properties></wi>
      <checklistitem name=""Belege""><entry checkliste=""Jahresabschluss"" checklistenid=""CL1"" step=""Belege vollständig"" stepid=""S1"" /></checklistitem>
      <checklistitem name=""Unterlagen""><entry checkliste=""Jahresabschluss"" checklistenid=""CL1"" step=""Belege vollständig"" /></checklistitem>
    </fo>
    <wi name=""Bilanzbericht erstellen"" id=""BERICHT"" prj=""BILANZ"" />
  </Worklist>
</Workflow>";

        private readonly string _folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "workflow", "Rechnungswesen");

        public WorkflowTemplateTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, "Jahresabschluss.xml"), Template);
        }

        public void Dispose()
        {
            // Removes data/workflow, the parent of _folder, taking the template and the vorlagen
            // output with it. xUnit builds a new instance per test, so each test starts from the
            // plain template.
            Directory.Delete(Path.GetDirectoryName(_folder), true);
        }

        /// <summary>
        /// Opens the template through a link whose parameters are chained with the separator.
        /// </summary>
        private VorlagenBearbeitungUserControl Open(string separator = "&")
        {
            ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
            // The file name is escaped so its slashes and spaces survive inside the link. The
            // separator before bereich varies, so both '&' and '?' are exercised.
            ApplicationFactory.Application.HandleLink("dorrinex-net://Dorrinex/UI/OfficeManager/Workflow/VorlagenVerwaltung#EditTemplate?filename="
                + Uri.EscapeDataString(Path.Combine(_folder, "Jahresabschluss.xml")) + separator + "bereich=Rechnungswesen");
            // Of the open forms holding the editor, the last one listed is taken.
            return Application.OpenForms.Cast<Form>().Select(TestHost.Find<VorlagenBearbeitungUserControl>).Last(v => v != null);
        }

        private static void Click(object owner, string item)
        {
            TestHost.Field<DevExpress.XtraBars.BarItem>(owner, item).PerformClick();
        }

        private static TreeList Steps(ArbeitsschritteUserControl steps)
        {
            return TestHost.Field<TreeList>(steps, "treeListArbeitsschritte");
        }

        private static void Focus(TreeList tree, string text)
        {
            // Matches by text prefix over a depth-first walk, so the first node in tree order
            // whose text starts with the given text is selected.
            tree.SelectedNode = AllNodes(((TreeView)tree).Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(text));
        }

        private static Control Editor(ArbeitsschritteUserControl steps)
        {
            // The first control of the dock panel is the editor of the selected step. It changes
            // with the selection, so callers fetch it again after each Focus.
            return TestHost.Field<Control>(steps, "dockPanel1_Container").Controls[0];
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> AllNodes(System.Collections.Generic.IEnumerable<TreeNode> nodes)
        {
            // Flattens the tree in pre-order, each node before its children, which gives Focus its
            // depth-first order.
            return nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes.Cast<TreeNode>())));
        }

        [Fact]
        public void TheEditorChangesAndSavesTheTemplate()
        {
            // Runs on a separate STA thread. The message-box and dialog helpers poll with WinForms
            // timers, which tick only while the code under test pumps messages, as in its modal
            // loops.
            TestHost.Ui(() =>
            {
                VorlagenBearbeitungUserControl view = Open();
                Assert.Equal("Jahresabschluss", TestHost.Field<DevExpress.XtraEditors.TextEdit>(view, "textEditName").Text);

                // General tab: a flag, a default, a formula and a keyword.
                TestHost.Field<CheckBox>(view, "checkEditAutoCheck").Checked = true;
                TreeList eigenschaften = TestHost.Field<TreeList>(view, "treeListEigenschaften");
                Focus(eigenschaften, "Prüfer");
                eigenschaften.ShowEditor();
                ComboBox vorbelegung = eigenschaften.Controls.OfType<ComboBox>().Single();
                // Picking Dynamische Belegung and committing it as a user would is what the saved
                // file records as $(AUTO) for Prüfer.
                vorbelegung.SelectedIndex = vorbelegung.Items.Cast<string>().ToList().IndexOf("Dynamische Belegung");
                TestHost.Commit(vorbelegung);
                // The fourth entry (index 3) of the formula list is picked, and the saved file
                // gets 410 after the existing 210.
                using (new WhenShown(f => f.Text == "Tätigkeitsformel auswählen", f => { TestHost.Find<ListBox>(f).SelectedIndex = 3; f.DialogResult = DialogResult.OK; }))
                    TestHost.Field<Button>(view, "simpleButtonNeuK").PerformClick();
                using (new WhenShown(f => f is SchluesselWortForm, f => { f.Controls.Find("textEdit1", true)[0].Text = "Anlagen"; TestHost.Field<Button>(f, "simpleButtonOk").PerformClick(); }))
                    TestHost.Field<Button>(view, "simpleButtonNeuS").PerformClick();

                // Steps tab: a step's fine control, a checklist link deleted, each of the five
                // kinds, one moved down, one deleted, then a new one named.
                TestHost.Field<DevExpress.XtraTab.XtraTabControl>(view, "xtraTabControlEigenschaften").SelectedTabPage = TestHost.Field<DevExpress.XtraTab.XtraTabPage>(view, "xtraTabPageWorkitems");
                var steps = TestHost.Field<ArbeitsschritteUserControl>(view, "arbeitsschritteUserControl1");
                TreeList tree = Steps(steps);
                Focus(tree, "Buchungen prüfen");
                TestHost.Field<DevExpress.XtraBars.BarButtonItem>(steps, "barButtonItemEigenschaften").Down = true;
                // An assertion failing inside the dialog is caught by WhenShown, which closes the
                // dialog and rethrows at Dispose, so the test still fails.
                using (new WhenShown(f => f.Text == "Feinsteuerung", f =>
                {
                    TextBox xml = f.Controls.OfType<TextBox>().Single(b => b.Multiline);
                    Assert.Equal("<Properties><Konto>1200</Konto></Properties>", System.Text.RegularExpressions.Regex.Replace(xml.Text, @"\s", ""));
                    xml.Text = "<Properties><Konto>1400</Konto></Properties>";
                    f.DialogResult = DialogResult.OK;
                }))
                    TestHost.Field<Button>(Editor(steps), "simpleButtonEigenschaften").PerformClick();
                Focus(tree, "Unterlagen");
                Focus(tree, "Belege");
                DataGridView links = TestHost.Find<DataGridView>(Editor(steps));
                // The Belege item has one link. Deleting it after confirming with Yes leaves its
                // checklistitem empty in the saved file.
                Assert.Equal(1, links.RowCount);
                using (new MessageBoxAnswers(DialogResult.Yes))
                    TestHost.Field<Button>(Editor(steps), "simpleButtonLoeschen").PerformClick();
                Assert.Equal(0, links.RowCount);
                // Each kind is added with Bilanzbericht erstellen focused. Together with the move
                // down and the folder deletion below, this fixes the element order asserted after
                // saving.
                foreach (string kind in new[] { "Workitem", "Taetigkeit", "Pruefschritt", "Ordner", "Checkliste" })
                {
                    Focus(tree, "Bilanzbericht erstellen");
                    Click(steps, "barButtonItemNeu" + kind);
                    // A work item needs its action, picked in its editor.
                    var editor = TestHost.Field<Control>(steps, "dockPanel1_Container").Controls[0] as ArbeitsschrittEigenschaftenUserControl;
                    // Choosing this program point gives the new work item its name, the id SUSA
                    // and the project FIBU in the saved file.
                    if (editor != null)
                        Focus(TestHost.Field<TreeList>(editor, "treeListProgrammpunkte"), "Summen- und Saldenliste");
                }
                Focus(tree, "Bilanzbericht erstellen");
                Click(steps, "barButtonItemNachUnten");
                Focus(tree, "Neuer Ordner");
                using (var answers = new MessageBoxAnswers(DialogResult.Yes))
                {
                    Click(steps, "barButtonItemLoeschen");
                    // Exactly one confirmation is shown for the deletion.
                    Assert.Single(answers.Texts);
                }
                Assert.DoesNotContain(AllNodes(((TreeView)tree).Nodes.Cast<TreeNode>()), n => n.Text == "Neuer Ordner");
                Click(steps, "barButtonItemNeuPruefschritt");
                var name = TestHost.Field<DevExpress.XtraEditors.TextEdit>(Editor(steps), "textEditName");
                name.Text = "Saldenabstimmung";
                // Return is sent through the protected OnKeyDown of the TextBox inside the
                // TextEdit, which commits the name to the selected node.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(TestHost.Find<TextBox>(name), new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal("Saldenabstimmung", tree.SelectedNode.Text);

                // The host asks before its window closes: Cancel keeps it, Yes saves.
                Form window = view.FindForm();
                using (new MessageBoxAnswers(DialogResult.Cancel))
                    window.Close();
                Assert.True(window.Visible);
                using (new MessageBoxAnswers(DialogResult.Yes))
                    window.Close();
                Assert.False(window.Visible);
            });

            // The editor saves to a vorlagen subfolder of the template's folder and keeps the file
            // name.
            XElement saved = XDocument.Load(Path.Combine(_folder, "vorlagen", "Jahresabschluss.xml")).Root;
            Assert.Equal("1", (string)saved.Attribute("autoCheck"));
            Assert.Equal(new[] { "210", "410" }, saved.Element("Formeln").Elements().Select(e => e.Value));
            Assert.Equal(new[] { "Bilanz", "Anlagen" }, saved.Element("Schluesselwoerter").Elements().Select(e => e.Value));
            Assert.Equal("$(AUTO)", (string)saved.Element("Eigenschaften").Elements().Last().Attribute("vorbelegung"));
            Assert.Equal(new[] { "fo", "checklistitem", "wi", "pruefung-manuell", "fragestellung", "wi", "pruefung-manuell" },
                saved.Element("Worklist").Elements().Select(e => e.Name.LocalName));
            XElement vorbereitung = saved.Element("Worklist").Element("fo");
            Assert.Equal("1400", (string)vorbereitung.Element("wi").Element("Properties").Element("Konto"));
            // The first checklistitem, Belege, has lost its only link.
            Assert.Empty(vorbereitung.Element("checklistitem").Elements());
            // A link without its step's id is saved as it was read.
            Assert.Equal(new[] { "checkliste", "checklistenid", "step" }, vorbereitung.Elements("checklistitem").Last().Element("entry").Attributes().Select(a => a.Name.LocalName));
            // The last-added test step, renamed with Return, ends the worklist.
            Assert.Equal("Saldenabstimmung", (string)saved.Element("Worklist").Elements().Last().Attribute("name"));
            XElement neu = saved.Element("Worklist").Elements("wi").Last();
            Assert.Equal(new[] { "Summen- und Saldenliste", "SUSA", "FIBU" }, new[] { (string)neu.Attribute("name"), (string)neu.Attribute("id"), (string)neu.Attribute("prj") });
        }

        [Fact]
        public void TheNameIsCheckedAndNamesTheFileByItsKind()
        {
            TestHost.Ui(() =>
            {
                // Without the firm's data the formulas keep their numbers.
                string kanzlei = Path.Combine(Dorrinex.Configuration.IniAccess.DataFolder, "kanzlei.xml");
                // kanzlei.xml is moved aside only for the opening. Restoring it in finally, even
                // if Open throws, keeps the data intact for later tests.
                File.Move(kanzlei, kanzlei + ".bak");
                VorlagenBearbeitungUserControl view;
                try
                {
                    view = Open("?");
                }
                finally
                {
                    File.Move(kanzlei + ".bak", kanzlei);
                }
                var name = TestHost.Field<DevExpress.XtraEditors.TextEdit>(view, "textEditName");
                // Two OK answers cover the two refusals below, and Texts records their messages in
                // order.
                using (var answers = new MessageBoxAnswers(DialogResult.OK, DialogResult.OK))
                {
                    name.Text = "";
                    // SaveVorlage returns None when it refuses: first for an empty name, then for
                    // a name containing a slash.
                    Assert.Equal(DialogResult.None, view.SaveVorlage());
                    name.Text = "Abschluss/2026";
                    Assert.Equal(DialogResult.None, view.SaveVorlage());
                    Assert.Equal(new[] { "Sie haben keinen Namen eingegeben.", "Die Vorgangsbezeichnung enthält ungültige Zeichen.Bitte korrigieren Sie die Bezeichnung." }, answers.Texts);
                }
                name.Text = "Abschluss 2026";
                // With this box checked the file is saved as .xmu rather than .xml, as the asserts
                // after the UI run show.
                TestHost.Field<CheckBox>(view, "checkEditUnterstuetzung").Checked = true;
                Assert.Equal(DialogResult.OK, view.SaveVorlage());
                Assert.Equal("Abschluss 2026", view.VorlagenBearbeitungUserControlBo.WorkflowVorlage.Name);
            });
            // Only the .xmu file exists, named after the new template name, so the original file
            // name is not reused.
            Assert.Equal(new[] { "Abschluss 2026.xmu" }, Directory.GetFiles(Path.Combine(_folder, "vorlagen")).Select(Path.GetFileName));
            Assert.Equal(new[] { "210" }, XDocument.Load(Path.Combine(_folder, "vorlagen", "Abschluss 2026.xmu")).Root.Element("Formeln").Elements().Select(e => e.Value));
        }
    }
}
