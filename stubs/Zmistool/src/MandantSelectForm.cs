// Stand-in for the native program's client picker: lists the firm's clients of the data file
// "mandanten.xml" in the data folder (<Mandant Nr="..." Name="..."/>) and returns the numbers
// of those the user checks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;

namespace Dorrinex.CLI.ZmisTool
{
    public class MandantSelectForm : Form, ISelectForm<string>
    {
        private readonly CheckedListBox _mandanten = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public MandantSelectForm()
        {
            Text = "Mandantenauswahl";
            Width = 400;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            foreach (XElement mandant in XDocument.Load(Path.Combine(IniAccess.DataFolder, "mandanten.xml")).Root.Elements("Mandant"))
                _mandanten.Items.Add(new KeyValuePair<string, string>((string)mandant.Attribute("Nr"), (string)mandant.Attribute("Nr") + " " + (string)mandant.Attribute("Name")));
            _mandanten.DisplayMember = "Value";
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(_mandanten);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public List<string> Selection
        {
            get { return _mandanten.CheckedItems.Cast<KeyValuePair<string, string>>().Select(m => m.Key).ToList(); }
        }

        public DialogResult ShowDialog(IntPtr owner)
        {
            return ShowDialog(Control.FromHandle(owner));
        }
    }
}
