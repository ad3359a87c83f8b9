using System;

namespace Dorrinex.ModelSystem.Core.Version
{
    /// <summary>
    /// Attributes combine; None is 0, so test each bit with &amp;.
    /// </summary>
    [Flags]
    public enum VersionInfoAttribute
    {
        None = 0,
        Abgeschlossen = 1 << 0,
        DorrinexFiksModule = 1 << 1,
        FiksProvider = 1 << 2,
    }

    public class VersionInfo
    {
        public VersionInfoAttribute Attributes { get; set; }
    }
}
