/*
 * Checks license features for a Word add-in and holds ribbon button state. Each static check gets
 * a license helper COM object, reads one or more feature flags, and releases the object before
 * returning. The helper is created either by a fixed CLSID when Connect.DirectBindings is set, or
 * by name through Connect.ObjectCreater. COMAddInUtilities is exposed to COM and stores button
 * flags that callers change through its methods.
 */
using System;
using System.Windows.Forms;

namespace Dorrinex.App.AddIns.Word
{
    class MenuActivator
    {
        /// <summary>
        /// Returns true when lizPortalMittelstand is set or reported invalid. Returns false when no
        /// helper exists, because DirectBindings is off and ObjectCreater is null, or because the
        /// cast fails.
        /// </summary>
        public static bool IsArbeitnehmerPortal()
        {
            bool ret = false;
            Dorrinex.Connect.ATools.AddLizenzHelper lizHelper = null;
            // The "as" cast yields null if the created object lacks the helper interface, so the
            // null check below covers a failed cast as well as a missing creator.
            if (Connect.DirectBindings)
                lizHelper = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(new byte[] { 0xA3, 0x1F, 0x4B, 3, 0xC7, 0xB6, 0xD5, 0x4C, 0x9B, 4 , 0xB8, 0x92, 0x45, 0x83, 0x5C, 0x91 }))) as Dorrinex.Connect.ATools.AddLizenzHelper;
            else if (Connect.ObjectCreater != null ) lizHelper = Connect.ObjectCreater.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;
            if (lizHelper != null)
            {
                bool a1 = (lizHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizPortalMittelstand] != 0);

                bool invalid1 = (lizHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizPortalMittelstand) != 0);
                ret = a1 || invalid1;

                // The helper is released at once rather than left to garbage collection; every
                // call creates a fresh one.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(lizHelper);
                lizHelper = null;
            }

            return ret;
        }

		/// <summary>
		/// Returns true if any of three features is set or reported invalid. For example, if only
		/// lizOhneLeistung is invalid, the result is true.
		/// </summary>
		public static bool IsPortal()
		{
			bool ret = false;
			Dorrinex.Connect.ATools.AddLizenzHelper lizHelper = null;
			if (Connect.DirectBindings)
				lizHelper = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(new byte[] { 0xA3, 0x1F, 0x4B, 3, 0xC7, 0xB6, 0xD5, 0x4C, 0x9B, 4 , 0xB8, 0x92, 0x45, 0x83, 0x5C, 0x91 }))) as Dorrinex.Connect.ATools.AddLizenzHelper;
			else if (Connect.ObjectCreater != null ) lizHelper = Connect.ObjectCreater.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;
			if (lizHelper != null)
			{
				bool a1 = (lizHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizPortalSteuerberater] != 0);

				bool invalid1 = (lizHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizPortalSteuerberater) != 0);
                bool a2 = (lizHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizKanzlei] != 0);
				bool invalid2 = (lizHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizKanzlei) != 0);
				bool a3 = (lizHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizOhneLeistung] != 0);
				bool invalid3 = (lizHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizOhneLeistung) != 0);


				// All six values are read before this line, so each feature is queried even when
				// an earlier one is already true.
				ret = a1 || invalid1 
			|| a2 || invalid2
			|| a3 || invalid3;
		
				System.Runtime.InteropServices.Marshal.ReleaseComObject(lizHelper);
				lizHelper = null;
			}

			return ret;
		}

		/// <summary>
		/// Returns true when lizDocuware is set or reported invalid.
		/// </summary>
		public static bool IsArchivieren()
		{
			bool ret = false;
			Dorrinex.Connect.ATools.AddLizenzHelper lizHelper = null;
			if (Connect.DirectBindings)
				lizHelper = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(new byte[] { 0xA3, 0x1F, 0x4B, 3, 0xC7, 0xB6, 0xD5, 0x4C, 0x9B, 4 , 0xB8, 0x92, 0x45, 0x83, 0x5C, 0x91 }))) as Dorrinex.Connect.ATools.AddLizenzHelper;
			else if (Connect.ObjectCreater != null) lizHelper = Connect.ObjectCreater.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;
			if (lizHelper != null)
			{
				bool a1 = (lizHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizDocuware] != 0);
				bool invalid1 = (lizHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizDocuware) != 0);

				ret = a1 || invalid1;
	
				System.Runtime.InteropServices.Marshal.ReleaseComObject(lizHelper);
				lizHelper = null;
			}

			return ret;
		}
    }

    /// <summary>
    /// ClassInterfaceType.None exposes only the IAddinUtilities members to COM clients.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class COMAddInUtilities : IAddinUtilities
    {
        /// <summary>
        /// Assigned from outside; until then, refresh changes are only stored.
        /// </summary>
        public Microsoft.Office.Core.IRibbonUI Ribbon { get; set; }

        public COMAddInUtilities()
        {
            DisableButtonsErlDlg = false;
            RefreshButtonEnabled = true;
        }

        public bool DisableButtonsErlDlg { get; set; }
        public bool RefreshButtonEnabled { get; set; }

        /// <summary>
        /// Only the exact, case-sensitive value "ErlDlg" has an effect; other document types are
        /// ignored.
        /// </summary>
        public void EnableButtons(bool enable, string doktyp)
        {
            if (doktyp == "ErlDlg")
            {
                DisableButtonsErlDlg = !enable;
                return;
            }
        }

        // Enables or disables the refresh button, keeping track of the current state.
        public void EnableRefreshButton(bool enable)
        {
            RefreshButtonEnabled = enable;

            // Update the button.
            if (Ribbon != null)
            {
                // Invalidating makes Office query this control's callbacks again.
                Ribbon.InvalidateControl("BtReportRefresh");
            }
        }
    }
}
