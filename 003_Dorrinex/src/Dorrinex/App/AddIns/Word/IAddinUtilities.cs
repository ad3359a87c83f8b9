using System.Runtime.InteropServices;

namespace Dorrinex.App.AddIns.Word
{
    /// <summary>
    /// What the Word add-in offers the report templates' macros through COM.
    /// </summary>
    [ComVisible(true)]
    [Guid("5D0A6A62-3F21-4B7E-9C55-2E1B7B9E4D10")]
    public interface IAddinUtilities
    {
        void EnableButtons(bool enable, string doktyp);
        void EnableRefreshButton(bool enable);
    }
}
