/*
 * Connects an Excel add-in to a COM business-object manager and loads a cube view for the Mandant,
 * fiscal year, period, Abschnitt, Definition and Auswertungskreis chosen in the UI. Callers set
 * ConnectString, DbName, User and Password, then call Init. After that they call SetMandant and
 * GetWJItemCount, then the Get/Set pairs that map list indexes to labels and back. Changing the
 * fiscal year reloads the view; the other selections only update the shared fields until the next
 * load. Each backend list is read by calling an indexed getter until it returns an empty string.
 * Most methods show exceptions in a message box and return 0, empty or a default value, but the
 * count methods swallow them silently.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; //Für die releaseComObject Funktion benötigt

namespace Dorrinex.App.AddIns.Excel
{
  public class DorrinexDWBindingHelper : IDisposable
  {

    /// <summary>
    /// Created once in the constructor and kept open across DeInit. Init connects it only while
    /// IsOpen is 0, and Dispose closes and releases it.
    /// </summary>
    private Dorrinex.Connect.ABasic.AddBOManager m_BOManager = null;
    /// <summary>
    /// Replaced by a new instance each time LoadWuerfelAnsicht gets past its guard, and set to null
    /// only by DeInit.
    /// </summary>
    private Dorrinex.Connect.ABasic.AddWuerfelAnsicht m_WuerfelAnsicht = null;

    /// <summary>
    /// Set by Init only when IsOpen returns 1 and cleared by DeInit. SetMandant and DeInit do
    /// nothing while it is false.
    /// </summary>
    private bool m_bIsConnected = false;

    /// <summary>
    /// SetMandant and LoadWuerfelAnsicht release the previous COM object before they assign a new
    /// one. The fiscal-year, Auswertungskreis and load methods skip their work while this is null.
    /// </summary>
    private Dorrinex.Connect.ABasic.AddMandant m_Mandant = null;

    /// <summary>
    /// Display index of the selected fiscal year, which runs in the reverse of the backend order.
    /// -1 means none, so the first SetWJSelectedIndex call always counts as a change.
    /// </summary>
    private int m_nWJIndex = -1;
    internal int NWJIndex
    {
      get { return m_nWJIndex; }
      set { m_nWJIndex = value; }
    }

    /// <summary>
    /// Period number, which is one more than its list index. -1 means LoadWuerfelAnsicht does not
    /// set a period on the view.
    /// </summary>
    private int m_nPeriode = -1;
    internal int NPeriode
    {
      get { return m_nPeriode; }
      set { m_nPeriode = value; }
    }

    /// <summary>
    /// A default DateTime marks the year as unset. LoadWuerfelAnsicht and GetPeriodeItemCount both
    /// check for that value.
    /// </summary>
    private DateTime m_dateWJVon = new DateTime();
    internal DateTime DateWJVon
    {
      get { return m_dateWJVon; }
      set { m_dateWJVon = value; }
    }
    private DateTime m_dateWJBis = new DateTime();
    internal DateTime DateWJBis
    {
      get { return m_dateWJBis; }
      set { m_dateWJBis = value; }
    }
    private int m_nAbschnitt = -1;
    internal int NAbschnitt
    {
      get { return m_nAbschnitt; }
      set { m_nAbschnitt = value; }
    }
    private int m_nDefinition = -1;
    internal int NDefinition
    {
      get { return m_nDefinition; }
      set { m_nDefinition = value; }
    }
    private String m_strAbschnitt = String.Empty;
    internal String StrAbschnitt
    {
      get { return m_strAbschnitt; }
      set { m_strAbschnitt = value; }
    }
    private String m_strDefinition = String.Empty;
    internal String StrDefinition
    {
      get { return m_strDefinition; }
      set { m_strDefinition = value; }
    }

    /// <summary>
    /// Filled by SetMandant from the Mandant object. DeInit clears the Mandant name but leaves this
    /// number.
    /// </summary>
    private int m_nMandant = 0;
    internal int NMandant
    {
      get { return m_nMandant; }
      set { m_nMandant = value; }
    }
    private String m_strMandant = String.Empty;
    internal String StrMandant
    {
      get { return m_strMandant; }
      set { m_strMandant = value; }
    }
    /// <summary>
    /// Init passes these credentials to ConnectEx after SetDefaultDB has received ConnectString and
    /// DbName, so all four must be set before Init.
    /// </summary>
    private String _username = String.Empty;
    internal String User { get { return _username; } set { _username = value; } }
    private String _password = String.Empty;
    internal String Password { get { return _password; } set { _password = value; } }


    public eDWAutomaticMode DWAutomaticMode
    {
    get {  return m_DWAutomaticMode;}
    set { m_DWAutomaticMode = value;}
    }
    private eDWAutomaticMode m_DWAutomaticMode = eDWAutomaticMode.eDWAutomaticModeNone;

    /// <summary>
    /// Number of fiscal years, cached by GetWJItemCount. The reverse index mapping in
    /// GetWJItemLabel and GetWJSelectedIndex uses it, so the count must be read first.
    /// </summary>
    int m_nWJCount = -1;

    /// <summary>
    /// Index in the Mandant's Auswertungskreis list. LoadWuerfelAnsicht passes it to the view
    /// unchanged as the Auswertungskreis value.
    /// </summary>
    int m_nAuswertungskreis = -1;
    public int NAuswertungskreis 
    {
      get { return m_nAuswertungskreis; } 
      set { m_nAuswertungskreis = value; } 
    }
    private String m_strAuswertungskreis = String.Empty;
    public String StrAuswertungskreis 
    { 
      get { return m_strAuswertungskreis; } 
      set { m_strAuswertungskreis = value; } 
    }

    public enum eDWAutomaticMode
    {
      eDWAutomaticModeNone = 0,
      eDWAutomaticModeImport = 1,
      eDWAutomaticModeReadHeaderData = 2
    }

    private String _connectString = String.Empty;
    public string ConnectString {get {return _connectString;} set {_connectString = value;}}
    private String _dbName = String.Empty;
    public string DbName { get { return _dbName; } set { _dbName = value; } }

    /// <summary>
    /// With DirectBindings the manager is created from its class ID, otherwise by name through
    /// ObjectCreater. If creation fails, ObjectCreater is null or the cast fails, m_BOManager stays
    /// null, and Init and Dispose then skip it.
    /// </summary>
    internal DorrinexDWBindingHelper()
    {

      try
      {
        if (Connect.DirectBindings)
          m_BOManager = (Dorrinex.Connect.ABasic.AddBOManager)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("29EA9B90-68F8-11D2-ADEB-000083F3B333")));
        else
          m_BOManager = Connect.ObjectCreater?.Create("Abasic.AddBOManager") as Dorrinex.Connect.ABasic.AddBOManager;
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Dispose closes and releases only the manager. The view and Mandant objects are released by
    /// DeInit, so DeInit is called first.
    /// </summary>
    public void Dispose()
    {

      try
      {
        if (m_BOManager != null)
        {
          if (1 == m_BOManager.IsOpen)
          {
            m_BOManager.Close();
          }

          Marshal.ReleaseComObject(m_BOManager);
          m_BOManager = null;
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }



    /// <summary>
    /// Connects only while the manager is not yet open, so a call after DeInit reuses the open
    /// connection. On success it creates the view, tries to load it and, on request, selects the
    /// first Mandant.
    /// </summary>
    internal Int32 Init(bool bSetFirstMandant)
    {
      Int32 iErr = 0;

      try
      {

        if (m_BOManager != null)
        {
          if (0 == m_BOManager.IsOpen)
          {
            m_BOManager.SetDefaultDB(_connectString, _dbName);
            m_BOManager.ConnectEx(_username, _password);
          }

          // The IsOpen value is used as the result: 1 means connected. Any other value leaves the
          // helper disconnected and is returned as it is.
          iErr = m_BOManager.IsOpen;

          if (1 == iErr)
          {
            m_bIsConnected = true;
            
            if (Connect.DirectBindings)
              m_WuerfelAnsicht = (Dorrinex.Connect.ABasic.AddWuerfelAnsicht)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("C513FE4F-CDAF-4072-9D93-9953A5D42806")));
            else
              m_WuerfelAnsicht = Connect.ObjectCreater?.Create("Abasic.AddWuerfelAnsicht") as Dorrinex.Connect.ABasic.AddWuerfelAnsicht;

            // This overwrites the IsOpen result, so a successful connect returns 1 only if the
            // load ran. The load does nothing while no Mandant or year is set, as after a first
            // connect.
            iErr = LoadWuerfelAnsicht();

            if (bSetFirstMandant == true)
            {
              // Takes the first Mandant in the manager's list. Its result does not change the
              // return value.
              SetMandant(0);
            }

          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return iErr;
    }


    internal Dorrinex.Connect.ABasic.AddWuerfelAnsicht GetWuerfelAnsicht()
    {
      return m_WuerfelAnsicht;
    }

    /// <summary>
    /// Rebuilds the view from the stored selections and returns 1. It returns 0 without changes if
    /// the view or the Mandant is missing, or if the year start is still the default DateTime.
    /// </summary>
    internal int LoadWuerfelAnsicht()
    {
      int iErr = 0;
      try
      {
        if (m_WuerfelAnsicht != null && m_Mandant != null && m_dateWJVon.CompareTo(new DateTime()) != 0)
        {
          // The number is saved before the release because m_Mandant is read again from the
          // manager below.
          int nMandantenNr = m_Mandant.m_MandantenNr;

          if (m_Mandant != null)
          {
            Marshal.ReleaseComObject(m_Mandant);
          }
          if (m_WuerfelAnsicht != null)
          {
            Marshal.ReleaseComObject(m_WuerfelAnsicht);
          }

          // The current Mandant is set to 0 and then back to the saved number before the Mandant
          // object is read anew.
          m_BOManager.SetCurrentMandant(0);
          m_BOManager.SetCurrentMandant(nMandantenNr);

          m_Mandant = m_BOManager.GetCurrentMandant;
          
          if (Connect.DirectBindings)
            m_WuerfelAnsicht = (Dorrinex.Connect.ABasic.AddWuerfelAnsicht)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("C513FE4F-CDAF-4072-9D93-9953A5D42806")));
          else
            m_WuerfelAnsicht = Connect.ObjectCreater?.Create("Abasic.AddWuerfelAnsicht") as Dorrinex.Connect.ABasic.AddWuerfelAnsicht;

          m_WuerfelAnsicht.m_Mandant = m_Mandant.m_MandantenNr;
          m_WuerfelAnsicht.m_WJ = m_dateWJVon;
          m_WuerfelAnsicht.Auswertungskreis = m_nAuswertungskreis;
          // A period of 0, or -1 after a reset, is not written, so the new view keeps its own
          // period value.
          if (m_nPeriode > 0)
          {
            m_WuerfelAnsicht.m_Periode = m_nPeriode;
          }
          // Passes the names of Abschnitt and Definition, not their indexes. An empty name is
          // passed as it is when nothing has been selected.
          m_WuerfelAnsicht.LoadAnsicht(m_strAbschnitt, m_strDefinition);
          iErr = 1;
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return iErr;
    } 


    /// <summary>
    /// Runs only while connected. It releases the view and the Mandant and resets every selection
    /// to its unset value, so the next Init starts from a blank state. It keeps the manager,
    /// credentials, Mandant number and Auswertungskreis. It returns 1 if it ran.
    /// </summary>
    internal Int32 DeInit()
    {

      int iErr = 0;

      try
      {

        if (m_bIsConnected)
        {
          if (m_WuerfelAnsicht != null)
          {
            Marshal.ReleaseComObject(m_WuerfelAnsicht);
            m_WuerfelAnsicht = null;
          }

          if (m_Mandant != null)
          {
            Marshal.ReleaseComObject(m_Mandant);
            m_Mandant = null;
          }

          m_nWJIndex = -1;
          m_nPeriode = -1;
          m_dateWJVon = new DateTime();
          m_dateWJBis = new DateTime();
          m_nAbschnitt = -1;
          m_nDefinition = -1;
          m_strAbschnitt = String.Empty;
          m_strDefinition = String.Empty;
          m_strMandant = String.Empty;

          m_nWJCount = -1;

          m_bIsConnected = false;

          iErr = 1;
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return iErr;
    }

    internal Boolean IsConnected()
    {
      return m_bIsConnected;
    }

    /// <summary>
    /// 0 picks the first entry of the manager's Mandant collection, and any other value is looked
    /// up by number. It returns 1 and stores the name and number only if an object came back.
    /// </summary>
    internal int SetMandant(int nMandantNr)
    {

      int iErr = 0;
      try
      {
        if (m_bIsConnected)
        {
          if (m_Mandant != null)
          {
            Marshal.ReleaseComObject(m_Mandant);
          }
          if (nMandantNr == 0)
          {
            m_Mandant = (Dorrinex.Connect.ABasic.AddMandant)m_BOManager.GetMandanten.get_Item(0);
          }
          else
          {
            m_Mandant = m_BOManager.get_Item(nMandantNr);
          }
          if (m_Mandant != null)
          {
            m_strMandant = m_Mandant.m_Name;
            m_nMandant = m_Mandant.m_MandantenNr;
            iErr = 1;
          }
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return iErr;
    }

    /// <summary>
    /// Counts fiscal years by asking for index 0, 1, 2 and so on until an empty string comes back,
    /// and caches the result in m_nWJCount. If an exception occurs, the cache is not updated.
    /// </summary>
    internal int GetWJItemCount()
    {

      int iCount = 0;

      try
      {
        if (m_Mandant != null)
        {
          String strWJItem = String.Empty;  

          while ((strWJItem = m_Mandant.get_WirtschaftsJahr(iCount)).Length > 0)
          {
            if (strWJItem.Length > 0)
            {
              iCount++;
            }
          }
          m_nWJCount = iCount;
        }
      }
      catch (Exception)
      {
      }
      return iCount;
    }

    internal String GetWJItemLabel(int nSelectedIndex)
    {
      String strWJ = String.Empty;

      // Reverses the order: with 5 years, display index 0 reads backend item 4, and index 4 reads
      // item 0.
      int nIndex = ((nSelectedIndex * -1) + m_nWJCount - 1);

      try
      {
        if (m_Mandant != null)
        {
          // The raw item is reformatted by ConvertDate, so the label reads "dd.MM.yyyy -
          // dd.MM.yyyy".
          strWJ = ConvertDate(m_Mandant.get_WirtschaftsJahr(nIndex));
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return strWJ;
    }

    /// <summary>
    /// Returns 1 and reloads the view only when the index differs from the stored one. The load's
    /// own result is ignored.
    /// </summary>
    internal int SetWJSelectedIndex(int nSelectedIndex)
    {
      int iErr = 0;
      try
      {
        if (m_nWJIndex.Equals(nSelectedIndex) == false)
        {
          m_nWJIndex = nSelectedIndex;
          // GetVonBis uses 0 for the first date in the label and 1 for the last.
          m_dateWJVon = GetVonBis(GetWJItemLabel(nSelectedIndex), 0);
          m_dateWJBis = GetVonBis(GetWJItemLabel(nSelectedIndex), 1);
          LoadWuerfelAnsicht();
          iErr = 1;
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return iErr;
    }

    /// <summary>
    /// Walks the backend items in order and compares each parsed start and end with the given
    /// dates. If no item matches, the loop stops at the first empty item and returns the item count
    /// without mapping it.
    /// </summary>
    internal int GetWJSelectedIndex(DateTime dateWJVon, DateTime dateWJBis)
    {
      int nIndex = 0;
      try
      {
        if (m_Mandant != null)
        {
          DateTime dateVon = new DateTime();
          DateTime dateBis = new DateTime();
          
          String strWJItem = String.Empty;
          while ((strWJItem = m_Mandant.get_WirtschaftsJahr(nIndex)).Length > 0)
          {
            strWJItem = ConvertDate(strWJItem);

            dateVon = GetVonBis(strWJItem, 0);
            dateBis = GetVonBis(strWJItem, 1);
            if (dateVon.CompareTo(dateWJVon) == 0 && dateBis.CompareTo(dateWJBis) == 0)
            {
              // Maps the match to display order the same way GetWJItemLabel does: with 5 years,
              // backend item 1 becomes index 3.
              nIndex = ((nIndex * -1) + m_nWJCount - 1);
              break;
            }

            if (strWJItem.Length > 0)
            {
              nIndex++;
            }
          }
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return nIndex;
    }

    internal void ResetWJ()
    {
      m_nWJIndex = -1;
    }

    internal int GetPeriodeItemCount(bool bWithUmbuch)
    {
      int iErr = 0;
      try
      {
        DateTime dateEmpty = new DateTime();

        if (m_dateWJVon.CompareTo(dateEmpty) != 0 && m_dateWJBis.CompareTo(dateEmpty) != 0 && m_dateWJVon.CompareTo(m_dateWJBis) < 0)
        {
          // One period per calendar month from year start to end, as the labels count them: 1 Jan
          // to 31 Dec gives 12 periods, and 1 Jan to 28 Feb gives 2. With bWithUmbuch, 3 more
          // entries are added. Returns 0 if either date is unset or the start is not before the end.
          iErr = (m_dateWJBis.Year - m_dateWJVon.Year) * 12 + m_dateWJBis.Month - m_dateWJVon.Month + 1;
          if (bWithUmbuch == true)
          {
            iErr += 3;
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return iErr;
    }

    /// <summary>
    /// Indexes below the month count give period labels, and any index above gives an adjustment
    /// label. For example, with 12 months, index 12 gives "Umbuch 1" and index 14 gives "Umbuch 3".
    /// </summary>
    internal String GetPeriodeItemLabel(int nIndex)
    {
      String strItem = String.Empty;
      try
      {
        int nPeriodeItemCount = GetPeriodeItemCount(false);
        int nValue = nIndex + 1;
        if (nIndex < nPeriodeItemCount)
        {
          // Months are added to the year start, so index 2 on a year starting in April names June.
          // The month name follows the current culture.
          DateTime date = m_dateWJVon.AddMonths(nIndex);
          
          String strMonth = date.ToString("MMMM");
          strItem = "Periode " + nValue.ToString();
          
          if (strMonth.Length > 0)
          {
            strItem += " ";
            strItem += strMonth;
          }
        }
        else
        {
          nValue -= nPeriodeItemCount;
          strItem = "Umbuch " + nValue.ToString();
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return strItem;
    }

    /// <summary>
    /// Stores the period number as index + 1 and returns 1 if it changed. It does not reload the
    /// view, so the period takes effect at the next LoadWuerfelAnsicht.
    /// </summary>
    internal int SetPeriodeSelectedIndex(int nIndex)
    {
      int iErr = 0;
      try
      {
        int nPeriode = nIndex + 1;
        if (m_nPeriode.Equals(nPeriode) == false)
        {
          m_nPeriode = nPeriode;
          iErr = 1;
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return iErr;
    }

    /// <summary>
    /// The inverse of SetPeriodeSelectedIndex: period 3 gives index 2, and the unset value -1 gives
    /// -2.
    /// </summary>
    internal int GetPeriodeSelectedIndex(int nPeriode)
    {
      int nIndex = 0;
      try
      {
        nIndex = nPeriode - 1;

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return nIndex;
    }

    internal void ResetPeriode()
    {
      m_nPeriode = -1;
    }

    /// <summary>
    /// Counts the view's Abschnitte until an empty name comes back, and returns the count reached
    /// so far if an exception occurs.
    /// </summary>
    internal int GetAbschnittItemCount()
    {
      int nCount = 0;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          String strAbschnitt = String.Empty;

          while ((strAbschnitt = m_WuerfelAnsicht.get_EnumBereiche(nCount)).Length > 0)
          {
            nCount++;
          }
        }
      }
      catch (Exception )
      {
      }
      return nCount;
    }

    internal String GetAbschnittItemLabel(int nIndex)
    {
      String strItem = String.Empty;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          strItem = m_WuerfelAnsicht.get_EnumBereiche(nIndex);
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return strItem;
    }

    /// <summary>
    /// Stores both the index and its name. The name decides which Definitions the Definition
    /// methods list, but the stored Definition index is not reset here.
    /// </summary>
    internal int SetAbschnittSelectedIndex(int nIndex)
    {
      int iErr = 0;
      try
      {

        if (m_nAbschnitt.Equals(nIndex) == false)
        {
          m_nAbschnitt = nIndex;
          m_strAbschnitt = GetAbschnittItemLabel(m_nAbschnitt);
          iErr = 1;
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return iErr;
    }

    /// <summary>
    /// Returns the position of the first name that equals strAbschnitt under CompareTo. If no name
    /// matches, it returns the number of entries.
    /// </summary>
    internal int GetAbschittSelectedIndex(String strAbschnitt)
    {
      int nIndex = 0;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          String strId = String.Empty;
          while ((strId = m_WuerfelAnsicht.get_EnumBereiche(nIndex)).Length > 0)
          {
            if (strId.CompareTo(strAbschnitt) == 0)
            {
              break;
            }

            if (strId.Length > 0)
            {
              nIndex++;
            }
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return nIndex;
    }

    internal void ResetAbschnitt()
    {
      m_nAbschnitt = -1;
    }

    /// <summary>
    /// Lists the Definitions of the Abschnitt named in m_strAbschnitt, so the count changes when
    /// SetAbschnittSelectedIndex picks another one.
    /// </summary>
    internal int GetDefinitionItemCount()
    {
      int nCount = 0;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          String strAnsicht = String.Empty;
          while ((strAnsicht = m_WuerfelAnsicht.get_EnumAnsichten(m_strAbschnitt, nCount)).Length > 0)
          {
            nCount++;
          }
        }
      }
      catch (Exception)
      {
      }
      return nCount;
    }

    internal String GetDefinitionItemLabel(int nIndex)
    {
      String strItem = String.Empty;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          strItem = m_WuerfelAnsicht.get_EnumAnsichten(m_strAbschnitt, nIndex);
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return strItem;
    }

    /// <summary>
    /// Returns 1 only when the index changed, and stores the Definition name that
    /// LoadWuerfelAnsicht passes on.
    /// </summary>
    internal int SetDefinitionSelectedIndex(int nIndex)
    {
      int iErr = 0;
      try
      {
        if (m_nDefinition.Equals(nIndex) == false)
        {
          m_nDefinition = nIndex;
          m_strDefinition = GetDefinitionItemLabel(m_nDefinition);
          iErr = 1;
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return iErr;
    }

    /// <summary>
    /// Searches within the current Abschnitt's Definitions. If no name matches, it returns the
    /// number of entries.
    /// </summary>
    internal int GetDefinitionSelectedIndex(String strDefinition)
    {
      int nIndex = 0;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          String strId = String.Empty;
          while ((strId = m_WuerfelAnsicht.get_EnumAnsichten(m_strAbschnitt, nIndex)).Length > 0)
          {
            if (strId.CompareTo(strDefinition) == 0)
            {
              break;
            }

            if (strId.Length > 0)
            {
              nIndex++;
            }
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return nIndex;
    }

    internal void ResetDefinition()
    {
      m_nDefinition = -1;
    }


    /// <summary>
    /// Reads the list from the Mandant, not the view, and stops at the first empty name.
    /// </summary>
    internal int GetAuswertungskreisItemCount()
    {
      int nCount = 0;
      try
      {
        if (m_Mandant != null)
        {
          String strAuswertungskreis = String.Empty;

          while ((strAuswertungskreis = m_Mandant.get_Auswertungskreis(nCount)).Length > 0)
          {
            nCount++;
          }
        }
      }
      catch (Exception )
      {
      }
      return nCount;
    }

    /// <summary>
    /// Runs only while a view exists, and then reads the label from the Mandant's list.
    /// </summary>
    internal String GetAuswertungskreisItemLabel(int nIndex)
    {
      String strItem = String.Empty;
      try
      {
        if (m_WuerfelAnsicht != null)
        {
          strItem = m_Mandant.get_Auswertungskreis(nIndex);
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return strItem;
    }

    /// <summary>
    /// The index itself becomes the Auswertungskreis value given to the view. That happens only at
    /// the next LoadWuerfelAnsicht, which this method does not call.
    /// </summary>
    internal int SetAuswertungskreisSelectedIndex(int nIndex)
    {
      int iErr = 0;
      try
      {

        if (m_nAuswertungskreis.Equals(nIndex) == false)
        {
          m_nAuswertungskreis = nIndex;
          m_strAuswertungskreis = GetAuswertungskreisItemLabel(m_nAuswertungskreis);
          iErr = 1;
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return iErr;
    }

    /// <summary>
    /// Returns the position of the first match, or the number of entries if none matches.
    /// </summary>
    internal int GetAuswertungskreisSelectedIndex(String strAuswertungskreis)
    {
      int nIndex = 0;
      try
      {
        if (m_Mandant != null)
        {
          String strId = String.Empty;
          while ((strId = m_Mandant.get_Auswertungskreis(nIndex)).Length > 0)
          {
            if (strAuswertungskreis.CompareTo(strId) == 0)
            {
              break;
            }

            if (strId.Length > 0)
            {
              nIndex++;
            }
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return nIndex;
    }

    internal void ResetAuswertungskreis()
    {
      m_nAuswertungskreis = -1;
    }



    /// <summary>
    /// Splits on '-', parses each part as a date and writes it as dd.MM.yyyy. It puts " - " after
    /// the first parsed date only. Parts that do not parse are skipped, and a single parsed date
    /// leaves a trailing " - ".
    /// </summary>
    private String ConvertDate(String strDate)
    {
      String strConvertetDate = String.Empty;
      try
      {
        String[] strParts = strDate.Split('-');
        bool bFirst = true;
        foreach (String strPart in strParts)
        {
          DateTime dateMyDate;
          if (DateTime.TryParse(strPart, out dateMyDate))
          {
            strConvertetDate += String.Format("{0:dd.MM.yyyy}", dateMyDate);
            if (true == bFirst)
            {
              strConvertetDate += " - ";
              bFirst = false;
            }
          }
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return strConvertetDate;
    }

    /// <summary>
    /// Parses the parts split on '-' in order. For 0 it stops after the first part; for any other
    /// value it keeps the last part's result. TryParse writes a default DateTime on failure, so an
    /// unparseable part yields the unset value.
    /// </summary>
    internal DateTime GetVonBis(String strWJDescription, int nIndex)
    {
      DateTime date = new DateTime();
      try
      {
        String[] strParts = strWJDescription.Split('-');
        foreach (String strPart in strParts)
        {
          DateTime.TryParse(strPart, out date);
          if (nIndex == 0)
          {
            break;
          }
        }

      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return date;
    }

    /// <summary>
    /// Creates a license helper the same way the constructor creates the manager. It returns true
    /// if the indexer gives 1 for any of five features or get_LizIsInvalid gives 1 for any of
    /// three. The helper is released after the check.
    /// </summary>
    internal static bool HasDWLicense()
    {
      bool bReturn = false;
      try
      {
        Dorrinex.Connect.ATools.AddLizenzHelper pLizenzHelper = null;

        if (Connect.DirectBindings)
          pLizenzHelper = (Dorrinex.Connect.ATools.AddLizenzHelper)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("034B1FA3-B6C7-4CD5-9B04-B89245835C91")));
        else
          pLizenzHelper = Connect.ObjectCreater?.Create("atools.AddLizenzHelper") as Dorrinex.Connect.ATools.AddLizenzHelper;

        if (pLizenzHelper != null)
        {
          if (pLizenzHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizBilanz] == 1 ||
            pLizenzHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizControl60000] == 1 ||
            pLizenzHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizControl8000) == 1 ||
            pLizenzHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizControl80000] == 1 ||
            pLizenzHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizControlCompact) == 1 ||
            pLizenzHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizControlCompactMini] == 1 ||
            pLizenzHelper.get_LizIsInvalid(Dorrinex.Connect.ATools.LIZFEATURES.lizControlPro) == 1 ||
            pLizenzHelper[Dorrinex.Connect.ATools.LIZFEATURES.lizControlUnbegrenzt] == 1)
          {
            bReturn = true;
          }
          Marshal.ReleaseComObject(pLizenzHelper);
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return bReturn;
    }

  }
}
