using System;
using System.IO;
using System.Windows.Forms;

namespace Dorrinex.App.AddIns.Word
{
    /// <summary>
    /// Asks which form the procedure documentation takes its data from: OK takes the form shown
    /// (or another one picked), Ignore goes on without import, Cancel stops.
    /// </summary>
    public class VDAuswahlDialog : Form
    {
        private readonly TextBox _path = new TextBox { Left = 12, Top = 36, Width = 380 };
        private readonly Label _name = new Label { Left = 12, Top = 12, Width = 460 };

        public VDAuswahlDialog(Microsoft.Office.Interop.Word.Application application, string formularPath, string formularName)
        {
            Text = "Verfahrensdokumentation";
            Width = 500;
            Height = 140;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            _path.Text = formularPath;
            _name.Text = formularName;
            var browse = new Button { Text = "...", Left = 400, Top = 35, Width = 70 };
            browse.Click += (sender, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Word-Dokumente (*.docx)|*.docx|Alle Dateien|*.*", FileName = _path.Text })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        _path.Text = dialog.FileName;
                        _name.Text = Path.GetFileNameWithoutExtension(dialog.FileName);
                    }
            };
            var ok = new Button { Text = "Übernehmen", DialogResult = DialogResult.OK, Left = 150, Top = 70, Width = 100 };
            var ignore = new Button { Text = "Ohne Import", DialogResult = DialogResult.Ignore, Left = 260, Top = 70, Width = 100 };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 370, Top = 70, Width = 100 };
            Controls.AddRange(new Control[] { _name, _path, browse, ok, ignore, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string GetFormularPath()
        {
            return _path.Text;
        }

        public string GetFormularName()
        {
            return _name.Text;
        }

        /// <summary>
        /// The full path of a file link (a file URL or a path, relative ones to the base folder)
        /// and the file's name without its extension.
        /// </summary>
        public static Tuple<string, string> GetPathAndNameFromUrl(string url, string basePath)
        {
            Uri uri;
            string path = Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : url;
            if (!Path.IsPathRooted(path))
                path = Path.GetFullPath(Path.Combine(basePath, path));
            return Tuple.Create(path, Path.GetFileNameWithoutExtension(path));
        }
    }
}
