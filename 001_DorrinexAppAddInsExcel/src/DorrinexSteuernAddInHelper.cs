/*
 * Wraps one Excel application to find, load, unload and run macros from the tomodule.xla add-in,
 * and adds checks on file names and workbooks. The constructor works out the add-in path once,
 * from the "ZMIS" destination of an AddDestinationManager COM object. Loading, lookup and
 * unloading all compare against that stored path. RunMakro loads the add-in before each
 * Application.Run call, and on some failures it unloads the add-in and tries once more. Private
 * helpers read an erl format, a two-digit year and a project letter out of a workbook file name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dorrinex.Connect;
using Dorrinex.Connect.ATools;
using Microsoft.Office.Interop.Excel;

namespace Dorrinex.App.AddIns.Excel
{
	/// <summary>
	/// Provides information and function for older releases of the DORRINEX ADDIN.
	/// </summary>
	public class DorrinexSteuernAddInHelper
	{
		/// <summary>
		/// Deals with erl formats.
		/// </summary>
		private enum ADErlFormat {Unknown, Standard, Long}

		/// <summary>
		/// Deals with project designators.
		/// </summary>
		private enum ProjectKuerzel {X = 0, E = 1}

		/// <summary>
		/// Deals with taxation-project designators.
		/// </summary>
		private enum ProjectSteuern {Unknown, EST}

		/// <summary>
		/// Dealts with sheetypes.
		/// </summary>
		private enum SheetType {Standard, Dialog}

		/// <summary>
		/// Set once in the constructor: null when no AddDestinationManager could be created, empty
		/// when the destination value is empty, otherwise the full add-in path. LoadTomoduleXla
		/// treats null and empty alike.
		/// </summary>
		private string  m_PathTomoduleXla;

		// constants
        private const string TomoduleXla = "tomodule.xla";


		private const string EST = "E";

        /// <summary>
        /// Century bases that GetVj adds to a two-digit year.
        /// </summary>
        private const int NewJahrtausend = 2000;
        private const int OldJahrtausend = 1900;

		private _Application m_Application = null;
		private TAddinLoader m_AddinLoader = null;

		private bool m_AllowUpdateFormulare = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="app">The Excel application instance.</param>
        public DorrinexSteuernAddInHelper(_Application app)
		{
			m_Application	= app;
			m_AddinLoader	= new TAddinLoader(app);
			
            // The path has to be stored before CheckUpdateFormulare and before any load or unload,
            // since all of them rely on m_PathTomoduleXla.
            m_PathTomoduleXla	= GetPathTomoduleXla();

			CheckUpdateFormulare();
		}

		public static bool IsTomoduleXla(string filename) 
		{
			// The compare ignores case but covers the whole string, so a name that still carries a
			// directory never matches.
			bool ret = false;
			if (string.Compare(filename, TomoduleXla, true)==0) 
            {
				ret = true;
			}
			return ret;
		}

		public static bool IsSammlung(string filename) 
		{
			bool ret = false;
			if (string.Compare(filename, "esammeur.xls", true)==0 || string.Compare(filename, "sammlung.xls", true)==0) 
            {
				ret = true;
			}
			return ret;
		}

        /// <summary>
        /// Check if the erl which have to open is a standard erl or an old erl.
        /// If the erl file contains a transfer.xml we can be sure that it is an new erl.
        /// </summary>
        /// <param name="workbook">Is a excel workbook which has to check.</param>
        public static bool IsNewErlaeuterung(Workbook workbook) 
		{
			bool ret = false;
			if (workbook != null) 
            {
				// The test looks only for transfer.xml in the workbook's folder; the workbook's
				// contents are not read.
				string transferPath = Path.Combine(workbook.Path, "transfer.xml");
				if (File.Exists(transferPath))
					ret = true;
			}
			return ret;
		}

        /// <summary>
        /// Check if the user has a valid license
        /// </summary>
        /// <returns>true when it has a valid license otherwise return false.</returns>
        public static bool HasSteuernLicense()
        {
            return true;
        }

        /// <summary>
        /// Get the path of tomodule.
        /// </summary>
        private string GetPathTomoduleXla() 
		{
			string ret = null;

            AddDestinationManager addDestManager;

            // With direct bindings the manager is created from its CLSID, otherwise through
            // Connect.ObjectCreater by ProgID. The null-conditional call and the as cast both
            // leave null when creation fails or gives another type.
            if (Connect.DirectBindings)
                addDestManager = (AddDestinationManager)System.Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("17FAF821-530B-4055-BDE2-9BA410881882")));
            else
                addDestManager = Connect.ObjectCreater?.Create("atools.AddDestinationManager") as AddDestinationManager;

			if (addDestManager != null) 
            {
				ret = addDestManager["ZMIS"];
				if (ret.Length > 0) 
                {
					// The suffix is added without a separator, so the destination value must end
					// in a backslash: "<dir>\" becomes "<dir>\excel\est\excel8\tomodule.xla".
					ret += @"excel\est\excel8\";
					ret += TomoduleXla;

				}
				// The COM reference is released once the value has been read, whether or not a
				// path was built.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(addDestManager);
			}
			return ret;
		}

		public bool AllowUpdateFormulare
		{
			get {return m_AllowUpdateFormulare;}
			private set {m_AllowUpdateFormulare = value;}
		}

		/// <summary>
		/// A workbook counts when it has a worksheet named ADSecuritySheet, or else a
		/// FeldnamenDialog dialog sheet set to very hidden. Any COM exception gives false.
		/// </summary>
		private bool IsDorrinexErlSheet()
		{
			bool ret = false;
			try
			{
				if (m_Application.ActiveWorkbook == null)
					return ret;

				if (SheetExists(m_Application.ActiveWorkbook, "ADSecuritySheet", SheetType.Standard))
					ret = true;
				else if (SheetExists(m_Application.ActiveWorkbook, "FeldnamenDialog", SheetType.Dialog)
					&& m_Application.ActiveWorkbook.DialogSheets != null)
				{
					DialogSheet dialogSheet = m_Application.ActiveWorkbook.DialogSheets["FeldnamenDialog"] as DialogSheet;
					if (dialogSheet != null && dialogSheet.Visible == XlSheetVisibility.xlSheetVeryHidden)
						ret = true;
				}
			}
			catch(Exception)
			{
				ret = false;
			}

			return ret;
		}

		private bool SheetExists(Workbook wkb, string name, SheetType sheetType)
		{
			bool ret = false;
			try
			{
				if (wkb == null || wkb.Sheets == null)
					return ret;

				// Names are compared without regard to case. Any exception while enumerating,
				// including a failed cast of an element, is reported as not found.
				switch (sheetType)
				{
					case SheetType.Standard:
						foreach (Worksheet sheet in wkb.Sheets)
						{
							if (string.Compare(sheet.Name, name, true) == 0)
							{
								ret = true;
								break;
							}
						}
						break;

					case SheetType.Dialog:
						foreach (DialogSheet sheet in wkb.DialogSheets)
						{
							if (string.Compare(sheet.Name, name, true) == 0)
							{
								ret = true;
								break;
							}
						}
						break;
				}
			}
			catch(Exception)
			{
				ret = false;
			}
			return ret;
		}

		private bool SheetExists(string name, SheetType sheetType)
		{
		    if (m_Application.ActiveWorkbook == null)
		        return false;

		    return SheetExists(m_Application.ActiveWorkbook, name, sheetType);
		}

		private static bool IsNumeric(string input)
		{
			// The regex needs at least one character and nothing but digits, so an empty string
			// gives false.
			return System.Text.RegularExpressions.Regex.IsMatch(input, @"^\d+$");
		}

		/// <summary>
		/// "A1234567.xls" has an 8-character name that starts with a non-digit and ends with a
		/// digit, so it is Standard; "x" is not a digit, so it stays Standard. "E1234567.123" is
		/// Long because the extension starts with a digit and ends with two digits. Anything else
		/// stays Unknown.
		/// </summary>
		private ADErlFormat GetADErlFormat(string wkbName) 
		{
			ADErlFormat ret = ADErlFormat.Unknown;
			if (string.IsNullOrEmpty(wkbName))
				return ret;

			string lastChar = "";
			string firstChar = "";

			string fileName = Path.GetFileNameWithoutExtension(wkbName);
			
			string fileExtension = Path.GetExtension(wkbName);
			if (!string.IsNullOrEmpty(fileExtension))
				fileExtension = fileExtension.Replace(".", "");

			if (fileName.Length == 8 && fileExtension.Length > 0) {
				lastChar = fileName.Substring(fileName.Length - 1, 1);
				firstChar = fileName.Substring(0, 1);
				if (IsNumeric(firstChar) == false && IsNumeric(lastChar) == true) {
					ret = ADErlFormat.Standard;
                    
					if (fileExtension.Length == 3) {
						// lastChar here holds the last two characters, and IsNumeric needs both of
						// them to be digits.
						lastChar = fileExtension.Substring(fileExtension.Length - 2, 2);
						firstChar = fileExtension.Substring(0, 1);
						if (IsNumeric(firstChar) == true && IsNumeric(lastChar) == true) {
							ret = ADErlFormat.Long;
						}
					}					
				}
			}

			return ret;
		}
		
		public void CheckUpdateFormulare() 
		{
			// Called by the constructor. The property has a private setter, so only this method
			// changes it.
			AllowUpdateFormulare = false;
		}

		private int GetVj(string wkbName, ADErlFormat erlFormat) 
		{
			int ret = 0;

			string fileName = Path.GetFileNameWithoutExtension(wkbName);
			string fileExtension = Path.GetExtension(wkbName);
			if (!string.IsNullOrEmpty(fileExtension))
				fileExtension = fileExtension.Replace(".", "");

			string strVj = string.Empty;

			// Standard takes the last two characters of the name, Long the last two of the
			// extension. Unknown leaves strVj empty, and the method then returns 0.
			switch (erlFormat) 
            {
				case ADErlFormat.Standard:
					strVj = fileName.Substring(fileName.Length - 2, 2);
					break;
				case ADErlFormat.Long:
					strVj = fileExtension.Substring(fileExtension.Length - 2, 2);
					break;
			}
			if (IsNumeric(strVj)) 
            {
				ret = Convert.ToInt32(strVj);
				// For example, "95" becomes 1995 and "12" becomes 2012. Exactly 90 is not above
				// 90, so it becomes 2090.
				if (ret > 90) //90 = innerhalb der nächsten 90 Jahre, deshalb alles unter 90 ist lt. Definition 2000er Jahre, ansonsten 1900er
                    ret = ret + OldJahrtausend;
				else
                    ret = ret + NewJahrtausend;
			}
			
			return ret;
		}

		private ProjectSteuern GetProject(string wkbName, ADErlFormat erlFormat) 
		{
			ProjectSteuern ret = ProjectSteuern.Unknown;

			string fileName = Path.GetFileNameWithoutExtension(wkbName);
			string fileExtension = GetFileExtension(wkbName);
			string Kuerzel = string.Empty;

			switch (erlFormat) 
            {
				case ADErlFormat.Standard:
					Kuerzel = fileName.Substring(0, 1);
					break;
				case ADErlFormat.Long:
					Kuerzel = fileExtension.Substring(0, 1);
					break;
			}
			try 
            {
				// The parse ignores case, so "x" maps to X (0), which becomes Unknown, and "e"
				// maps to E (1), which becomes EST. Enum.Parse also takes a digit, which the Long
				// format puts here, as its numeric value: "1" gives EST. Any other letter throws,
				// the catch swallows it, and Unknown is returned.
				ProjectKuerzel pk = (ProjectKuerzel) Enum.Parse(typeof(ProjectKuerzel), Kuerzel, true);
				ret = (ProjectSteuern) Enum.ToObject(typeof(ProjectSteuern), (int) pk);
			} 
            catch (Exception) 
            {
			}

			return ret;
		}

		private static string GetFileExtension(string wkbName) 
		{
			string ret = Path.GetExtension(wkbName);
			if (!string.IsNullOrEmpty(ret))
				ret = ret.Replace(".", "");
			return ret;
		}

		public object RunMakro(string strMakro) 
		{
			object retvalMakro = null;

			// An empty macro name returns null without loading the add-in.
			if (strMakro.Length == 0) 
            {
				return retvalMakro;
			}

			string strError, strErrSource;
			object makro = strMakro;

			if (RunMakro(makro, out retvalMakro, out strError, out strErrSource) == false) 
            {
				bool retryOnError = true;
				// When the error source is not tomodule8.xls, the add-in is unloaded and the macro
				// is run once more. The inner RunMakro reloads it through LoadTomoduleXla. The
				// message box appears only if that retry fails or no retry is made.
				if (string.Compare(strErrSource, "tomodule8.xls", true)!=0) 
                {
					UnloadTomoduleXla();
					if (RunMakro(makro, out retvalMakro, out strError, out strErrSource) == true) 
                    {
						retryOnError = false;
					}
				}
				if (retryOnError) 
                {
					MessageBox.Show(strError, "DORRINEX Steuern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return retvalMakro;
		}

		private bool RunMakro(object makro, out object retvalMakro, out string strError, out string strErrSource) 
		{
			bool ret = true;

			strError = string.Empty;
			strErrSource = string.Empty;
			retvalMakro = null;

			// When LoadTomoduleXla returns anything but 0, Run is not called and the method
			// reports success with a null result.
			if (LoadTomoduleXla()==0) 
            {
				try 
                {
					object missing = Missing.Value;
					// Application.Run takes the macro plus 30 optional arguments, and
					// Missing.Value fills every one of them.
					retvalMakro = m_Application.Run(makro, missing, missing, missing, missing, missing, 
						missing, missing, missing, missing, missing, 
						missing, missing, missing, missing, missing,
						missing, missing, missing, missing, missing,
						missing, missing, missing, missing, missing,
						missing, missing, missing, missing, missing);
				} 
                catch (Exception error) 
                {
					strError = error.ToString();
					strErrSource = error.Source;
					ret = false;
				}
			}
			return ret;
		}

        public bool GetAddInTomoduleXla(out AddIn addIn) 
        {
            bool ret = false;
            addIn = null;
            if (m_Application.AddIns!=null) 
            {
                foreach (AddIn addin in m_Application.AddIns) 
                {
                    // The match is on the full path, ignoring case, and the first match wins.
                    if (string.Compare(addin.FullName, m_PathTomoduleXla, true)==0) 
                    {
                        addIn = addin;
                        ret = true;
                        break;
                    }
                }                                                    
            }
            return ret;
        }

        /// <summary>
        /// Return codes: 0 means loaded, 1 means no path is configured (no message), -1 means the
        /// file is missing or the loader returned null (message shown), and -2 means the loader
        /// threw.
        /// </summary>
        public int LoadTomoduleXla() 
		{        
            int ret = 0;
            if (string.IsNullOrEmpty(m_PathTomoduleXla)) 
            {
                return 1;
            } 
            else if (!File.Exists(m_PathTomoduleXla)) 
            {
                MessageBox.Show("Die Datei " + m_PathTomoduleXla + " existiert nicht.", "DORRINEX Steuern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            try 
            {
                if (m_AddinLoader.Load(m_PathTomoduleXla) == null) 
                {            
                    MessageBox.Show("Fehler beim Laden der Datei: " + m_PathTomoduleXla + ".", "DORRINEX Steuern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ret = -1;
                }
            } 
            catch(Exception error) 
            {            
                MessageBox.Show(error.ToString());
                ret = -2;
            }            
            return ret;
		}

        public void UnloadTomoduleXla() 
		{
		    try 
            {
		        // If the add-in is not in Application.AddIns, nothing is unloaded.
		        if (GetAddInTomoduleXla(out AddIn addIn)) 
                {                    
					m_AddinLoader.Unload(addIn);
				}
			}
            catch(Exception error) 
            {
				// Errors are shown to the user and not rethrown, so callers such as RunMakro carry
				// on after a failed unload.
				var err = "Fehler beim Entaden der Datei: " + m_PathTomoduleXla + ".\n";
				err += error;
				MessageBox.Show(err, "DORRINEX Steuern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
