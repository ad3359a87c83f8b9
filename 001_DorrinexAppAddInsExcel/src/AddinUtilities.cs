/*
 * Lets a COM client have the Excel add-in import data-warehouse values into the active workbook,
 * or show its ribbon tab, both through the Connect instance given at construction. The import
 * brings Excel's window forward, then configures and initializes a new binding helper. It then
 * parses each selection string and sets the matching index, in a fixed chain. Only when every
 * required value parses does it run the workbook import and hand the helper to the add-in, and it
 * refreshes the ribbon only if the header check returns 1.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Dorrinex.App.AddIns.Excel
{
    /// <summary>
    /// ComVisible with ClassInterfaceType.None exposes this object to COM callers only through
    /// IAddinUtilities, with no generated class interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AddinUtilities : IAddinUtilities
    {
        /// <summary>
        /// Supplies the Excel application, ribbon and shared binding helper; when null, the import
        /// returns false at once.
        /// </summary>
        private Connect _thisAddIn = null;

        public AddinUtilities(Connect thisAddIn)
        {
            _thisAddIn = thisAddIn;
        }
        #region IAddinUtilities Members

        /// <summary>
        /// Returns true only when Init returns 0 and mandant, both fiscal-year dates and periode
        /// all parse. Any break in that chain skips the import, while a header check other than 1
        /// still returns true.
        /// </summary>
        public bool ImportDataWarehouseValues(string mandant, string auswertungskreis, string wjVon, string wjBis,
            string periode, string abschnitt, string definition, string username, string password, string connectString, string dbName)
        {
            bool importSucceeded = false;

            if (_thisAddIn != null)
            {

                Application xlApp = _thisAddIn.ApplicationObject;

                //Foreground working excel application
                Workbook workbook = xlApp.ActiveWorkbook;
                string className = "XLMAIN";
                string titleName = "Microsoft Excel - " + workbook.Name;
                // FindWindow matches both the window class and the exact caption, so Excel is
                // brought forward only when its caption equals this text, e.g. "Microsoft Excel -
                // Book1.xlsx".
                IntPtr xlHandle = WinAPIHelper.FindWindow(className, titleName);

                if (xlHandle != IntPtr.Zero)
                {
                    WinAPIHelper.SetForegroundWindow(xlHandle);
                }

                DorrinexDWBindingHelper dorrinexDWBindingHelper = new DorrinexDWBindingHelper();
                dorrinexDWBindingHelper.User = username;
                dorrinexDWBindingHelper.Password = password;
                dorrinexDWBindingHelper.ConnectString = connectString;
                dorrinexDWBindingHelper.DbName = dbName;

                // Init signals success with 0; any other value skips every selection and import
                // step.
                if (0 == dorrinexDWBindingHelper.Init(false))
                {
                    Debug.WriteLine("ImportDataWarehouseValuesByOPENEDGE");
                    int mandantIndex = 0;
                    int auswertungskreisIndex = 0;
                    int periodeIndex = 0;

                    if (Int32.TryParse(mandant, out mandantIndex))
                    {
                        dorrinexDWBindingHelper.SetMandant(mandantIndex);

                        // The parse result is ignored, so non-numeric text leaves the index at 0
                        // and the import still proceeds.
                        Int32.TryParse(auswertungskreis, out auswertungskreisIndex);
                        dorrinexDWBindingHelper.SetAuswertungskreisSelectedIndex(auswertungskreisIndex);

                        //DateTime
                        DateTime dateWJVon;
                        // DateTime.TryParse reads the text with the current culture, so the
                        // accepted date format follows the machine's regional settings.
                        if (DateTime.TryParse(wjVon, out dateWJVon))
                        {
                            dorrinexDWBindingHelper.DateWJVon = dateWJVon;

                            DateTime dateWJBis;
                            if (DateTime.TryParse(wjBis, out dateWJBis))
                            {
                                dorrinexDWBindingHelper.DateWJBis = dateWJBis;
                                // The fiscal-year index is looked up from both dates together, so
                                // it can only be set once the end date has parsed too.
                                dorrinexDWBindingHelper.SetWJSelectedIndex(dorrinexDWBindingHelper.GetWJSelectedIndex(dateWJVon, dateWJBis));

                                if (Int32.TryParse(periode, out periodeIndex))
                                {
                                    dorrinexDWBindingHelper.SetPeriodeSelectedIndex(periodeIndex);

                                    // The raw text is kept on the helper alongside the index
                                    // looked up from it; the definition follows the same pattern.
                                    dorrinexDWBindingHelper.StrAbschnitt = abschnitt;
                                    dorrinexDWBindingHelper.SetAbschnittSelectedIndex(dorrinexDWBindingHelper.GetAbschittSelectedIndex(abschnitt));

                                    dorrinexDWBindingHelper.StrDefinition = definition;
                                    dorrinexDWBindingHelper.SetDefinitionSelectedIndex(dorrinexDWBindingHelper.GetDefinitionSelectedIndex(definition));


                                    // The operations object is given the fully configured helper,
                                    // so every selection above must be set before it is created
                                    // and ImportAndUpdate runs.
                                    DorrinexDWExcelOperations dorrinexDWExcelOperations = new DorrinexDWExcelOperations(_thisAddIn.ApplicationObject, dorrinexDWBindingHelper);

                                    dorrinexDWExcelOperations.ImportAndUpdate();

                                    // The add-in keeps this helper as its current one even when
                                    // the header check below does not return 1.
                                    _thisAddIn.DWBindingHelper = dorrinexDWBindingHelper;

                                    // On 1, the helper switches to read-header-data mode and the
                                    // listed ribbon controls are invalidated, so Office calls
                                    // their callbacks again to show the new state; other values
                                    // leave the ribbon unchanged.
                                    if (1 == dorrinexDWExcelOperations.SetPropertiesByHeaderData())
                                    {
                                        dorrinexDWBindingHelper.DWAutomaticMode = DorrinexDWBindingHelper.eDWAutomaticMode.eDWAutomaticModeReadHeaderData;

                                        _thisAddIn.Ribbon.InvalidateControl("btnConnect");
                                        _thisAddIn.Ribbon.InvalidateControl("splbtnConnect");
                                        _thisAddIn.Ribbon.InvalidateControl("btnConnect");
                                        _thisAddIn.Ribbon.InvalidateControl("btnDisconnect");

                                        _thisAddIn.Ribbon.InvalidateControl("lblMandant");
                                        _thisAddIn.Ribbon.InvalidateControl("edtMandant");
                                        _thisAddIn.Ribbon.InvalidateControl("btnMandant");

                                        _thisAddIn.Ribbon.InvalidateControl("lblAuswertungskreis");
                                        _thisAddIn.Ribbon.InvalidateControl("drpAuswertungskreis");

                                        _thisAddIn.Ribbon.InvalidateControl("lblWJ");
                                        _thisAddIn.Ribbon.InvalidateControl("drpWJ");

                                        _thisAddIn.Ribbon.InvalidateControl("lblPeriode");
                                        _thisAddIn.Ribbon.InvalidateControl("drpPeriode");
                                        _thisAddIn.Ribbon.InvalidateControl("drpAbschnitt");
                                        _thisAddIn.Ribbon.InvalidateControl("drpDefinition");

                                        _thisAddIn.Ribbon.InvalidateControl("btnUndo");

                                        _thisAddIn.Ribbon.InvalidateControl("btnReadHeader");
                                        _thisAddIn.Ribbon.InvalidateControl("btnImport");
                                    }
                                    dorrinexDWExcelOperations = null;


                                    importSucceeded = true;

                                }
                            }
                        }
                    }

                    // The workbook reference is released here, also when a parse failed after Init
                    // succeeded; the application is the add-in's own and stays in use.
                    Marshal.ReleaseComObject(workbook);
                }
                
            }

            return importSucceeded;
        }

        /// <summary>
        /// Passes the add-in's own result through unchanged.
        /// </summary>
        public bool ActivateDORRINEXTab()
        {
            bool bRet = false;
            bRet = _thisAddIn.ActivateDORRINEXTab();
            return bRet;
        }
        #endregion
    }
}
