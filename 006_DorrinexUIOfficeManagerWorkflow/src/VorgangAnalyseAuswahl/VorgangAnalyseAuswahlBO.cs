/*
 * Stores and restores named layouts of a DevExpress grid view as XML files in a per-user profile
 * folder, and also offers a client selection dialog. GetProfilePath resolves either the user
 * folder or a shared folder for the same profile context, creating the folder when it is missing.
 * LoadAnsicht, SaveAnsicht and ExistCurrentView all work in the user folder. ListAnsichten first
 * seeds an empty user folder by copying the shared one, then returns the short names of the layout
 * files it finds. Short names and file paths convert into each other by adding or removing the
 * grid XML suffix, so a layout named X is stored as X.grid.xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Dorrinex.Business.Global.Base;
using Dorrinex.Framework.Base;
using Dorrinex.IO;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Dorrinex.UI.OfficeManager.Workflow.VorgangAnalyseAuswahl
{
    public class VorgangAnalyseAuswahlBO
    {
        /// <summary>
        /// Ordnername der Ansichten
        /// </summary>
        private const string AnsichtDir = @"gridControl_gridView";

        /// <summary>
        /// Referenz auf die zuletzt genutzte Ansicht
        /// </summary>
        private const string CurrentViewName = @"__Current__";

        /// <summary>
        /// Bezeichnung der Standardansicht
        /// </summary>
        private const string StandardAnsicht = "Standard";

        /// <summary>
        /// Liefert den Pfad eines benutzerspezifischen Laufzeitprofils.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException">Wenn der übergebene Pfadtyp falsch ist</exception>
        public static string GetProfilePath(ProfilePathType type)
        {
            string profile = string.Empty;

            switch (type)
            {
                case ProfilePathType.Ansicht:
                    // Both cases use the same profile context for the analysis control. Only the
                    // root differs: the user profile here, the shared root in the next case. Both
                    // paths end in the same AnsichtDir subfolder.
                    profile = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, Configuration.ModuleNumber.None, 0, "Dorrinex.App.Global.Workflow.Analyse.VorgangAnalyseControl"));
                    profile = Path.Combine(profile, AnsichtDir);
                    break;

                case ProfilePathType.AnsichtGlobal:
                    profile = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, Configuration.ModuleNumber.None, 0, "Dorrinex.App.Global.Workflow.Analyse.VorgangAnalyseControl") { ProfileRoot = ProfileRoot.DorrinexShared });
                    profile = Path.Combine(profile, AnsichtDir);
                    break;

                // Any other value is traced as an error before the exception is thrown.
                default:
                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "Wrong ProfilePathType: " + type.ToString());
                    throw new ArgumentOutOfRangeException("Wrong ProfilePathType: " + type.ToString());
            }

            // Creates the folder on first use, so callers such as ListAnsichten can list its files
            // without checking first; CreateDirectory also creates missing parent folders.
            if (profile != string.Empty && !Directory.Exists(profile))
            {
                Directory.CreateDirectory(profile);
            }

            return profile;
        }

        public static void LoadAnsicht(string ansicht, GridView grid)
        {
            Static.Trace.TraceInformation("LoadAnsicht: " + ansicht);
            // The standard layout has no file, so loading it leaves the grid unchanged.
            if (ansicht == StandardAnsicht)
            {
                return;
            }

            string profileLocation = GetProfilePath(ProfilePathType.Ansicht);
            // For example, ansicht "Offen" becomes the path of Offen.grid.xml inside the user's
            // gridControl_gridView folder.
            profileLocation = MakeProfileEntryFromShortName(profileLocation, ansicht);

            // RestoreLayoutFromXml reads the file at this path; no existence check is made here.
            grid.RestoreLayoutFromXml(profileLocation);
        }

        public static void SaveAnsicht(string ansicht, GridView grid)
        {
            Static.Trace.TraceInformation("SaveAnsicht: " + ansicht);
            // Saving the standard layout writes nothing.
            if (ansicht == StandardAnsicht)
            {
                return;
            }

            string profileLocation = GetProfilePath(ProfilePathType.Ansicht);
            profileLocation = MakeProfileEntryFromShortName(profileLocation, ansicht);

            // The layout is written to the user folder, never to the shared one.
            grid.SaveLayoutToXml(profileLocation);
        }

        public static IList<string> ListAnsichten()
        {
            List<string> ansichten = new List<string>();

            Static.Trace.TraceInformation("ListAnsichten");
            string ansichtenLocation = GetProfilePath(ProfilePathType.Ansicht);
            // The shared folder is copied only when the user folder holds no files at all; once
            // the user has any file, later changes in the shared folder are not picked up here.
            if (Directory.GetFiles(ansichtenLocation).Length == 0)
            {
                string ansichtenGlobalLocation = GetProfilePath(ProfilePathType.AnsichtGlobal);
                if (Directory.Exists(ansichtenGlobalLocation))
                {
                    DirectoryHelper.CopyDirectory(ansichtenGlobalLocation, ansichtenLocation);
                }
            }
            if (Directory.Exists(ansichtenLocation))
            {
                foreach (string file in Directory.GetFiles(ansichtenLocation))
                {
                    // Only files ending in .grid.xml, in any letter case, count as layouts; other
                    // files are ignored.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@".*\.grid\.xml$", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.Match match = regex.Match(file);
                    if (match.Success)
                    {
                        string shortFile = MakeShortNameFromProfileEntry(file);
                        // The last used layout, stored as __Current__.grid.xml, is left out of the
                        // list; ExistCurrentView checks for it separately.
                        if (shortFile != CurrentViewName)
                            ansichten.Add(shortFile);
                    }
                }
            }

            Static.Trace.TraceInformation("ListAnsichten: Count={0}", ansichten.Count);
            return ansichten;
        }

        /// <summary>
        /// Shows a client selection dialog and writes the chosen number to mandant. Returns 0 on
        /// success. Returns -1, leaving mandant unchanged, when the dialog is not created, not
        /// confirmed with OK, has no selection, or the first selection is not an integer. An
        /// exception is shown to the user in a message box instead of being thrown.
        /// </summary>
        public int ShowMandantenAuswahl(IntPtr parentHandle, ref int mandant)
        {
            int retval = -1;

            ISelectForm<string> mandantSelect = null;
            try
            {
                mandantSelect = ApplicationFactory.Application.CreateSelectForm<string>("Dorrinex.CLI.Zmistool", "Dorrinex.CLI.ZmisTool.MandantSelectForm");
                if (mandantSelect != null && mandantSelect.ShowDialog(parentHandle) == DialogResult.OK)
                {
                    // Only the first selected entry is used.
                    if (mandantSelect.Selection.Count > 0)
                    {
                        int mandantenNr = 0;
                        if (int.TryParse(mandantSelect.Selection[0], out mandantenNr))
                        {
                            mandant = mandantenNr;
                            retval = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Mandantenauswahl konnte nicht angezeigt werden.\nFehler: " + ex.ToString());
            }
            return retval;
        }

        public static bool ExistCurrentView()
        {
            bool retval = false;

            // Looks for the file of the last used layout, named after CurrentViewName, in the user
            // folder.
            if (File.Exists(Path.Combine(GetProfilePath(ProfilePathType.Ansicht), "__Current__.grid.xml")))
            {
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Erzeugt aus dem profileLocation und dem ShortName den kompletten Profileintrag.
        /// </summary>
        /// <param name="profileLocation"></param>
        /// <param name="shortName"></param>
        /// <returns></returns>
        private static string MakeProfileEntryFromShortName(string profileLocation, string shortName)
        {
            return Path.Combine(profileLocation, shortName + ".grid.xml");
        }

        /// <summary>
        /// Erzeugt den ShortName aus dem Gridprofileintrag
        /// </summary>
        /// <param name="profileEntry"></param>
        /// <returns></returns>
        private static string MakeShortNameFromProfileEntry(string profileEntry)
        {
            // Strips .grid_.xml if the name ends with it, otherwise strips the last nine
            // characters as .grid.xml; for example, "Offen.grid.xml" gives "Offen". ListAnsichten
            // only passes names that match .grid.xml.
            string filename = Path.GetFileName(profileEntry);
            if (filename.EndsWith(".grid_.xml"))
                filename = filename.Substring(0, filename.Length - ".grid_.xml".Length);
            else
                filename = filename.Substring(0, filename.Length - ".grid.xml".Length);
            return filename;
        }

        /// <summary>
        /// Selects which folder GetProfilePath resolves: the user's own folder or the shared one.
        /// </summary>
        public enum ProfilePathType
        {
            Ansicht = 0,
            AnsichtGlobal = 1
        }
    }
}
