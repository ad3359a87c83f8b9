// Stand-in for the administration program's plug-in contract (Dorrinex.EnterpriseManager.Foundation.Plugin).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrinex.EnterpriseManager.Foundation.Plugin
{
    public interface IEnterpriseManagerPlugin
    {
        UserControl CreateUserControl(PluginStartData startData = null);
        void Initialize(PluginInitData initData = null);
        bool TryDestroyUserControl();
    }

    public interface IPluginControlNotification
    {
        void BuildUp();
        bool CanClose();
        void TearDown();
    }

    public static class PluginEnums
    {
        public enum FeatureLevel
        {
            TEAM,
        }

        [Flags]
        public enum Prerequisites
        {
            MANAGER = 1 << 0,
            DORRINEX_7 = 1 << 1,
            EXECUTESQL = 1 << 2,
            ADMINISTRATOR = 1 << 3,
        }

        public enum Properties
        {
            Settings,
        }
    }

    public class PluginStartData
    {
    }

    public class PluginInitData
    {
    }

    public class PluginFunction
    {
    }

    public class PluginSettings
    {
    }
}
