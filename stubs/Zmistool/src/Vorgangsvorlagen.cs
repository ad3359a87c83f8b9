// Stand-in for the native program's template dialogs: each shows the choices from the data
// folder's files in a small dialog and hands back what the user picks through the ref
// parameters; 0 when the user confirms, 1 when the dialog is cancelled.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.Configuration;

namespace Dorrinex.CLI.ZmisTool.OfficeManager
{
    public class Vorgangsvorlagen : IDisposable
    {
        /// <summary>
        /// Picks a fee formula of the firm (kanzlei.xml: &lt;Formel Nr Name/&gt;).
        /// </summary>
        public int SelectNewGGWFormel(ref int nr, ref string name, IntPtr owner)
        {
            XElement[] formeln = Load("kanzlei.xml").Elements("Formel").ToArray();
            int index = Auswahl.Show(owner, "Tätigkeitsformel auswählen", formeln.Select(f => f.Attribute("Nr").Value + " " + f.Attribute("Name").Value).ToArray());
            if (index < 0)
                return 1;
            nr = (int)formeln[index].Attribute("Nr");
            name = (string)formeln[index].Attribute("Name");
            return 0;
        }

        /// <summary>
        /// Picks a step of a checklist of the area (checklisten.xml: &lt;Checkliste Id Name Bereich&gt;
        /// with &lt;Schritt Id Name/&gt;).
        /// </summary>
        public int OnNeueChecklistenVerknuepfung(IntPtr owner, string bereich, ref string checklistenId, ref string checklistenName, ref string stepId, ref string stepName)
        {
            XElement[] schritte = Load("checklisten.xml").Elements("Checkliste").Where(c => (string)c.Attribute("Bereich") == bereich).Elements("Schritt").ToArray();
            int index = Auswahl.Show(owner, "Checklistenschritt auswählen", schritte.Select(s => s.Parent.Attribute("Name").Value + " / " + s.Attribute("Name").Value).ToArray());
            if (index < 0)
                return 1;
            checklistenId = (string)schritte[index].Parent.Attribute("Id");
            checklistenName = (string)schritte[index].Parent.Attribute("Name");
            stepId = (string)schritte[index].Attribute("Id");
            stepName = (string)schritte[index].Attribute("Name");
            return 0;
        }

        /// <summary>
        /// Edits the fine control of a step (the step's XML): its name and its &lt;Properties&gt;
        /// element, which it hands back.
        /// </summary>
        public int OnEigenschaftenWorkflowItem(IntPtr owner, ref string name, ref string xml)
        {
            using (var form = new Form { Text = "Feinsteuerung", Width = 500, Height = 400, StartPosition = FormStartPosition.CenterParent })
            {
                var nameBox = new TextBox { Dock = DockStyle.Top, Text = name };
                var xmlBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, Text = XElement.Parse(xml).Element("Properties").ToString() };
                form.Controls.Add(xmlBox);
                form.Controls.Add(nameBox);
                form.Controls.Add(Auswahl.Buttons(form));
                if (form.ShowDialog(Control.FromHandle(owner)) != DialogResult.OK)
                    return 1;
                name = nameBox.Text;
                xml = xmlBox.Text;
                return 0;
            }
        }

        private static XElement Load(string file)
        {
            return XDocument.Load(Path.Combine(IniAccess.DataFolder, file)).Root;
        }

        public void Dispose()
        {
        }
    }

    static class Auswahl
    {
        /// <summary>
        /// The index of the choice picked, or -1.
        /// </summary>
        public static int Show(IntPtr owner, string title, string[] choices)
        {
            using (var form = new Form { Text = title, Width = 400, Height = 350, StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                list.Items.AddRange(choices);
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                form.Controls.Add(list);
                form.Controls.Add(Buttons(form));
                return form.ShowDialog(Control.FromHandle(owner)) == DialogResult.OK ? list.SelectedIndex : -1;
            }
        }

        public static Panel Buttons(Form form)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return buttons;
        }
    }
}

namespace Dorrinex.CLI.ZmisTool.Global
{
    /// <summary>
    /// The native program's global functions; the dialogs hold one without calling it.
    /// </summary>
    public class GlobaleFunktionenHelper
    {
    }
}
