/*
 * Maps bit 0 of a version's Attributes to a state text: when set it gives "Abgeschlossen", when
 * clear "In Bearbeitung"; for example, 3 gives "Abgeschlossen".
 */
using Dorrinex.ModelSystem.Core.Version;

namespace Dorrinex.Business.HaufeIntegration
{
    public static class VersionInfoExtensions
    {
        public static string GetTaxProjectInfoState(this VersionInfo versionInfo)
        {
            if (((int)versionInfo.Attributes & 1) == 1)
                return "Abgeschlossen";
            return "In Bearbeitung";
        }
    }
}
