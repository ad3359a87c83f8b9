/*
 * Exports a plugin through MEF, with metadata that describes it to the host, and wraps a single
 * license grid control. CreateUserControl makes a new control, Initialize fills it, and
 * TryDestroyUserControl asks it whether it may close before tearing it down, so the plugin holds
 * at most one control at a time.
 */
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;


namespace Dorrinex.EnterpriseManager.Plugin.LicenseMgmt
{
    [Export(typeof(IEnterpriseManagerPlugin))]

    [ExportMetadata("Name", @"DORRINEX-Installation\"+ "Status Online-Lizenzen")]
    [ExportMetadata("Type", "LicenseMgmt")]
    [ExportMetadata("Info", "Verwalten Online Lizenzen")]
    [ExportMetadata("Order", 99)]
    [ExportMetadata("Level", PluginEnums.FeatureLevel.TEAM)]
    [ExportMetadata("Prerequisite", PluginEnums.Prerequisites.MANAGER | PluginEnums.Prerequisites.DORRINEX_7| PluginEnums.Prerequisites.EXECUTESQL | PluginEnums.Prerequisites.ADMINISTRATOR)]
    [ExportMetadata("Properties", PluginEnums.Properties.Settings)]


    public class OnlineLicenseMgmt : IEnterpriseManagerPlugin
    {
        private PluginLicenseMgmtCtrl _ctrl;

        public bool HasGUI { get { return true; } }
        public UserControl CreateUserControl(PluginStartData startData = null)
        {
            _ctrl = new PluginLicenseMgmtCtrl();

            return _ctrl;
        }

        public string Execute(object[] parameters)
        {
            return string.Empty;
        }

        public List<PluginFunction> GetFunctions()
        {
           return null;
        }

        public PluginSettings GetSettings()
        {
            return null;
        }

        /// <summary>
        /// Fills the combo box only if CreateUserControl has already run; otherwise nothing
        /// happens.
        /// </summary>
        public void Initialize(PluginInitData initData = null)
        {
            if (_ctrl != null)
                _ctrl.BuildUp();
        }

        /// <summary>
        /// Returns false and keeps the control when CanClose refuses, for example after the user
        /// cancels the save prompt. Otherwise it closes the database, disposes the control and
        /// returns true, which it also does when no control exists.
        /// </summary>
        public bool TryDestroyUserControl()
        {
            if (_ctrl != null)
            {
                if (_ctrl.CanClose())
                {
                    _ctrl.TearDown();
                    _ctrl.Dispose();
                    _ctrl = null;
                }
                else
                    return false;
            }

            return true;
        }

    }
}
