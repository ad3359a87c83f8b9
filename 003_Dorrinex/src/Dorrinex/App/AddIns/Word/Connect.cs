using Extensibility;
using Microsoft.Office.Core;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Dorrinex.App.AddIns.Word
{
    /// <summary>
    /// The Word add-in: Word connects it, asks for its ribbon and calls the ribbon's callbacks,
    /// which it routes to the report functions.
    /// </summary>
    [ComVisible(true)]
    [Guid("8B3C1D27-6E2A-4F6B-9B1E-3D5A7C2F9E41")]
    [ProgId("AddWord2007.Connect")]
    public class Connect : IDTExtensibility2, IRibbonExtensibility
    {
        private Microsoft.Office.Interop.Word.Application _application;
        private RibbonFunctionsBericht _bericht;
        private COMAddInUtilities _utilities;
        private IRibbonUI _ribbon;
        private static Dorrinex.DorrinexCom32to64Server.ObjectCreater _objectCreater;

        /// <summary>
        /// In a 32-bit Word the main program's COM objects are created directly, in a 64-bit one
        /// through the 32/64-bit object creator.
        /// </summary>
        public static bool DirectBindings
        {
            get { return IntPtr.Size == 4; }
        }

        public static Dorrinex.DorrinexCom32to64Server.ObjectCreater ObjectCreater
        {
            get
            {
                if (_objectCreater == null)
                    _objectCreater = (Dorrinex.DorrinexCom32to64Server.ObjectCreater)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("FF9749E1-0FA4-4744-8CC9-61677202818E")));
                return _objectCreater;
            }
        }

        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            _application = (Microsoft.Office.Interop.Word.Application)Application;
            _bericht = new RibbonFunctionsBericht(_application);
            _utilities = new COMAddInUtilities();
            var addIn = AddInInst as COMAddIn;
            if (addIn != null)
                addIn.Object = _utilities;
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            _bericht = null;
            _application = null;
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }

        string IRibbonExtensibility.GetCustomUI(string RibbonID)
        {
            using (Stream stream = typeof(Connect).Assembly.GetManifestResourceStream("Dorrinex.App.AddIns.Word.DorrinexRibbon.xml"))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        public void OnLoad(IRibbonUI ribbon)
        {
            _ribbon = ribbon;
            _utilities.Ribbon = ribbon;
        }

        /// <summary>
        /// A button's action: the report function "On" + its id; the refresh button refreshes.
        /// </summary>
        public void OnAction(IRibbonControl control)
        {
            if (control.Id == "BtReportRefresh")
                _bericht.OnRefresh();
            else
                typeof(RibbonFunctionsBericht).GetMethod("On" + control.Id).Invoke(_bericht, null);
        }

        /// <summary>
        /// The report group shows where the report functions apply, the procedure documentation
        /// group in its documents.
        /// </summary>
        public bool GetVisible(IRibbonControl control)
        {
            return control.Id == "GrpVd" ? _bericht.IsVDType() : _bericht.IsVisible();
        }

        public bool GetEnabled(IRibbonControl control)
        {
            if (!_bericht.IsDocumentType())
                return false;
            if (control.Id == "BtReportRefresh")
                return _utilities.RefreshButtonEnabled;
            return !(_utilities.DisableButtonsErlDlg && (control.Id == "BtReportComment" || control.Id == "BtReportEdit"));
        }

        public stdole.IPictureDisp GetImage(IRibbonControl control)
        {
            return PictureConverter.ImageToPictureDisp((System.Drawing.Image)Properties.Resources.ResourceManager.GetObject(control.Tag));
        }
    }
}
