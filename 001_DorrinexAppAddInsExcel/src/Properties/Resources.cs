using System.Drawing;
using System.Resources;

namespace Dorrinex.App.AddIns.Excel.Properties
{
    /// <summary>
    /// The ribbon's images. The images are not in this tree: blank placeholders stand for them.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name, or the first GetObject throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Dorrinex.App.AddIns.Excel.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Read with the current UI culture; without a resource for that culture the neutral one is
        /// used.
        /// </summary>
        internal static Bitmap Office_Manager
        {
            // Each key must match the resource name as stored; GetObject returns null for an
            // absent key, and the cast passes the null on.
            get { return (Bitmap)ResourceManager.GetObject("Office_Manager"); }
        }

        internal static Bitmap Felderauswahl
        {
            get { return (Bitmap)ResourceManager.GetObject("Felderauswahl"); }
        }

        internal static Bitmap Refresh
        {
            get { return (Bitmap)ResourceManager.GetObject("Refresh"); }
        }

        internal static Bitmap Feldverknuepfung_loeschen
        {
            get { return (Bitmap)ResourceManager.GetObject("Feldverknuepfung_loeschen"); }
        }

        internal static Bitmap FeldLesen
        {
            get { return (Bitmap)ResourceManager.GetObject("FeldLesen"); }
        }

        internal static Bitmap FeldSchreiben
        {
            get { return (Bitmap)ResourceManager.GetObject("FeldSchreiben"); }
        }

        internal static Bitmap Archivieren
        {
            get { return (Bitmap)ResourceManager.GetObject("Archivieren"); }
        }

        internal static Bitmap Dokumente_ins_Portal_senden
        {
            get { return (Bitmap)ResourceManager.GetObject("Dokumente_ins_Portal_senden"); }
        }

        internal static Bitmap Portal_Nachrichten
        {
            get { return (Bitmap)ResourceManager.GetObject("Portal_Nachrichten"); }
        }

        internal static Bitmap StFormularUpd
        {
            get { return (Bitmap)ResourceManager.GetObject("StFormularUpd"); }
        }

        internal static Bitmap StListkopfUpd
        {
            get { return (Bitmap)ResourceManager.GetObject("StListkopfUpd"); }
        }

        internal static Bitmap Sammlung_oeffnen
        {
            get { return (Bitmap)ResourceManager.GetObject("Sammlung_oeffnen"); }
        }

        internal static Bitmap StZellnameDel
        {
            get { return (Bitmap)ResourceManager.GetObject("StZellnameDel"); }
        }

        internal static Bitmap Zellnamen_vergeben
        {
            get { return (Bitmap)ResourceManager.GetObject("Zellnamen_vergeben"); }
        }

        internal static Bitmap DW_Verbinden
        {
            get { return (Bitmap)ResourceManager.GetObject("DW_Verbinden"); }
        }

        internal static Bitmap DW_Importieren
        {
            get { return (Bitmap)ResourceManager.GetObject("DW_Importieren"); }
        }
    }
}
