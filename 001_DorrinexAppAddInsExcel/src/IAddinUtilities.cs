using System.Runtime.InteropServices;

namespace Dorrinex.App.AddIns.Excel
{
    /// <summary>
    /// What the add-in offers other programs and the macros through COM.
    /// </summary>
    [ComVisible(true)]
    [Guid("3F6C7B52-9A1D-4E88-B2C4-71D5E0A9C3F2")]
    public interface IAddinUtilities
    {
        bool ImportDataWarehouseValues(string mandant, string auswertungskreis, string wjVon, string wjBis,
            string periode, string abschnitt, string definition, string username, string password, string connectString, string dbName);
        bool ActivateDORRINEXTab();
    }
}
