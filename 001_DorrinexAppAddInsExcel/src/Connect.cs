/*
 * Runs as a COM add-in inside Excel: it supplies the ribbon XML, images and callbacks, and turns
 * ribbon clicks into work on the active workbook. Excel calls OnConnection first, which stores the
 * application and builds the loader that the field buttons use to load aoffice.xla before running
 * its macros. OnLoad then stores the ribbon so later handlers can invalidate controls. Archive and
 * send buttons save the workbook, build a '?'-separated command string for DorrinexCom.COMCall,
 * and read the reply as a query string. License helpers are created directly by CLSID in a 32-bit
 * process and through ObjectCreater otherwise, and their answers are cached in nullable fields,
 * some of them static and shared by every instance.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

using Extensibility;
using Microsoft.Office.Core;

using com = System.Runtime.InteropServices.ComTypes;
using win = System.Windows.Forms;

using Dorrinex;
using Dorrinex.App.AddIns.Excel.Properties;

namespace Dorrinex.App.AddIns.Excel
{
	// Inside the namespace, so that "Excel" names the object model, not this namespace.
	using Excel = Microsoft.Office.Interop.Excel;
	using PictureConverter = Dorrinex.App.AddIns.Word.PictureConverter;

	/// <summary>
	///   The object for implementing an Add-in.
	///   The name of the class must be the same as the value you set on the Programmatic ID box of the Register for COM Interop of your project
	/// </summary>
	/// <seealso class='IDTExtensibility2' />
	[Guid("C1FABF60-BA79-4B75-A5CD-CC35F91FC26D"), ProgId("AddExcel2007.Connect")]
	public partial class Connect : IDTExtensibility2, IRibbonExtensibility
	{
		/// <summary>
		/// Set by OnConnection, and null if the host object is not an Excel application.
		/// </summary>
		private Excel.Application _applicationObject;
		private COMAddIn _addInInstance;

		/// <summary>
		/// Published through _addInInstance.Object in OnConnection, which makes it reachable from
		/// the host's COMAddIns collection.
		/// </summary>
		private AddinUtilities _comAddIn;
		//fuer 64bit
		public static bool DirectBindings { get => IntPtr.Size == 4; }

		/// <summary>
		/// Loads and unloads Excel add-in files such as aoffice.xla. It is created in OnConnection
		/// and is also given any new application object through the ApplicationObject setter.
		/// </summary>
		private TAddinLoader _AddinLoader;

		/// <summary>
		/// Stored by OnLoad. Every InvalidateControl call in the DW handlers goes through this
		/// field, so those handlers need the ribbon to have loaded first.
		/// </summary>
		private IRibbonUI _ribbon;
		/// <summary>
		/// Created on first use and kept in a static field, so all instances in the process share
		/// one server object. It is the route for creating COM helpers when DirectBindings is
		/// false, which is the case when pointers are 8 bytes wide in a 64-bit process.
		/// </summary>
		public static Dorrinex.DorrinexCom32to64Server.ObjectCreater ObjectCreater {
			get {
				if (_objectCreater == null) {
					_objectCreater = (Dorrinex.DorrinexCom32to64Server.ObjectCreater)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("FF9749E1-0FA4-4744-8CC9-61677202818E")));
				}
				return _objectCreater;
			}}
		private static Dorrinex.DorrinexCom32to64Server.ObjectCreater _objectCreater;
		/// <summary>
		/// Shown by the archive buttons when IsDorrinexRunning finds no matching process. The next
		/// constant is the message for the send buttons.
		/// </summary>
		private const string constDorrinexLäuftNichtFehlermeldungArchivieren = "DORRINEX läuft nicht. Bitte starten Sie DORRINEX, um Dokumente zu archivieren!";
		private const string constDorrinexLäuftNichtFehlermeldungPortal = "DORRINEX läuft nicht. Bitte starten Sie DORRINEX, um Dokumente an DORRINEX OneClick zu senden!";

		
		/// <summary>
		/// Cached full path of aoffice.xla. It stays null until the destination manager can be
		/// created, so a failed lookup is tried again on the next read.
		/// </summary>
		private string aOfficeXla;
		public string AOfficeXla
		{
			get 
			{
				if (aOfficeXla == null)
				{
					Dorrinex.Connect.ATools.AddDestinationManager AddDestinationManager = null;
					// In a 32-bit process the manager is created straight from its CLSID;
					// otherwise the request goes through ObjectCreater. A null result from either
					// route leaves the cache empty.
					if (DirectBindings) AddDestinationManager = (Dorrinex.Connect.ATools.AddDestinationManager)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("17FAF821-530B-4055-BDE2-9BA410881882")));
					else {
						AddDestinationManager = ObjectCreater?.Create("atools.AddDestinationManager") as Dorrinex.Connect.ATools.AddDestinationManager;
					}
					if (AddDestinationManager != null)
					{
						// The path is the manager's MODULPATH entry plus the file name: a
						// MODULPATH of C:\Mod gives C:\Mod\aoffice.xla. The COM reference is
						// released right after this single read.
						aOfficeXla = System.IO.Path.Combine(AddDestinationManager["MODULPATH"], "aoffice.xla");
						Marshal.ReleaseComObject(AddDestinationManager);
					}

				}
				return aOfficeXla;
			}
		}


		private const string _constDefaultExtension = ".xlsx";

		/// <summary>
		/// Starts as true. GetVisibleTab and GetVisibleOffMan read it, and while it is true the tab
		/// shows regardless of the Steuern and DW licenses.
		/// </summary>
		private bool _bShowOffManGroup = true;

		/// <summary>
		///		Implements the constructor for the Add-in object.
		///		Place your initialization code within this method.
		/// </summary>
		public Connect()
		{
		}

		/// <summary>
		/// Gets the excel application object.
		/// </summary>
		public Excel.Application ApplicationObject
		{
			get
			{
				return _applicationObject;
			}
			set
			{
				_applicationObject = value;
				// Keeps the loader's application in step with this one. _AddinLoader is created in
				// OnConnection, so setting this property before OnConnection has run fails with a
				// null reference.
				_AddinLoader.Application = value;
			}
		}

		/// <summary>
		/// Implements the Excel Ribbon
		/// </summary>
		public IRibbonUI Ribbon
		{
			get
			{
				return _ribbon;
			}
		}

		private Dorrinex.Interop.Dorrinex2COM _DorrinexCom;
		/// <summary>
		/// Created on the first archive or send call and reused afterwards. Every COMCall in this
		/// class goes through this one instance.
		/// </summary>
		private Dorrinex.Interop.Dorrinex2COM DorrinexCom
		{
			get 
			{
				if (_DorrinexCom == null)
					_DorrinexCom = new Dorrinex.Interop.Dorrinex2COM();
				return _DorrinexCom;
			}
		}

		private DorrinexSteuernAddInHelper _steuernAddInHelper;
		/// <summary>
		/// Stays null while SteuernInstalled is false, and the license is read only once because
		/// SteuernInstalled caches it. GetEnabledFormularUpdate tests SteuernInstalled before it
		/// touches this property.
		/// </summary>
		public DorrinexSteuernAddInHelper SteuernAddInHelper
		{
			get
			{
				if (_steuernAddInHelper == null)
				{
					if (this.SteuernInstalled)
					{
						_steuernAddInHelper = new DorrinexSteuernAddInHelper(_applicationObject);
					}
				}
				return _steuernAddInHelper;
			}
		}

		/// <summary>
		/// Three states, with null meaning not checked yet. The license check runs at most once per
		/// instance.
		/// </summary>
		private bool? _steuernInstalled = null;
		private bool SteuernInstalled
		{
			get 
			{
				if (!_steuernInstalled.HasValue)
				{
					// Set to false before the license call, so an exception, which is swallowed
					// below, leaves a cached false rather than an unset value.
					_steuernInstalled = false;
					try
					{
						if (DorrinexSteuernAddInHelper.HasSteuernLicense())
						{
							_steuernInstalled = true;
						}
					}
					catch (Exception) { }
				}
				
				return _steuernInstalled.Value;
			}
		}
		
		/// <summary>
		/// Uses the same once-per-instance caching as _steuernInstalled: null until the first read,
		/// then false unless HasDWLicense returned true without throwing.
		/// </summary>
		private bool? _dwLicense = null;
		private bool DWInstalled
		{
			get 
			{
				if (!_dwLicense.HasValue)
				{
					_dwLicense = false;
					try
					{
						if (DorrinexDWBindingHelper.HasDWLicense())
						{
							_dwLicense = true;
						}
					}
					catch (Exception) { }
				}

				return _dwLicense.Value;
			}
		}

		private DorrinexDWBindingHelper _dwBindingHelper;
		public DorrinexDWBindingHelper DWBindingHelper
		{
			get 
			{
				// Created lazily, and only when DW is licensed; without a license the getter
				// returns null. After OnDisconnection disposes and clears the helper, the next
				// read builds a fresh one.
				if (DWInstalled && _dwBindingHelper == null)
				{
					_dwBindingHelper = new DorrinexDWBindingHelper();
				}

				return _dwBindingHelper;
			}
            // Lets other code replace or clear the helper. A null set here is rebuilt on the next
            // get if DW is licensed.
            set
            {
				_dwBindingHelper = value;
			}
		}

		/// <summary>
		/// Static, so shared by every Connect in the process, with null meaning the license was not
		/// read yet. GetVisibleStbPortal and GetVisibleANPortal fill these flags, and the send
		/// handlers overwrite them with the live answer from IsPortalActivated.
		/// </summary>
		internal static bool? IsPortalAvailable;
		internal static bool? IsArbeitnehmerPortalAvailable;
		/// <summary>
		/// Backing cache for IsDocuwareAvailable. It is also static and is filled only once per
		/// process.
		/// </summary>
		private static bool? isDocuwareAvailable;

		private bool IsDorrinexRunning()
		{
			// Only processes in the caller's own Windows session count. A matching process that
			// runs only in session 2 gives false for a caller in session 1.
			int currentSessionId = Process.GetCurrentProcess().SessionId;
			int runningCount = Process.GetProcessesByName("dorrinex").Count(p => p.SessionId == currentSessionId);
			return 0 < runningCount;
		}

		/// <summary>
		/// Implements the OnConnection method of the IDTExtensibility2 interface.
		/// Receives notification that the Add-in is being loaded.
		/// </summary>
		/// <param name='application'>
		///		Root object of the host application.
		/// </param>
		/// <param name='connectMode'>
		///		Describes how the Add-in is being loaded.
		/// </param>
		/// <param name='addInInst'>
		///		Object representing this Add-in.
		/// </param>
		/// <seealso class='IDTExtensibility2' />		 
		public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
		{
			// The 'as' casts leave the fields null instead of throwing when the host passes other
			// object types. In that case the loader is built with a null application.
			_applicationObject = application as Excel.Application;
			_addInInstance = addInInst as COMAddIn;

			_AddinLoader = new TAddinLoader(_applicationObject);

			// Assigning _comAddIn to the COM add-in's Object lets the host reach it through its
			// COMAddIns collection. Without an add-in instance, no utilities object is published.
			if (_addInInstance != null)
			{
				_comAddIn = new AddinUtilities(this);
				_addInInstance.Object = _comAddIn;
			}

		}

		/// <summary>
		/// Implements the OnDisconnection method of the IDTExtensibility2 interface.
		/// Receives notification that the Add-in is being unloaded.
		/// </summary>
		/// <param name='disconnectMode'>
		///		Describes how the Add-in is being unloaded.
		/// </param>
		/// <param name='addInInst'>
		///		Object representing this Add-in.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
		{
			// Clearing the field after Dispose means a later reconnect in the same process builds
			// a new helper.
			if (_dwBindingHelper != null)
			{
				_dwBindingHelper.Dispose(); 
				_dwBindingHelper = null;
			}
		}

		/// <summary>
		/// Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
		/// Receives notification that the collection of Add-ins has changed.
		/// </summary>
		/// <param name='custom'>
		///		Array of parameters that are host application specific.
		/// </param>
		public void OnAddInsUpdate(ref Array custom)
		{
		}

		/// <summary>
		/// Implements the OnStartupComplete method of the IDTExtensibility2 interface.
		/// Receives notification that the host application has completed loading.
		/// </summary>
		/// <param name='custom'>
		///		Array of parameters that are host application specific.
		/// </param>
		public void OnStartupComplete(ref Array custom)
		{
		}

		/// <summary>
		/// Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
		/// Receives notification that the host application is being unloaded.
		/// </summary>
		/// <param name='custom'>
		///		Array of parameters that are host application specific.
		/// </param>
		public void OnBeginShutdown(ref Array custom)
		{
			// Unloads the helper workbook by file name. The field and refresh buttons load it on
			// demand and leave it loaded, so this call removes it at shutdown.
			_AddinLoader.Unload("aoffice.xla");
		}

		/// <summary>
		/// Implements the GetCustomUI method of the IRibbonExtensibility interface.
		/// </summary>
		/// <param name='RibbonID'>the id of the ribbon control</param>
		/// <returns>a string containing the xml for the ribbon control</returns>
		string IRibbonExtensibility.GetCustomUI(string RibbonID)
		{
			// RibbonID is ignored, so every ribbon Excel asks for gets the same XML. Building it
			// reads the OneClick setting from disk each time, and an exception from that read
			// propagates to Excel.
			return GetResource("DorrinexRibbon.xml");
		}

		/// <summary>
		/// Each row maps a placeholder in the ribbon XML (column 0) to its label for OneClick
		/// status 0 (column 1) and for any non-zero status (column 2). Every placeholder ends with
		/// a closing parenthesis, so $(SEND_TO) cannot match inside $(SEND_TO_AUSWERT) or the other
		/// longer tokens.
		/// </summary>
		private static readonly string[,] _OneClickConversionTable = new string[,] {   { "$(SEND_TO)", "Senden an DORRINEX OneClick", "Senden an DORRINEX OneClick" },
																					   { "$(SEND_TO_AUSWERT)", "Versenden über Auswertung Online", "Dokument versenden an DORRINEX OneClick Dokumente" },
																					   { "$(SEND_TO_AUSWERT_TIP)", "Sendet das Dokument über Auswertung Online an DORRINEX OneClick.", "Sendet das Dokument zu DORRINEX OneClick Dokumente." },
																					   { "$(SEND_TO_AUSWERT_MAIN)", "Versenden über Auswertung Online", "Dokument versenden an DORRINEX OneClick" },
																					   { "$(SEND_TO_AUSWERT_MAIN_TIP)", "Sendet das Dokument über Auswertung Online an DORRINEX OneClick.", "Sendet das Dokument zu DORRINEX OneClick." },
																					   { "$(SEND_TO_AUSWERT_PDF)", "Versenden über Auswertung Online als PDF", "Dokument als PDF versenden an DORRINEX OneClick Dokumente" },
																					   { "$(SEND_TO_AUSWERT_PDF_TIP)", "Sendet das Dokument als PDF über Auswertung Online an DORRINEX OneClick.", "Sendet das Dokument als PDF an DORRINEX OneClick Dokumente." },
																					   { "$(SEND_TO_NACHRICHT)", "Versenden als sichere DORRINEX OneClick Nachricht", "Versenden als DORRINEX OneClick-Kommunikation" },
																					   { "$(SEND_TO_NACHRICHT_TIP)", "Sendet das Dokument als sichere DORRINEX OneClick Nachricht", "Sendet das Dokument als DORRINEX OneClick-Kommunikation" }
																					 };

		/// <summary>
		/// Reads the OneClick value from ADDeploy.ini under the CONFIG path. Returns 0 when the
		/// manager, the file, the [OPTIONS] section or the key is missing. A line such as "DORRINEX
		/// OneClick=2,x" gives 2: the value is cut at the first comma.
		/// </summary>
		private int GetOneClickActivationStatus()
		{
			// Stays 0 unless a matching key with a parsable number is found.
			int iRes = 0;
			try
			{
				Dorrinex.Connect.ATools.AddDestinationManager AddDestinationManager = null;
                if (DirectBindings) AddDestinationManager = (Dorrinex.Connect.ATools.AddDestinationManager)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("17FAF821-530B-4055-BDE2-9BA410881882")));
                else {
					AddDestinationManager = ObjectCreater?.Create("atools.AddDestinationManager") as Dorrinex.Connect.ATools.AddDestinationManager;
				}
				if (AddDestinationManager != null)
				{
					// The file sits under the manager's CONFIG entry: a CONFIG of C:\Cfg gives
					// C:\Cfg\Deployment\ADDeploy.ini.
					string sConfigPath = System.IO.Path.Combine(AddDestinationManager["CONFIG"], @"Deployment\ADDeploy.ini");
					if (System.IO.File.Exists(sConfigPath))
					{
						bool bInOptions = false;
						string[] strLines = System.IO.File.ReadAllLines(sConfigPath);
						foreach (string sLine in strLines)
						{
							// A line is skipped only when its very first character is # or ;. An
							// indented comment is treated as ordinary text.
							if (sLine.StartsWith("#") || sLine.StartsWith(";"))
							{
								//Comment line
								continue;
							}

							// Upper-casing makes the section header and the key match regardless
							// of case, so a key written in lower case is found too.
							string sSearchString = sLine.ToUpper();

							// Because IndexOf is used, the section header may appear anywhere in
							// the line, not only at its start.
							if(sSearchString.IndexOf("[OPTIONS]") != -1)
							{
								//Found options section
								bInOptions = true;
								continue;
							}

							// Keys are considered only after the options header. Inside the
							// section a key must begin in the first column, because StartsWith is
							// applied to the untrimmed line.
							if(bInOptions)
							{
								if (sSearchString.StartsWith("DORRINEX ONECLICK"))
								{
									// A matching key line without an equals sign is skipped, and
									// the search continues.
									int iEqual = sSearchString.IndexOf('=');
									if (iEqual != -1)
									{
										sSearchString = sSearchString.Substring(iEqual + 1);

										int iDelimiter = sSearchString.IndexOf(',');
										string sValue = (iDelimiter != -1) ? sSearchString.Substring(0, iDelimiter) : sSearchString;

										// Convert.ToInt32 accepts surrounding spaces but throws on
										// text such as 'ON'. That FormatException is caught below,
										// shown to the user and rethrown.
										iRes = Convert.ToInt32(sValue);
										break;
									}
								}
								else if(sLine.StartsWith("["))
								{
									// new Options section, so leave loop
									break;
								}
							}
						}
					}
					Marshal.ReleaseComObject(AddDestinationManager);
				}
			}
			catch (Exception e)
			{
				// The exception is rethrown after the message, so GetResource, and through it
				// GetCustomUI, fails as well.
				MessageBox.Show(string.Format("Es ist ein Fehler beim Ermitteln Pfades für das Excel-AddIn aufgetreten:\n{0}", e.Message), "DORRINEX Excel AddIn", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				throw;
			}

			return iRes;
		}

		private string GetResource(string resourceName)
		{
			// Stays null when no manifest resource name ends with resourceName.
			string resourceValue = null; 
			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			int activationAddIndex = 1;
			// Picks the text column of _OneClickConversionTable: status 0 uses column 1, any other
			// value uses column 2. For example, a status of 1 turns "$(SEND_TO_AUSWERT)" into
			// "Dokument versenden an DORRINEX OneClick Dokumente".
			activationAddIndex = (GetOneClickActivationStatus() == 0) ? 1 : 2;
			foreach (string resource in thisExe.GetManifestResourceNames())
			{
				// EndsWith lets the requested file name match a resource name that carries a
				// namespace prefix. The first match wins, and the loop stops there.
				if (resource.EndsWith(resourceName))
				{
					using (System.IO.StreamReader resourceReader = new System.IO.StreamReader(thisExe.GetManifestResourceStream(resource)))
					{
						resourceValue = resourceReader.ReadToEnd();
						resourceReader.Close();
						// Each row's placeholder is replaced wherever it occurs, in table order.
						// Placeholders missing from the XML are simply not found, and the text is
						// left as it is.
						for(int ii=0; ii<_OneClickConversionTable.GetLength(0); ii++)
						{
							resourceValue = resourceValue.Replace(_OneClickConversionTable[ii, 0], _OneClickConversionTable[ii, activationAddIndex]);
						}
					}
					break;
				}
			}
			return resourceValue;
		}

		#region Event Handler

		/// <summary>
		/// Raises the Ribbon.Load event.
		/// </summary>
		/// <param name="ribbonUI">
		///		represents the excel ribbon ui
		/// </param>
		public void OnLoad(IRibbonUI ribbonUI)
		{
			// The ribbon becomes reachable only after Excel fires this callback, once the custom
			// UI has loaded.
			_ribbon = ribbonUI;
		}

		/// <summary>
		/// Provides an image for a control.
		/// </summary>
		/// <param name="imageName">the name of the requested image</param>
		/// <returns>an instance of IPictureDisp representing the control image</returns>
		public stdole.IPictureDisp GetImage(string imageName)
		{
			stdole.IPictureDisp imageRes = null;
			// Image names not listed here fall through to the default and return null, so the
			// control gets no image. Some names share a picture: imgStSammlungExp and
			// imageFeldSchreiben both use FeldSchreiben, imgStSammlungImp and imageFeldLesen use
			// FeldLesen, and imgStSammlungUpd and imageRefresh use Refresh.
			switch (imageName)
			{
				case "imageRegister":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Office_Manager);
					break;
				case "imageFeldauswahl":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Felderauswahl);
					break;
				case "imageRefresh":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Refresh);
					break;
				case "imageFeldLoeschen":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Feldverknuepfung_loeschen);
					break;
				case "imageFeldLesen":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.FeldLesen);
					break;
				case "imageFeldSchreiben":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.FeldSchreiben);
					break;
				case "imageArchivieren":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Archivieren);
					break;
				case "imageAuswertungOnline":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Dokumente_ins_Portal_senden);
					break;
				case "imagePortalnachricht":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Portal_Nachrichten);
					break;
				case "imgStFormularUpd":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.StFormularUpd);
					break;
				case "imgStListkopfUpd":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.StListkopfUpd);
					break;
				case "imgStSammlungExp":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.FeldSchreiben);
					break;
				case "imgStSammlungImp":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.FeldLesen);
					break;
				case "imgStSammlungOpen":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Sammlung_oeffnen);
					break;
				case "imgStSammlungUpd":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Refresh);
					break;
				case "imgStZellnameDel":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.StZellnameDel);
					break;
				case "imgStZellnameNew":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.Zellnamen_vergeben);
					break;
				case "imgDWConnect":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.DW_Verbinden);
					break;
				case "imgDWImport":
					imageRes = (stdole.IPictureDisp)PictureConverter.ImageToPictureDisp(Dorrinex.App.AddIns.Excel.Properties.Resources.DW_Importieren);
					break;
				default:
					break;
			}
			return imageRes;
		}

		/// <summary>
		/// Provides the IsVisible Property for the Excel Ribbon
		/// </summary>
		/// <param name="control">represents the excel ribbon control</param>
		/// <returns>true if the tab is visible otherwise false</returns>
		public bool GetVisibleTab(IRibbonControl control)
		{
			// disable tab if no licence for OffMan, Steuern or DW
			if (!_bShowOffManGroup && !SteuernInstalled && !DWInstalled)
			{
				// Reached only when all three flags are false. Any single flag keeps the tab
				// visible: with _bShowOffManGroup false and only DW licensed, the tab still shows.
				return false;
			}
			return true;
		}

		public bool ActivateDORRINEXTab()
		{
			bool bRes = false;
			// In SendKeys syntax '%' is the Alt modifier, so the foreground window receives Alt+Z
			// and then two Escape presses. SendWait blocks until the keys are processed. The
			// method returns true whatever the keys did.
			System.Windows.Forms.SendKeys.SendWait("%z");
			System.Windows.Forms.SendKeys.SendWait("{ESC}");
			System.Windows.Forms.SendKeys.SendWait("{ESC}");
			bRes = true;
			return bRes;
		}

		internal static bool IsDocuwareAvailable
		{
			get
			{
				if (!isDocuwareAvailable.HasValue)
				{
					// Ends up true when either feature has its enabled flag or its invalid flag
					// set, and that value becomes the cached availability.
					bool bDocuwareInvalid = false;
					Dorrinex.Connect.ATools.AddLizenzHelper AddLizHelp = null;
					if (DirectBindings) AddLizHelp = (Dorrinex.Connect.ATools.AddLizenzHelper)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("034B1FA3-B6C7-4CD5-9B04-B89245835C91")));
					else
						AddLizHelp = ObjectCreater?.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;

					if (AddLizHelp != null)
					{
						bool enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizDocuware];
						bool invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizDocuware);
						bDocuwareInvalid = enabled || invalid;
						// The cloud feature is read only when lizDocuware has neither flag set.
						// With lizDocuware 0/0 and lizDocuWareCloud enabled, the result is true.
						// If lizDocuware is enabled, the cloud check is skipped and the result is
						// also true.
						if (!bDocuwareInvalid)
						{
							enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizDocuWareCloud];
							invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizDocuWareCloud);
							bDocuwareInvalid = enabled || invalid;
						}

						Marshal.ReleaseComObject(AddLizHelp);
					}

					// Cached even when the helper could not be created; false is then kept for the
					// rest of the process.
					isDocuwareAvailable = bDocuwareInvalid;
				}
				return isDocuwareAvailable.Value;
			}
		}

		#endregion

		#region Docu Sammlung
		string CodeBOUrlVariable(string variable)
		{
			string res;
			// Only '?' and '&' are encoded because they separate the pairs in the command strings
			// and in the replies that GetQueryParameterValue splits. For example, C:\a?b&c.xlsx
			// becomes C:\a%3Fb%26c.xlsx. Characters such as '=', '%' and spaces pass through
			// unchanged.
			res = variable.Replace("?", "%3F");
			res = res.Replace("&", "%26");
			return res;
		}

		//##### das ist der Button zum Registrieren in Docu-Sammlung
		public void OnBtRegister(IRibbonControl control)
		{
			try
			{
				Excel.AddIn addIn = null;
				string aoffice = AOfficeXla;
				// Each click loads aoffice.xla through the loader. If Load returns null, the error
				// box below names the path it tried.
				addIn = _AddinLoader.Load(aoffice);
				if (addIn != null)
				{
					object Optional = System.Reflection.Missing.Value;
					// Application.Run takes the macro name plus up to 30 arguments. All 30 are
					// passed as Missing, so the macro runs without arguments.
					_applicationObject.Run("Registrierung.Main",
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional);
					// Unlike the field buttons, registration unloads the add-in right after its
					// macro returns.
					_AddinLoader.Unload(addIn);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format("Fehler beim Laden der aoffice.xla im Pfad {0}.", aoffice), 
						"DORRINEX Office Manager");
				}
			}
			catch (Exception ex)
			{
				// Any exception, including one raised while the macro runs, ends in this box with
				// the full exception text.
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}

		}

		static bool GetQueryParameterValue(string uri, string parameterName, out string result)
		{
			result = string.Empty;
			// Line breaks are removed so that a multi-line reply still parses as one URI. Text
			// without a scheme makes new Uri throw, and that exception reaches the caller.
			var escapedUri = Uri.EscapeUriString(uri.Replace(Environment.NewLine, ""));
			var queryUri = new Uri(escapedUri);
			var builder = new UriBuilder(queryUri.Scheme, queryUri.Host, -1, queryUri.AbsolutePath);
			var query = queryUri.Query;
			if(query.StartsWith("?"))
			{
				query = query.Substring(1);
			}
			var queryParameterList = new List<NameValue>();

			if (query.Trim().Length > 0)
			{
                // Splitting on both separators accepts replies that mix '?' and '&' between pairs.
                string[] queryList = query.Split(new char[] { '?', '&' });
                foreach (string q in queryList)
				{
                    string[] nv = q.Split('=');
                    // When there is more than one '=', only the first one splits the name from the
                    // value, so k=a=b gives name k and value a=b.
                    if (nv.Length > 2)
                    {
                        // pruefen auf = im Wert
                        queryParameterList.Add(new NameValue(nv[0], Uri.UnescapeDataString(string.Join("=", nv, 1, nv.Length - 1))));
                    }
                    if (nv.Length == 2)
					{
						queryParameterList.Add(new NameValue(nv[0], Uri.UnescapeDataString(nv[1])));
					}


					// A segment without '=' is stored under an empty name, so it can be found only
					// by asking for an empty parameterName.
					if (nv.Length == 1)
					{
						queryParameterList.Add(new NameValue("", Uri.UnescapeDataString(nv[0])));
					}
				}

			}
			NameValue result1 = null;
			if (parameterName != null)
			{
				// Find returns the first pair whose name matches ignoring case, so with duplicate
				// names the earliest one wins. A null parameterName skips the lookup, and the
				// method returns false.
				result1 = queryParameterList.Find(compare => string.Compare(compare.Name, parameterName, true) == 0);
			}

			if (result1 != null)
			{
				result = (string)Convert.ChangeType(result1.Value, typeof(string), System.Globalization.CultureInfo.InvariantCulture);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Holds one name/value pair from the query. The name is empty for segments without '='.
		/// </summary>
		private class NameValue
		{
			public string Name;
			public string Value;

			public NameValue(string name, string value)
			{
				Name = name;
				Value = value;
			}
		}

		/// <summary>
		/// Archiviert die aktive Datei
		/// </summary>
		/// <param name="control"></param>
		public void OnBtArchivieren(IRibbonControl control)
		{
			// Archives the workbook in its own format. OnBtArchivierenPdf passes true instead and
			// asks for PDF conversion in the same flow.
			Archiviere(false);
		}

		/// <summary>
		/// Archiviert die aktive Datei als pdf
		/// </summary>
		/// <param name="control"></param>
		public void OnBtArchivierenPdf(IRibbonControl control)
		{
			Archiviere(true);
		}

		private void Archiviere(bool convertToPdf)
		{
			// With no matching process in this session, the user sees the archive message and
			// nothing is saved or sent.
			if (!IsDorrinexRunning())
			{
				MessageBox.Show(constDorrinexLäuftNichtFehlermeldungArchivieren);
				return;
			}

			// When archiving is unavailable, the click only invalidates BtArchivieren, so Excel
			// asks its callbacks again. No message is shown.
			if (!IsDocuwareAvailable)
			{
				if (Ribbon != null)
				{
					Ribbon.InvalidateControl("BtArchivieren");
				}
			}
			else
			{
				// The preparing macro runs before any save. Its failure is swallowed inside
				// PrepareBeratungssystemeDokument, so archiving continues either way.
				if (IsBeratungssystemeDokument())
				{
					//haben wir ein erfolgreiches Beratungssysteme-Dokument
					this.PrepareBeratungssystemeDokument();
				}

				string srcTempFile;
				bool docuNameGenerated;
				bool saved = true;

				// Only a workbook that already has a path and unsaved changes asks the user.
				// Answering No, or a save that fails, leaves saved false, and nothing is archived.
				// A new workbook without a path skips the prompt and goes to a temp file under a
				// generated name.
				if (!string.IsNullOrEmpty(ApplicationObject.ActiveWorkbook.Path) && !ApplicationObject.ActiveWorkbook.Saved)
				{
					saved = false;
					// workbook muss zuerst gespeichert werden, bis wir neuen Pfad kennen
					if (MessageBox.Show(string.Format("Möchten Sie die Datei speichern und archivieren?"), "Archivieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (SaveActiveWorkbook())
						{
							saved = true;
						}
					}
				}

				if (saved)
				{
					// closeDocument false keeps the workbook open. Because SaveAs retargets the
					// open workbook, it now refers to the temp copy, and that copy is what the
					// reply handling below may close.
					if (SaveActiveWorkbookToTemp(out srcTempFile, out docuNameGenerated, false))
					{
						try
						{
							try
							{
								//syntax Zmis.OpenDialog.archivieren?filename=<Dateiname>?title=<Titel der Sammlungsklappe>?convertToPdf=1?useConfig=0?handle=<Handle des Parent-Fensters>
								System.Text.StringBuilder message = new System.Text.StringBuilder("Zmis.OpenDialog.archivieren");
								// Example for C:\T\g\Report.xlsx with convertToPdf true:
								// Zmis.OpenDialog.archivieren?filename=C:\T\g\Report.xlsx?title=Report?convertToPdf=1?useConfig=0?handle=123456,
								// where the last number is Excel's Hwnd.
								message.AppendFormat("?filename={0}", CodeBOUrlVariable(srcTempFile));
								// A generated GUID name says nothing about the content, so the
								// title is sent only when the original file name was kept.
								if (!docuNameGenerated)
								{
									message.AppendFormat("?title={0}", Path.GetFileNameWithoutExtension(CodeBOUrlVariable(srcTempFile)));
								}
								if (convertToPdf)
								{
									message.Append("?convertToPdf=1");
								}

								message.Append("?useConfig=0");
								message.AppendFormat("?handle={0}", ApplicationObject.Hwnd);

								// COM-Call
								string result = DorrinexCom.COMCall(message.ToString());

								//Auswerten des Ergebnisses, um festzustellen, ob die Workbook geschlossen werden soll
								//Erfolg: DocID -> Datei löschen
								//Cancel: Nur beim Scan nicht möglich
								//errorcode
								if (!string.IsNullOrEmpty(result))
								{
									// The three markers are tested independently, so one reply can
									// both show an error and close the workbook. A reply
									// containing DocID closes it; Cancel closes it only when the
									// original name was kept; a reply with no marker changes
									// nothing.
									bool bClose = false;
									if (result.Contains("DocID"))
									{
										bClose = true;
									}

									if (result.Contains("Cancel"))
									{
										if (docuNameGenerated)
										{
											// hier gibt es die Datei nicht, deshalb auch kein Close
										}
										else
										{
											bClose = true;
										}
									}
									// The lookup's return value is ignored, so a reply without a
									// message parameter shows an empty box.
									if (result.Contains("errorcode"))
									{
										string message_value;
										GetQueryParameterValue(result, "message", out message_value);
										MessageBox.Show(message_value);
									}

									if (bClose)
									{
										// Close(false) discards changes without a prompt. The
										// workbook closed here is the one that now points at the
										// temp file.
										ApplicationObject.ActiveWorkbook.Close(false, Type.Missing, Type.Missing);
									}
								}




							}
							catch (Exception e)
							{
								MessageBox.Show(e.ToString());
							}



						}
						finally
						{
							// Runs after success, cancel and errors alike. The temp file and its
							// GUID folder are removed when possible, and any failure to delete is
							// swallowed.
							if (File.Exists(srcTempFile))
							{
								try
								{
									File.Delete(srcTempFile);

									string tempDir = Path.GetDirectoryName(srcTempFile);
									// The folder is removed only when nothing else is left in it.
									if (Directory.GetFileSystemEntries(tempDir).Length == 0)
									{
										Directory.Delete(tempDir);
									}
								}
								catch (Exception)
								{
									 
								}
							}
						}
					}
				}
			}
		}
		#endregion


		#region Docu Online


		//#####zur Steuerung der sichtbarkeit des Buttons in Abhängigkeit des Sammlung-Status
		public bool GetVisibleOffMan(IRibbonControl control)
		{
			// Returns the field as it is; it starts as true.
			return _bShowOffManGroup;
		}

		public bool GetVisibleANPortal(IRibbonControl control)
		{
			// Filled once per process. Later calls return the cached value without creating a
			// license helper.
			if (!IsArbeitnehmerPortalAvailable.HasValue)
			{
				Dorrinex.Connect.ATools.AddLizenzHelper AddLizHelp = null;
				if (DirectBindings) AddLizHelp = (Dorrinex.Connect.ATools.AddLizenzHelper)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("034B1FA3-B6C7-4CD5-9B04-B89245835C91")));
				else
					AddLizHelp = ObjectCreater?.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;
				if (AddLizHelp != null)
				{
					bool enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizPortalMittelstand];
					bool invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizPortalMittelstand);
					// True when lizPortalMittelstand is either enabled or flagged invalid.
					IsArbeitnehmerPortalAvailable = enabled || invalid;
					// The fallback call also fills IsPortalAvailable, so both caches are set after
					// this branch runs.
					if (!IsArbeitnehmerPortalAvailable.Value)
						// ANP in Lizenzen wird nur auf STB-Portal geprüft - wenn nicht lizenziert, dann hier auf
						// STB-Portal prüfen - ANP-Status wird gemerkt
						IsArbeitnehmerPortalAvailable = GetVisibleStbPortal(control);
				}
			}

			return IsArbeitnehmerPortalAvailable.Value;
		}

		public bool GetVisibleStbPortal(IRibbonControl control)
		{
			// Cached for the process like the other portal flag.
			if (!IsPortalAvailable.HasValue)
			{
				Dorrinex.Connect.ATools.AddLizenzHelper AddLizHelp = null;
				if (DirectBindings) AddLizHelp = (Dorrinex.Connect.ATools.AddLizenzHelper)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("034B1FA3-B6C7-4CD5-9B04-B89245835C91")));
				else
					AddLizHelp = ObjectCreater?.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;
				if (AddLizHelp != null)
				{
					bool enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizPortalSteuerberater];
					bool invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizPortalSteuerberater);
					bool bStb = enabled || invalid;

					enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizKanzlei];
					invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizKanzlei);
					bool bKanzlei = enabled || invalid;

					enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizOhneLeistung];
					invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizOhneLeistung);
					bool bOhne = enabled || invalid;

					// Any one of the three features is enough. For example, lizPortalSteuerberater
					// 0/0, lizKanzlei enabled and lizOhneLeistung 0/0 gives true.
					bool bIsPortalLizValid = bStb || bKanzlei || bOhne;

					IsPortalAvailable = bIsPortalLizValid;
				}
			}

			return IsPortalAvailable.Value;
		}
		public bool GetVisiblePortal(IRibbonControl control)
		{
			// The general portal button follows GetVisibleANPortal, which itself falls back to
			// GetVisibleStbPortal.
			return this.GetVisibleANPortal(control);
		}

		public bool GetVisibleArchivieren(IRibbonControl control)
		{
			bool bRes = false;
			// Not cached: a new license helper is created and released on every ribbon query.
			Dorrinex.Connect.ATools.AddLizenzHelper AddLizHelp = null;
			if (DirectBindings) AddLizHelp = (Dorrinex.Connect.ATools.AddLizenzHelper)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("034B1FA3-B6C7-4CD5-9B04-B89245835C91")));
			else
				AddLizHelp = ObjectCreater?.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;
			if (AddLizHelp != null)
			{
				bool enabled = 0 != AddLizHelp[Dorrinex.Connect.ATools.LIZFEATURES.lizDocuware];
				bool invalid = 0 != AddLizHelp.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizDocuware);
				bool bIsDocuwareLizValid = enabled || invalid;
				// wenn kein Docuware, dann Archivieren nicht nötig
				if (bIsDocuwareLizValid)
				{
					// Only lizDocuware gates this button. A license with only lizDocuWareCloud
					// leaves it hidden, even though IsDocuwareAvailable would report true.
					bRes = IsDocuwareAvailable;
				}

				Marshal.ReleaseComObject(AddLizHelp);
			}
			return bRes;
		}

		/// <summary>
		/// The four send buttons map to (convertToPdf, toArbeitnehmer) as follows:
		/// btnAuswertungOnline (false, false), btnANAuswertungOnline (false, true),
		/// btnANAuswertungOnlinePdf (true, true) and btnAuswertungOnlinePdf (true, false).
		/// </summary>
		public void btnAuswertungOnline_onAction(IRibbonControl control)
		{
			SendenAnAuswertungOnline(false);
		}
		public void btnANAuswertungOnline_onAction(IRibbonControl control)
		{
			SendenAnAuswertungOnline(false, true);
		}


		public void btnANAuswertungOnlinePdf_onAction(IRibbonControl control)
		{
			SendenAnAuswertungOnline(true, true);
		}
		public void btnAuswertungOnlinePdf_onAction(IRibbonControl control)
		{
			SendenAnAuswertungOnline(true, false);
		}

		private bool CheckPortalAvailable(bool bSendToArbeitnehmer)
		{
			bool bRes;
			// A flag never filled by a visibility callback reads as false here, so the send is
			// refused until the ribbon has asked for it.
			if (bSendToArbeitnehmer)
			{
				bRes = IsArbeitnehmerPortalAvailable.GetValueOrDefault(false);
			}
			else
			{
				bRes = IsPortalAvailable.GetValueOrDefault(false);
			}
			return bRes;
		}

		private void SendenAnAuswertungOnline(bool convertToPdf, bool toArbeitnehmer = false)
		{
			if (!IsDorrinexRunning())
			{
				MessageBox.Show(constDorrinexLäuftNichtFehlermeldungPortal);
				return;
			}

			// The live query runs only when the cached flag is already true, so it can turn
			// availability off but never on.
			if (CheckPortalAvailable(toArbeitnehmer))
			{
				try
				{
					// Portalstatus erneut prüfen, falls Portalaktivierung erst mit laufender Excel erfolgt ist
					string result = this.DorrinexCom.COMCall("Portal.GetData.IsPortalActivated");
					bool bIsPortalActive;
					// Anything that does not parse as a boolean, including an empty reply, leaves
					// false and counts as inactive. Both portal flags get the same answer,
					// whichever button was pressed. If COMCall throws, the catch below keeps the
					// old flags.
					bool.TryParse(result, out bIsPortalActive);
					IsPortalAvailable = bIsPortalActive;
					IsArbeitnehmerPortalAvailable = bIsPortalActive;

                    // Invalidating btnPortal makes Excel call its visibility callback again, which
                    // then reads the updated cache.
                    if (!bIsPortalActive && Ribbon != null)
						Ribbon.InvalidateControl("btnPortal");
				}
				catch (System.Exception)
				{
				}
			}

			if (!CheckPortalAvailable(toArbeitnehmer))
			{
				MessageBox.Show("Das DORRINEX Online Portal ist nicht aktiviert.");
			}
			else
			{
				// A document carrying the Beratungssysteme property goes to a workbook macro
				// instead of the command path, and this method neither saves nor closes it.
				if (this.IsBeratungssystemeDokument())
				{
					this.SendenAnPortalBeratungssysteme();
				}
				else if (this.SaveActiveWorkbook())
				{
					// The save may have been a Save As for a new workbook, so the path is read
					// only after saving.
					string srcDstFile = ApplicationObject.ActiveWorkbook.FullName;
					{
						try
						{
							// For the plain send the workbook is closed first, so this Excel
							// session does not hold the file during the call. The finally block
							// reopens it from the same path. PDF sends keep it open.
							if (!convertToPdf)
								ApplicationObject.ActiveWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);

							System.Text.StringBuilder message = new System.Text.StringBuilder("Zmis.OpenDialog.sendtoauswertungonline");
							message.AppendFormat("?filename={0}", CodeBOUrlVariable(srcDstFile));
							// Only the non-PDF send adds convertToPdf=0; the PDF variant sends no
							// flag. Example:
							// Zmis.OpenDialog.sendtoauswertungonline?filename=C:\D\Plan.xlsx?convertToPdf=0?sendToArbeitnehmer=1.
							if (!convertToPdf)
							{
								message.Append("?convertToPdf=0");
							}
							if (toArbeitnehmer)
							{
								message.Append("?sendToArbeitnehmer=1");

							}

							// COM-Call
							string result = this.DorrinexCom.COMCall(message.ToString());
							CheckResultString(result);
						}
						catch (Exception e)
						{
							MessageBox.Show(e.ToString());
						}
						finally
						{
							// Reopening runs even after an exception. Only the non-PDF path closed
							// the workbook, so only that path reopens it.
							if (!convertToPdf)
								ApplicationObject.Workbooks.Open(srcDstFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
						}
					}
				}
			}
		}

		public void btnPortalnachricht_onAction(IRibbonControl control)
		{
			if (!IsDorrinexRunning())
			{
				MessageBox.Show(constDorrinexLäuftNichtFehlermeldungPortal);
				return;
			}

			// Unlike SendenAnAuswertungOnline, this re-checks and updates only the general portal
			// flag.
			if (IsPortalAvailable.HasValue && IsPortalAvailable.Value == true)
			{
				// Portalstatus erneut prüfen, falls Portalaktivierung erst mit laufender Excel erfolgt ist
				try
				{
					string result = this.DorrinexCom.COMCall("Portal.GetData.IsPortalActivated");
					bool bIsPortalActive;
					bool.TryParse(result, out bIsPortalActive);
					IsPortalAvailable = bIsPortalActive;

					if (!bIsPortalActive && Ribbon != null)
						Ribbon.InvalidateControl("btnPortal");
				}
				catch (System.Exception) { }
			}

			// While the flag is still null because no visibility query has run yet, the click does
			// nothing and shows no message.
			if (IsPortalAvailable.HasValue)
			{
				if (!IsPortalAvailable.GetValueOrDefault(false))
				{
					MessageBox.Show("Das DORRINEX Online Portal ist nicht aktiviert.");
				}
				else
				{
					// Beratungssysteme documents are refused here, with a hint to use the other
					// route.
					if (this.IsBeratungssystemeDokument())
					{
						MessageBox.Show("Ein Versenden als sichere Portalnachricht ist nicht möglich. Bitte stellen Sie das Dokument über Auswertung Online ab.");
					}
					else
					{
						if (this.SaveActiveWorkbook())
						{
							string sFilename = ApplicationObject.ActiveWorkbook.FullName;

							try
							{
								// The workbook is closed before the call and reopened from the
								// same path in finally, even when the call fails.
								ApplicationObject.ActiveWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
								System.Text.StringBuilder message = new System.Text.StringBuilder("Zmis.OpenDialog.sendtoportalnachricht");

								message.AppendFormat("?filename={0}", CodeBOUrlVariable(sFilename));
								// sollen Attachments innerhalb der Nachricht nicht als Anlage, sondern inline eingefügt werden
								// serverseitige ask-Property des History-Attachments auf 'n' setzen
								// disableopenattachment=1 bedeutet aber auch, dass beim Senden einer Nachricht beim AttachmentManager nicht zurückgehakt werden kann
								message.Append("?disableopenattachment=1");

								// COM-Call
								string result = this.DorrinexCom.COMCall(message.ToString());
								CheckResultString(result);
							}
							catch (Exception e)
							{
								MessageBox.Show(e.ToString());
							}
							finally
							{
								ApplicationObject.Workbooks.Open(sFilename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
							}

						}
					}
				}
			}
		}
		private void CheckResultString(string result)
		{
			if (!string.IsNullOrEmpty(result))
			{
				if (result.Contains("errorcode"))
				{
					string strErrorCode;
					GetQueryParameterValue(result, "errorcode", out strErrorCode);
					int iErrorCode = Convert.ToInt32(strErrorCode);
					if (iErrorCode != 0)
					{
						// The same variable now holds the message text instead of the code.
						GetQueryParameterValue(result, "message", out strErrorCode);
						if (!string.IsNullOrEmpty(strErrorCode))
						{
							MessageBox.Show(strErrorCode);
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns true once the active workbook is on disk: a workbook with a path is saved in
		/// place, and a new one goes through Save As. False means nothing was written, because the
		/// dialog was cancelled, the extension is unsupported or the old file could not be deleted.
		/// </summary>
		private bool SaveActiveWorkbook()
		{
			string docPath = ApplicationObject.ActiveWorkbook.Path;
			if (string.IsNullOrEmpty(docPath))
			{
				Microsoft.Office.Core.FileDialog dlgSaveAs = ApplicationObject.FileDialog[Microsoft.Office.Core.MsoFileDialogType.msoFileDialogSaveAs];

				int iDialogResult = dlgSaveAs.Show();

				// Show returns 0 when the user cancels. A confirmed dialog with no selected item
				// is handled the same way.
				if (iDialogResult != 0 && dlgSaveAs.SelectedItems.Count > 0)
				{
					string sNewFullName = dlgSaveAs.SelectedItems.Item(1);
					Excel.XlFileFormat format;
					try
					{
						// The format comes from the chosen extension, so Budget.xlsm gives
						// xlOpenXMLWorkbookMacroEnabled. An extension missing from GetFileFormat's
						// list ends the save with that method's message.
						format = GetFileFormat(Path.GetExtension(sNewFullName));
					}
					catch (FormatException fe)
					{
						System.Windows.Forms.MessageBox.Show(fe.Message);
						return false;
					}


					// An existing file of the same name is deleted first, so SaveAs finds no file
					// to overwrite. A failed delete stops the save and returns false.
					try
					{
						// existierende Datei löschen, deren Name mit dem gewählten Dateinamen
						// übereinstimmt
						if (File.Exists(sNewFullName))
							File.Delete(sNewFullName);
					}
					catch (Exception e)
					{
						MessageBox.Show(e.Message, "Fehler beim Löschen der existierenden Datei");
						return false;
					}
					// xlNoChange keeps the access mode; the other arguments use Excel's defaults.
					ApplicationObject.ActiveWorkbook.SaveAs(sNewFullName, format, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				}
				else
				{
					// es wurde nichts gespeichert
					return false;
				}
			}
			else
			{
				ApplicationObject.ActiveWorkbook.Save();
			}

			return true;
		}
		/// <summary>
		/// Writes a copy of the active workbook into a new folder under the temp path. It reports
		/// the file path and whether the name was generated, and sets both out values before any
		/// exit, as the compiler requires. Any failure returns false.
		/// </summary>
		private bool SaveActiveWorkbookToTemp(out string tempFilename, out bool isFilenameGeneriert, bool closeDocument = true)
		{
			bool bRes = false;

			// aktive Arbeitsmappe zur Verarbeitung temporär speichern
			{
				// Temporären Pfad erstellen damit die Datei nicht immer den selben Namen haben muss,
				// und der gesendete Dokument-Titel mit der aktuellen Datei übereinstimmt
				string tempdir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());

				// Dateinamen setzen
				string tFilename;
				if (string.IsNullOrEmpty(ApplicationObject.ActiveWorkbook.Path))
				{
					// Mappe ist neu und ungespeichert; generischen Dateinamen generieren
					tFilename = Guid.NewGuid().ToString() + _constDefaultExtension;
					isFilenameGeneriert = true;
				}
				else
				{
					if (string.IsNullOrEmpty(ApplicationObject.ActiveWorkbook.FullName))
					{
						// Mappe ist ungespeichert; generischen Dateinamen generieren
						tFilename = Guid.NewGuid().ToString() + _constDefaultExtension;
						isFilenameGeneriert = true;
					}
					else
					{
						// Mappe wurde auf einen Pfad gespeichert; orginalen Dateinamen verwenden
						tFilename = System.IO.Path.GetFileName(ApplicationObject.ActiveWorkbook.FullName);
						isFilenameGeneriert = false;
					}
				}
				// Example: a saved C:\Data\Report.xls becomes <temp>\<new guid>\Report.xls and is
				// written as xlExcel8. A new workbook becomes <temp>\<guid1>\<guid2>.xlsx.
				tempFilename = Path.Combine(tempdir, tFilename);

				try
				{
					// erzeuge das uebermittlungsverzeichnis temp
					Directory.CreateDirectory(tempdir);

					Excel.XlFileFormat format;
					try
					{
						// A generated name always ends in .xlsx, so this check can fail only for a
						// kept original name, such as one ending in .xlsb.
						format = GetFileFormat(Path.GetExtension(tFilename));
					}
					catch (FormatException fe)
					{
						System.Windows.Forms.MessageBox.Show(fe.Message);
						// Returning here still runs the finally below, which removes the folder
						// that was just created and is still empty.
						return false;
					}

					// SaveAs retargets the open workbook to the temp copy. A caller that keeps it
					// open is now working on that copy.
					ApplicationObject.ActiveWorkbook.SaveAs(tempFilename, format, Type.Missing, 
						Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, 
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

					if (closeDocument)
					{
						ApplicationObject.ActiveWorkbook.Close(false, Type.Missing, Type.Missing);
					}

					bRes = true;
				}
				catch (System.Exception)
				{
					// Any failure, from creating the folder to SaveAs, is reported only as false.
					bRes = false;
				}
				finally
				{
					// The folder is kept when the save produced a file in it.
					if (Directory.GetFileSystemEntries(tempdir).Length == 0)
					{
						// kein Inhalt im Ordner -> löschen
						Directory.Delete(tempdir);
					}
				}
			}
			return bRes;
		}

		/// <summary>
		/// Looks for a custom document property named Beratungssysteme, ignoring case, and returns
		/// true only when the text of its value is 'true' in any case. A boolean property set to
		/// True gives 'True' and passes. A missing property leaves the empty string and gives
		/// false.
		/// </summary>
		bool IsBeratungssystemeDokument()
		{
			// auf Property <cp:documentProperty name="Beratungssysteme">
			Microsoft.Office.Core.DocumentProperties properties =
				ApplicationObject.ActiveWorkbook.CustomDocumentProperties as Microsoft.Office.Core.DocumentProperties;
			string bEnabled = string.Empty;
			foreach (Microsoft.Office.Core.DocumentProperty item in properties)
			{
				if (item.Name.ToLower() == "beratungssysteme")
				{
					bEnabled = item.Value.ToString();
					break;
				}
			}
			return bEnabled.ToLower() == "true";
		}

		/// <summary>
		/// Runs the workbook macro named in the call, passing no arguments. Any exception, such as
		/// a missing macro, is swallowed and reported as false; SendenAnAuswertungOnline discards
		/// the result.
		/// </summary>
		private bool SendenAnPortalBeratungssysteme()
		{
			bool bRes = false;
			try
			{
				//Aufruf des Makros TopPlus.ShowDialogAuswertungOnline
                _applicationObject.Run("TopPlus.ShowDialogAuswertungOnline",
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				bRes = true;
			}
			catch (Exception)
			{
			}

			return bRes;
		}

        /// <summary>
        /// Runs the macro named in the call before archiving. Failures are swallowed the same way,
        /// and Archiviere discards the result.
        /// </summary>
        private bool PrepareBeratungssystemeDokument()
        {
            bool bRes = false;
            try
            {
                _applicationObject.Run("TopPlus.SetDialogButtonInvisible", 
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                bRes = true;
            }
            catch (Exception)
            {
            }

            return bRes;
        }

		#endregion Docu Online

		/// <summary>
		/// Converts a given file extension to its corresponding file format
		/// </summary>
		/// <param name="extension"></param>
		/// <returns></returns>
		private Excel.XlFileFormat GetFileFormat(string extension)
		{
			Excel.XlFileFormat format;
			// ToLower makes the match case-insensitive, so '.XLSX' maps the same as '.xlsx'. A
			// name without a dot gives an empty extension, which reaches the default case and
			// throws.
			switch (extension.ToLower())
			{
				case _constDefaultExtension: 
					format = Excel.XlFileFormat.xlOpenXMLWorkbook;
					break;
				case ".xlsm":
					format = Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
					break;
				case ".xltx":
					format = Excel.XlFileFormat.xlOpenXMLTemplate;
					break;
				case ".xltm":
					format = Excel.XlFileFormat.xlOpenXMLTemplateMacroEnabled;
					break;
				case ".xlt":
					format = Excel.XlFileFormat.xlTemplate;
					break;
				case ".xls":
					format = Excel.XlFileFormat.xlExcel8;
					break;
				case ".csv":
					format = Excel.XlFileFormat.xlCSVWindows;
					break;
				case ".txt":
					format = Excel.XlFileFormat.xlTextWindows;
					break;
				// Both add-in extensions map to xlAddIn.
				case ".xlam":
					format = Excel.XlFileFormat.xlAddIn;
					break;
				case ".xla":
					format = Excel.XlFileFormat.xlAddIn;
					break;
				default:
					// The message shows the extension as passed in, so the user sees, for example,
					// '.xlsb'.
					throw new FormatException(
						string.Format("Das gewählte Format wird nicht unterstützt! (Erweiterung {0})", extension));
			}
			return format;
		}

		#region Imports and Exports
		/// <summary>
		/// The general group is shown unconditionally.
		/// </summary>
		public bool GetVisibleAllgemein(IRibbonControl control)
		{
			return true;
		}
		/// <summary>
		/// Runs FeldEinfügen.Main from aoffice.xla. Like the other field and refresh buttons, it
		/// loads the add-in on every click and leaves it loaded; OnBeginShutdown unloads it.
		/// </summary>
		public void btnFieldInsert_onAction(IRibbonControl control)
		{
			try
			{
				Excel.AddIn addIn = null;
				string aoffice = AOfficeXla;
				addIn = _AddinLoader.Load(aoffice);
				if (addIn != null)
				{
					object Optional = System.Reflection.Missing.Value;
					_applicationObject.Run("FeldEinfügen.Main",
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format("Fehler beim Laden der aoffice.xla im Pfad {0}.", aoffice),
						"DORRINEX Office Manager");
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Same flow as btnFieldInsert_onAction, running FeldEinfügen.DeleteField.
		/// </summary>
		public void btnFieldDelete_onAction(IRibbonControl control)
		{
			try
			{
				Excel.AddIn addIn = null;
				string aoffice = AOfficeXla;
				addIn = _AddinLoader.Load(aoffice);
				if (addIn != null)
				{
					object Optional = System.Reflection.Missing.Value;
					_applicationObject.Run("FeldEinfügen.DeleteField",
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format("Fehler beim Laden der aoffice.xla im Pfad {0}.", aoffice),
						"DORRINEX Office Manager");
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Same flow, running AktualisiereSteuern.AktuellesFeldSchreiben.
		/// </summary>
		public void btnFieldWrite_onAction(IRibbonControl control)
		{
			try
			{
				Excel.AddIn addIn = null;
				string aoffice = AOfficeXla;
				addIn = _AddinLoader.Load(aoffice);
				if (addIn != null)
				{
					object Optional = System.Reflection.Missing.Value;
					_applicationObject.Run("AktualisiereSteuern.AktuellesFeldSchreiben",
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format("Fehler beim Laden der aoffice.xla im Pfad {0}.", aoffice),
						"DORRINEX Office Manager");
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Same flow, running AktualisiereSteuern.AktuellesFeldLesen.
		/// </summary>
		public void btnFieldRead_onAction(IRibbonControl control)
		{
			try
			{
				Excel.AddIn addIn = null;
				string aoffice = AOfficeXla;
				addIn = _AddinLoader.Load(aoffice);
				if (addIn != null)
				{
					object Optional = System.Reflection.Missing.Value;
					_applicationObject.Run("AktualisiereSteuern.AktuellesFeldLesen",
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format("Fehler beim Laden der aoffice.xla im Pfad {0}.", aoffice),
						"DORRINEX Office Manager");
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		/// <summary>
		/// Same flow, running RefreshExcel.DorrinexAktualisiereKommentare.
		/// </summary>
		public void btnRefresh_onAction(IRibbonControl control)
		{
			try
			{
				Excel.AddIn addIn = null;
				string aoffice = AOfficeXla;
				addIn = _AddinLoader.Load(aoffice);
				if (addIn != null)
				{
					object Optional = System.Reflection.Missing.Value;
					_applicationObject.Run("RefreshExcel.DorrinexAktualisiereKommentare",
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional,
						Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional, Optional);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						string.Format("Fehler beim Laden der aoffice.xla im Pfad {0}.", aoffice),
						"DORRINEX Office Manager");
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// This getter and btnRefresh_getEnabled both return true unconditionally, so the buttons
		/// stay clickable even without a workbook.
		/// </summary>
		public bool btnFieldInsert_getEnabled(IRibbonControl control)
		{
			bool bRes = true;

			return bRes;
		}

		public bool btnRefresh_getEnabled(IRibbonControl control)
		{
			bool bRes = true;

			return bRes;
		}
		#region Steuern Addin

		/// <summary>
		/// Needs the license and at least one visible workbook, as counted by
		/// CountVisibleWorkbooks.
		/// </summary>
		private bool IsSteuernAndVisibleWorkbook()
		{
			return SteuernInstalled && (CountVisibleWorkbooks() > 0);
		}

		public bool SteuernGroup_GetVisible(IRibbonControl control)
		{
			return SteuernInstalled;
		}

		/// <summary>
		/// The license does not gate this: the split buttons are disabled only for a workbook that
		/// IsNewErlaeuterung recognises.
		/// </summary>
		public bool GetEnabledSplitSammlung(IRibbonControl control)
		{
			return !DorrinexSteuernAddInHelper.IsNewErlaeuterung(_applicationObject.ActiveWorkbook);
		}

		public bool GetEnabledSplitZellnamen(IRibbonControl control)
		{
			return !DorrinexSteuernAddInHelper.IsNewErlaeuterung(_applicationObject.ActiveWorkbook);
		}

		public bool GetEnabledSammlungExport(IRibbonControl control)
		{
			return IsSteuernAndVisibleWorkbook() && !DorrinexSteuernAddInHelper.IsNewErlaeuterung(_applicationObject.ActiveWorkbook);
		}

		public bool GetEnabledSammlungImport(IRibbonControl control)
		{
			return IsSteuernAndVisibleWorkbook() && !DorrinexSteuernAddInHelper.IsNewErlaeuterung(_applicationObject.ActiveWorkbook);
		}

		public bool GetEnabledFormularUpdate(IRibbonControl control)
		{
			// && evaluates left to right, so SteuernAddInHelper is read only once SteuernInstalled
			// is true. At that point its getter constructs a helper instead of returning null.
			return IsSteuernAndVisibleWorkbook() && this.SteuernAddInHelper.AllowUpdateFormulare && !DorrinexSteuernAddInHelper.IsNewErlaeuterung(_applicationObject.ActiveWorkbook);
		}

		public bool GetEnabledListkopfUpdate(IRibbonControl control)
		{
			return IsSteuernAndVisibleWorkbook() && !DorrinexSteuernAddInHelper.IsNewErlaeuterung(_applicationObject.ActiveWorkbook);
		}

		/// <summary>
		/// Each Sammlung, Formular, Zellname and marking action passes a macro name to
		/// SteuernAddInHelper.RunMakro. The getters above decide when these buttons are enabled or
		/// visible.
		/// </summary>
		public void OnSammlungOpen(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuOpenSammlung");
		}

		public void OnSammlungUpdate(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuTransferNewSheets");
		}

		public void OnImportFromSammlung(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuImportFromSammlung");
		}

		public void OnExportInSammlung(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuExportInSammlung");
		}

		public void OnFormulareUpdate(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuUpdateFormulare");
		}

		public void OnListkopfUpdate(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("ES_KopfzeileInBlätter");
		}

		public void OnZellnamenVergeben(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("ES_DialogFeldname");
		}

		public void OnZellnamenDelete(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("ES_DeleteFeldnameDialog");
		}

		public void OnMarkCells(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuAddADShapeForAllNamedCells");
		}

		public void OnMarkierungDelete(IRibbonControl control)
		{
			SteuernAddInHelper.RunMakro("MnuDeleteAllADShapes");
		}
        #endregion


		#region DW Addin
		/// <summary>
		/// Same pattern as IsSteuernAndVisibleWorkbook, for the DW license.
		/// </summary>
		private bool IsDWAndVisibleWorkbook()
		{
			return DWInstalled && (CountVisibleWorkbooks() > 0);
		}

		public bool DataWarehouse_getVisible(IRibbonControl control)
		{
			return DWInstalled;
		}

		public bool splbtnConnection_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook();
		}

		public bool btnConnect_getEnabled(IRibbonControl control)
		{
			// The license check comes first, so DWBindingHelper is non-null by the time
			// IsConnected runs. Every DW getEnabled below uses the same order.
			return IsDWAndVisibleWorkbook() && ! DWBindingHelper.IsConnected();
		}

		public void btnConnect_onAction(IRibbonControl control)
		{
			// After Init(true), the invalidations make Excel ask every DW control again for its
			// enabled state, items and selection, so each control reflects IsConnected.
			DWBindingHelper.Init(true);

			_ribbon.InvalidateControl("splbtnConnect");
			_ribbon.InvalidateControl("btnConnect");
			_ribbon.InvalidateControl("btnDisconnect");
			_ribbon.InvalidateControl("lblMandant");
			_ribbon.InvalidateControl("edtMandant");
			_ribbon.InvalidateControl("btnMandant");
			_ribbon.InvalidateControl("lblAuswertungskreis");
			_ribbon.InvalidateControl("drpAuswertungskreis");
			_ribbon.InvalidateControl("lblWJ");
			_ribbon.InvalidateControl("drpWJ");
			_ribbon.InvalidateControl("lblPeriode");
			_ribbon.InvalidateControl("drpPeriode");
			_ribbon.InvalidateControl("drpAbschnitt");
			_ribbon.InvalidateControl("drpDefinition");
			_ribbon.InvalidateControl("btnUndo");
			_ribbon.InvalidateControl("btnReadHeader");
			_ribbon.InvalidateControl("btnImport");
		}

		public bool btnDisconnect_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		public void btnDisconnect_onAction(IRibbonControl control)
		{
			// Mirrors btnConnect_onAction: after DeInit, the same controls are invalidated so
			// their getters see the new state.
			DWBindingHelper.DeInit();

			_ribbon.InvalidateControl("splbtnConnect");
			_ribbon.InvalidateControl("btnConnect");
			_ribbon.InvalidateControl("btnDisconnect");
			_ribbon.InvalidateControl("lblMandant");
			_ribbon.InvalidateControl("edtMandant");
			_ribbon.InvalidateControl("btnMandant");
			_ribbon.InvalidateControl("lblAuswertungskreis");
			_ribbon.InvalidateControl("drpAuswertungskreis");
			_ribbon.InvalidateControl("lblWJ");
			_ribbon.InvalidateControl("drpWJ");
			_ribbon.InvalidateControl("lblPeriode");
			_ribbon.InvalidateControl("drpPeriode");
			_ribbon.InvalidateControl("drpAbschnitt");
			_ribbon.InvalidateControl("drpDefinition");
			_ribbon.InvalidateControl("btnUndo");
			_ribbon.InvalidateControl("btnReadHeader");
			_ribbon.InvalidateControl("btnImport");
		}

		public bool edtMandant_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		/// <summary>
		/// Returns the number and the name as '42  |  Name' when connected and both are set;
		/// otherwise the box stays empty.
		/// </summary>
		public string edtMandant_getText(IRibbonControl control)
		{
			string mandant = string.Empty;

			// In any automatic mode above None, the helper's own NMandant is applied again first,
			// so values read from header data become active before the text is built.
			if (DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone < DWBindingHelper.DWAutomaticMode)
			{
				DWBindingHelper.SetMandant(DWBindingHelper.NMandant);
			}

			if (DWBindingHelper.IsConnected())
			{
				if (DWBindingHelper.NMandant > 0 && DWBindingHelper.StrMandant.Length > 0)
				{
					mandant = Convert.ToString(DWBindingHelper.NMandant);
					mandant += "  ";
					mandant += "|";
					mandant += "  ";
					mandant += DWBindingHelper.StrMandant;
				}
			}

			return mandant;
		}

		public void edtMandant_onChange(IRibbonControl control, string text)
		{
			if (DWBindingHelper.IsConnected())
			{
				int mandant = 0;
				// Non-numeric text leaves 0, which leads to the selection dialog below.
				if (DorrinexDWExcelOperations.IsNumeric(text))
				{
					mandant = Convert.ToInt32(text);
				}

				// The change applies only to a positive number that differs from the current one
				// and that SetMandant accepts by returning 1. With a current value of 42, typing
				// 17 switches and resets. Typing 42, typing 'abc' or entering a number SetMandant
				// rejects opens the dialog instead.
				if ((mandant > 0) && (! DWBindingHelper.NMandant.Equals(mandant)) && (1 == DWBindingHelper.SetMandant(mandant)))
				{
					// The dependent selections are cleared in order, and their controls are
					// invalidated so they refill for the new value.
					DWBindingHelper.ResetAuswertungskreis();
					DWBindingHelper.ResetWJ();
					DWBindingHelper.ResetPeriode();
					DWBindingHelper.ResetAbschnitt();
					DWBindingHelper.ResetDefinition();

					_ribbon.InvalidateControl("lblMandant");
					_ribbon.InvalidateControl("edtMandant");
					_ribbon.InvalidateControl("lblAuswertungskreis");
					_ribbon.InvalidateControl("drpAuswertungskreis");
					_ribbon.InvalidateControl("lblWJ");
					_ribbon.InvalidateControl("drpWJ");
					_ribbon.InvalidateControl("lblPeriode");
					_ribbon.InvalidateControl("drpPeriode");
					_ribbon.InvalidateControl("drpAbschnitt");
					_ribbon.InvalidateControl("drpDefinition");
				}
				else
				{
					_ribbon.InvalidateControl("lblMandant");
					_ribbon.InvalidateControl("edtMandant");

					// The edit box is invalidated before the dialog, so it shows the current value
					// again instead of the rejected text.
					btnMandant_onAction(control);
				}
			}
		}

		

		/// <summary>
		/// Opens the selection dialog through a COM object created the same way as the license
		/// helpers. A positive choice that SetMandant accepts resets the dependent selections, as
		/// edtMandant_onChange does. Cancelling, or a result of 0 or less, changes nothing.
		/// </summary>
		public void btnMandant_onAction(IRibbonControl control)
		{
			Dorrinex.Connect.ABericht.AddDialoge AddDialoge = null;
			if (DirectBindings) AddDialoge = (Dorrinex.Connect.ABericht.AddDialoge)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0F738DA3-DC75-44CB-8434-192E7EFB8FA7")));
			else
				AddDialoge = ObjectCreater?.Create("Dorrinex.Connect.ABericht.AddDialoge") as Dorrinex.Connect.ABericht.AddDialoge;

			if (AddDialoge != null)
			{
				int mandant = 0;
				AddDialoge.MandantAuswahlDB(out mandant);
				if (mandant > 0)
				{
					if (1 == DWBindingHelper.SetMandant(mandant))
					{
						DWBindingHelper.ResetAuswertungskreis();
						DWBindingHelper.ResetWJ();
						DWBindingHelper.ResetPeriode();
						DWBindingHelper.ResetAbschnitt();
						DWBindingHelper.ResetDefinition();

						_ribbon.InvalidateControl("lblMandant");
						_ribbon.InvalidateControl("edtMandant");
						_ribbon.InvalidateControl("lblAuswertungskreis");
						_ribbon.InvalidateControl("drpAuswertungskreis");
						_ribbon.InvalidateControl("lblWJ");
						_ribbon.InvalidateControl("drpWJ");
						_ribbon.InvalidateControl("lblPeriode");
						_ribbon.InvalidateControl("drpPeriode");
						_ribbon.InvalidateControl("drpAbschnitt");
						_ribbon.InvalidateControl("drpDefinition");
					}
				}

				Marshal.ReleaseComObject(AddDialoge);
			}
		}

		public bool drpWJ_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		public int drpWJ_getItemCount(IRibbonControl control)
		{
			return DWBindingHelper.GetWJItemCount();
		}

		public string drpWJ_getItemLabel(IRibbonControl control, int index)
		{
			return DWBindingHelper.GetWJItemLabel(index);
		}

		/// <summary>
		/// getSelectedIndex also writes the index back into the helper. Outside automatic mode the
		/// index is 0, so every refresh of this dropdown, such as the one after a Mandant change,
		/// selects the first item.
		/// </summary>
		public int drpWJ_getSelectedIndex(IRibbonControl control)
		{
			int selectedIndex = 0;

			if (DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone < DWBindingHelper.DWAutomaticMode)
			{
				// if no WJ is selected the first DATE_WJ_VON will be used
				selectedIndex = DWBindingHelper.GetWJSelectedIndex(DWBindingHelper.DateWJVon, DWBindingHelper.DateWJBis);
			}

			DWBindingHelper.SetWJSelectedIndex(selectedIndex);
			return selectedIndex;
		}

		public void drpWJ_onAction(IRibbonControl control, string selectedId, int selectedIndex)
		{
			// Changing WJ clears Periode and redraws only the Periode controls; Abschnitt and
			// Definition keep their selections.
			DWBindingHelper.SetWJSelectedIndex(selectedIndex);
			DWBindingHelper.ResetPeriode();

			_ribbon.InvalidateControl("lblPeriode");
			_ribbon.InvalidateControl("drpPeriode");
		}

		public bool drpPeriode_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		public int drpPeriode_getItemCount(IRibbonControl control)
		{
			return DWBindingHelper.GetPeriodeItemCount(true);
		}

		public string drpPeriode_getItemLabel(IRibbonControl control, int index)
		{
			return DWBindingHelper.GetPeriodeItemLabel(index);
		}

		public int drpPeriode_getSelectedIndex(IRibbonControl control)
		{
			int selectedIndex = 0;

			if (DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone < DWBindingHelper.DWAutomaticMode)
			{
				// In automatic mode the index comes from the helper's NPeriode; otherwise it is 0.
				selectedIndex = DWBindingHelper.GetPeriodeSelectedIndex(DWBindingHelper.NPeriode);
			}

			DWBindingHelper.SetPeriodeSelectedIndex(selectedIndex);
			return selectedIndex;
		}

		public void drpPeriode_onAction(IRibbonControl control, string selectedId, int selectedIndex)
		{
			DWBindingHelper.SetPeriodeSelectedIndex(selectedIndex);
		}

		public bool drpAbschnitt_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		public int drpAbschnitt_getItemCount(IRibbonControl control)
		{
			return DWBindingHelper.GetAbschnittItemCount();
		}

		public string drpAbschnitt_getItemLabel(IRibbonControl control, int index)
		{
			return DWBindingHelper.GetAbschnittItemLabel(index);
		}

		public int drpAbschnitt_getSelectedIndex(IRibbonControl control)
		{
			int selectedIndex = 0;

			if (DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone < DWBindingHelper.DWAutomaticMode)
			{
				selectedIndex = DWBindingHelper.GetAbschittSelectedIndex(DWBindingHelper.StrAbschnitt);
			}

			DWBindingHelper.SetAbschnittSelectedIndex(selectedIndex);
			return selectedIndex;
		}

		public void drpAbschnitt_onAction(IRibbonControl control, string selectedId, int selectedIndex)
		{
			// Changing Abschnitt clears Definition, and only drpDefinition is redrawn.
			DWBindingHelper.SetAbschnittSelectedIndex(selectedIndex);
			DWBindingHelper.ResetDefinition();

			_ribbon.InvalidateControl("drpDefinition");
		}


		public bool drpDefinition_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		public int drpDefinition_getItemCount(IRibbonControl control)
		{
			return DWBindingHelper.GetDefinitionItemCount();
		}

		public string drpDefinition_getItemLabel(IRibbonControl control, int index)
		{
			return DWBindingHelper.GetDefinitionItemLabel(index);
		}

		/// <summary>
		/// Besides picking the index, this ends ReadHeaderData mode, so later refreshes of the
		/// dropdowns fall back to index 0. Import mode is not touched here; btnImport_onAction ends
		/// it.
		/// </summary>
		public int drpDefinition_getSelectedIndex(IRibbonControl control)
		{
			int selectedIndex = 0;

			if (DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone < DWBindingHelper.DWAutomaticMode)
			{
				selectedIndex = DWBindingHelper.GetDefinitionSelectedIndex(DWBindingHelper.StrDefinition);

				if (DWBindingHelper.DWAutomaticMode == DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeReadHeaderData)
				{
					DWBindingHelper.DWAutomaticMode = DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone;
				}
			}

			DWBindingHelper.SetDefinitionSelectedIndex(selectedIndex);
			return selectedIndex;
		}

		public void drpDefinition_onAction(IRibbonControl control, string selectedId, int selectedIndex)
		{
			DWBindingHelper.SetDefinitionSelectedIndex(selectedIndex);
		}


		public bool drpAuswertungskreis_getEnabled(IRibbonControl control)
		{
			// Also requires more than one item: with a single item the dropdown shows it but
			// cannot be changed.
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected() && DWBindingHelper.GetAuswertungskreisItemCount() > 1;
		}

		public int drpAuswertungskreis_getItemCount(IRibbonControl control)
		{
			return DWBindingHelper.GetAuswertungskreisItemCount();
		}

		public string drpAuswertungskreis_getItemLabel(IRibbonControl control, int index)
		{
			return DWBindingHelper.GetAuswertungskreisItemLabel(index);
		}

		public int drpAuswertungskreis_getSelectedIndex(IRibbonControl control)
		{
			int selectedIndex = 0;

			// Automatic mode selects the helper's StrAuswertungskreis; otherwise the first item is
			// selected.
			if (DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone < DWBindingHelper.DWAutomaticMode)
			{
				selectedIndex = DWBindingHelper.GetAuswertungskreisSelectedIndex(DWBindingHelper.StrAuswertungskreis);
			}

			DWBindingHelper.SetAuswertungskreisSelectedIndex(selectedIndex);
			return selectedIndex;
		}

		public void drpAuswertungskreis_onAction(IRibbonControl control, string selectedId, int selectedIndex)
		{
			DWBindingHelper.SetAuswertungskreisSelectedIndex(selectedIndex);
		}


		public void btnUndo_onAction(IRibbonControl control)
		{
			// Each click creates a new operations object from the application and the current
			// helper, runs Reset on it and then drops it.
			DorrinexDWExcelOperations aDWExcelOperations = new DorrinexDWExcelOperations(_applicationObject, DWBindingHelper);
			aDWExcelOperations.Reset();
			aDWExcelOperations = null;
		}

		public bool btnUndo_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		public void btnReadHeader_onAction(IRibbonControl control)
		{
			DorrinexDWExcelOperations aDWExcelOperations = new DorrinexDWExcelOperations(_applicationObject, DWBindingHelper);
			// On success (a return of 1), the mode switches to ReadHeaderData and the Mandant and
			// dropdown controls are invalidated, so their getSelectedIndex callbacks pick up the
			// header values. Any other return leaves the ribbon unchanged.
			if (1 == aDWExcelOperations.SetPropertiesByHeaderData())
			{
				DWBindingHelper.DWAutomaticMode = DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeReadHeaderData;

				_ribbon.InvalidateControl("lblMandant");
				_ribbon.InvalidateControl("edtMandant");
				_ribbon.InvalidateControl("lblAuswertungskreis");
				_ribbon.InvalidateControl("drpAuswertungskreis");
				_ribbon.InvalidateControl("lblWJ");
				_ribbon.InvalidateControl("drpWJ");
				_ribbon.InvalidateControl("lblPeriode");
				_ribbon.InvalidateControl("drpPeriode");
				_ribbon.InvalidateControl("drpAbschnitt");
				_ribbon.InvalidateControl("drpDefinition");
			}
		
			aDWExcelOperations = null;
		}

		public bool btnReadHeader_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}



        public void btnImport_onAction(IRibbonControl control)
        {

			// Import mode is reset to None before the import runs; any other mode, such as
			// ReadHeaderData, is left as it is.
			if (DWBindingHelper.DWAutomaticMode == DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeImport)
			{
				DWBindingHelper.DWAutomaticMode = DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeNone;
			}

			DorrinexDWExcelOperations aDWExcelOperations = new DorrinexDWExcelOperations(_applicationObject, DWBindingHelper);
			// ImportAndUpdate works on the application and the DW helper passed to the
			// constructor.
			aDWExcelOperations.ImportAndUpdate();
			aDWExcelOperations = null;

		}

		public bool btnImport_getEnabled(IRibbonControl control)
		{
			return IsDWAndVisibleWorkbook() && DWBindingHelper.IsConnected();
		}

		#endregion
	}
}
