/*
 * Holds the caption, message and detail of one warning together with a file path. The constructor
 * splits the path into directory and file name using Path.
 */
using System.IO;

namespace Dorrinex.UI.OfficeManager.Workflow.Notifications.BundleCompilation
{
    public class WarningArguments
    {
        public string Caption { get; set; }
        public string Message { get; set; }
        public string Detail { get; set; }
        public string Directory { get; set; }
        public string FileName { get; set; }
        public string File { get; set; }

        public WarningArguments(string caption, string message, string detail, string file)
        {
            Caption = caption;
            Message = message;
            Detail = detail;
            // With a null file, File, Directory and FileName all stay null.
            if (file != null)
            {
                File = file;
                Directory = Path.GetDirectoryName(file);
                FileName = Path.GetFileName(file);
            }
        }
    }
}
