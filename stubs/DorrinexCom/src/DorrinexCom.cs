// Stand-in for the main program's COM objects: the 32/64-bit object creator hands out the
// stand-ins by ProgID; the licence helper answers "not licensed" to every feature.
using System;

namespace Dorrinex.Connect.ATools
{
    public class AddLizenzHelper
    {
        /// <summary>
        /// 1 when the feature is licensed: never here.
        /// </summary>
        public int this[Enum feature]
        {
            get { return 0; }
        }

        /// <summary>
        /// 1 when the feature's licence has run out: none has, as none is given.
        /// </summary>
        public int get_LizIsInvalid(Enum feature)
        {
            return 0;
        }
    }
}

namespace Dorrinex.DorrinexCom32to64Server
{
    public class ObjectCreater
    {
        public object Create(string progId)
        {
            switch (progId)
            {
                case "atools.AddLizenzHelper":
                    return new Dorrinex.Connect.ATools.AddLizenzHelper();
                case "atools.AddDestinationManager":
                    return new Dorrinex.Connect.ATools.AddDestinationManager();
                case "Abasic.AddBOManager":
                    return new Dorrinex.Connect.ABasic.AddBOManager();
                case "Abasic.AddWuerfelAnsicht":
                    return new Dorrinex.Connect.ABasic.AddWuerfelAnsicht();
                case "Dorrinex.Connect.ABericht.AddDialoge":
                    return new Dorrinex.Connect.ABericht.AddDialoge();
                default:
                    throw new ArgumentException("Unbekannte ProgID: " + progId, "progId");
            }
        }
    }
}

namespace Dorrinex.Connect.ATools
{
    /// <summary>
    /// The main program's folders by key (MODULPATH, CONFIG, ZMIS), from the registry values
    /// HKLM\Software\DORRINEX\Setup\Destinations, as the setup writes them.
    /// </summary>
    public class AddDestinationManager
    {
        public string this[string key]
        {
            get
            {
                using (var destinations = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\DORRINEX\Setup\Destinations"))
                    return destinations == null ? "" : Convert.ToString(destinations.GetValue(key, ""));
            }
        }
    }
}

namespace Dorrinex.Connect.ABasic
{
    /// <summary>
    /// A client of the main program's database; none is there without it.
    /// </summary>
    public class AddMandant
    {
        public int m_MandantenNr { get; set; }
        public string m_Name { get; set; }

        public string get_WirtschaftsJahr(int i)
        {
            return "";
        }

        public string get_Auswertungskreis(int i)
        {
            return "";
        }
    }

    public class AddMandanten
    {
        public object get_Item(object index)
        {
            return null;
        }
    }

    /// <summary>
    /// The main program's business objects; without its database nothing opens.
    /// </summary>
    public class AddBOManager
    {
        public int IsOpen { get; private set; }

        public void Close()
        {
            IsOpen = 0;
        }

        public void SetDefaultDB(string connectString, string dbName)
        {
        }

        public void ConnectEx(string user, string password)
        {
        }

        public void SetCurrentMandant(int nr)
        {
        }

        public AddMandant GetCurrentMandant
        {
            get { return null; }
        }

        public AddMandanten GetMandanten
        {
            get { return new AddMandanten(); }
        }

        public AddMandant get_Item(int mandantNr)
        {
            return null;
        }
    }

    /// <summary>
    /// A view ("Würfelansicht") of the data warehouse; without the main program's database it has
    /// no rows, columns, areas or views.
    /// </summary>
    public class AddWuerfelAnsicht
    {
        public int m_Mandant { get; set; }
        public DateTime m_WJ { get; set; }
        public int Auswertungskreis { get; set; }
        public int m_Periode { get; set; }
        public int m_RowCount { get; private set; }
        public int m_ColCount { get; private set; }

        public void LoadAnsicht(string abschnitt, string definition)
        {
        }

        public void ReloadCurrentAnsicht()
        {
        }

        public string get_EnumBereiche(int i) { return ""; }
        public string get_EnumAnsichten(string abschnitt, int i) { return ""; }
        public string get_m_ColFormat(int col) { return "text"; }
        public string get_m_Title(int col) { return ""; }
        public string get_m_SubTitle(int col) { return ""; }
        public string get_m_Title3(int col) { return ""; }
        public string get_m_Title4(int col) { return ""; }
        public int get_m_ColBreite(int col) { return 10; }
        public string get_m_ColAlign(int col) { return "left"; }
        public string get_GetFormat(int row, int col) { return ""; }
        public object get_m_Value(int row, int col) { return null; }
    }
}

namespace Dorrinex.Connect.ABericht
{
    public class AddDialoge
    {
        /// <summary>
        /// The client picker of the main program; without it no client is picked.
        /// </summary>
        public void MandantAuswahlDB(out int mandant)
        {
            mandant = 0;
        }
    }
}

namespace Dorrinex.Interop
{
    /// <summary>
    /// The channel to the running main program, which is not there: each call fails as it does
    /// when the program is not running.
    /// </summary>
    public class Dorrinex2COM
    {
        public string COMCall(string message)
        {
            throw new System.Runtime.InteropServices.COMException("DORRINEX läuft nicht: " + message);
        }
    }
}
