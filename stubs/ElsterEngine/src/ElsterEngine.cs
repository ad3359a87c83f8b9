// Stand-in for the native program's ELSTER record layer (the engine that rconnect wraps): a heap
// of native memory blocks, the BO manager with its database manager, the message records of the
// three kinds, which the database manager keeps with their client pool and kind, and the search
// that loads the records of a pool and of the kinds asked for. Records and searches live in native
// memory, as the wrapper's pointers expect.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Native memory blocks. A block is given back once, with the size it was asked for.
/// </summary>
public static unsafe class NativeHeap
{
    private static readonly Dictionary<IntPtr, uint> Blocks = new Dictionary<IntPtr, uint>();

    /// <summary>
    /// The blocks in use.
    /// </summary>
    public static int BlocksInUse
    {
        get { lock (Blocks) return Blocks.Count; }
    }

    public static void* New(uint size)
    {
        IntPtr block = Marshal.AllocHGlobal((int)size);
        for (uint i = 0; i < size; i++)
            ((byte*)block)[i] = 0;
        lock (Blocks)
            Blocks.Add(block, size);
        return (void*)block;
    }

    public static void Delete(void* p, uint size)
    {
        lock (Blocks)
        {
            uint allocated;
            if (!Blocks.TryGetValue((IntPtr)p, out allocated) || allocated != size)
                throw new InvalidOperationException(string.Format("Der Speicherblock {0} ({1} Bytes) ist nicht belegt.", (IntPtr)p, size));
            Blocks.Remove((IntPtr)p);
        }
        Marshal.FreeHGlobal((IntPtr)p);
    }
}

/// <summary>
/// The BO manager of the running program, with its database manager.
/// </summary>
public unsafe struct BOManager
{
    private PtBase* m_pDBMan;

    /// <summary>
    /// The BO manager of the program; none until the program has opened its database.
    /// </summary>
    public static BOManager* Current;

    public static BOManager* Open()
    {
        var pBOManager = (BOManager*)NativeHeap.New((uint)sizeof(BOManager));
        pBOManager->m_pDBMan = PtBase.Create();
        Current = pBOManager;
        return pBOManager;
    }

    public PtBase* get_pDBMan()
    {
        return m_pDBMan;
    }
}

/// <summary>
/// The database manager: it keeps a row for each message record created through it.
/// </summary>
public unsafe struct PtBase
{
    internal sealed class Zeile
    {
        public int Typ;
        public uint KanzleiTopfId;
        public int Auftragsstatus;
    }

    private static readonly List<List<Zeile>> Datenbanken = new List<List<Zeile>>();
    private int m_nDatenbank;

    internal static PtBase* Create()
    {
        var pDBMan = (PtBase*)NativeHeap.New((uint)sizeof(PtBase));
        lock (Datenbanken)
        {
            pDBMan->m_nDatenbank = Datenbanken.Count;
            Datenbanken.Add(new List<Zeile>());
        }
        return pDBMan;
    }

    internal List<Zeile> Zeilen
    {
        get { lock (Datenbanken) return Datenbanken[m_nDatenbank]; }
    }
}

/// <summary>
/// The part that the records of the three kinds begin with: the database manager, the row and the
/// kind (0 other message, 1 deadline extension, 2 adjustment of advance payments).
/// </summary>
public unsafe struct TeElsterNachricht
{
    private static readonly uint[] Groessen = { 52u, 64u, 76u };
    private PtBase* m_pDBMan;
    private int m_nZeile;
    private int m_nTyp;

    internal static void Init(TeElsterNachricht* pNachricht, PtBase* pDBMan, int typ)
    {
        var zeile = new PtBase.Zeile { Typ = typ };
        List<PtBase.Zeile> zeilen = pDBMan->Zeilen;
        lock (zeilen)
        {
            zeilen.Add(zeile);
            Load(pNachricht, pDBMan, zeilen.Count - 1, typ);
        }
    }

    internal static void Load(TeElsterNachricht* pNachricht, PtBase* pDBMan, int zeile, int typ)
    {
        pNachricht->m_pDBMan = pDBMan;
        pNachricht->m_nZeile = zeile;
        pNachricht->m_nTyp = typ;
    }

    internal static uint Groesse(int typ)
    {
        return Groessen[typ];
    }

    private PtBase.Zeile Zeile
    {
        get
        {
            List<PtBase.Zeile> zeilen = m_pDBMan->Zeilen;
            lock (zeilen)
                return zeilen[m_nZeile];
        }
    }

    public int getTyp()
    {
        return m_nTyp;
    }

    public void setKanzleiTopfId(uint kanzleiTopfId)
    {
        Zeile.KanzleiTopfId = kanzleiTopfId;
    }

    /// <summary>
    /// The status of the order that sends the message (16 waiting, 32 acknowledged).
    /// </summary>
    public int getAuftragsstatus()
    {
        return Zeile.Auftragsstatus;
    }

    public void setAuftragsstatus(int auftragsstatus)
    {
        Zeile.Auftragsstatus = auftragsstatus;
    }

    /// <summary>
    /// Frees the record; its row stays in the database.
    /// </summary>
    public static void Destroy(TeElsterNachricht* pNachricht)
    {
        NativeHeap.Delete(pNachricht, Groesse(pNachricht->m_nTyp));
    }
}

public unsafe struct TeSonstigeNachricht
{
    private TeElsterNachricht m_Nachricht;

    public static TeSonstigeNachricht* Create(TeSonstigeNachricht* pNachricht, PtBase* pDBMan)
    {
        TeElsterNachricht.Init(&pNachricht->m_Nachricht, pDBMan, 0);
        return pNachricht;
    }
}

public unsafe struct TeFristverlaengerung
{
    private TeElsterNachricht m_Nachricht;

    public static TeFristverlaengerung* Create(TeFristverlaengerung* pNachricht, PtBase* pDBMan)
    {
        TeElsterNachricht.Init(&pNachricht->m_Nachricht, pDBMan, 1);
        return pNachricht;
    }
}

public unsafe struct TeAnpassungVorauszahlung
{
    private TeElsterNachricht m_Nachricht;

    public static TeAnpassungVorauszahlung* Create(TeAnpassungVorauszahlung* pNachricht, PtBase* pDBMan)
    {
        TeElsterNachricht.Init(&pNachricht->m_Nachricht, pDBMan, 2);
        return pNachricht;
    }
}

/// <summary>
/// A search of the database manager's message rows of one client pool and of the kinds in a mask
/// (bit 1 &lt;&lt; kind). Next loads the next row found into a new record, which the caller frees.
/// </summary>
public unsafe struct TeElsterNachrichtenSuche
{
    private PtBase* m_pDBMan;
    private uint m_nKanzleiTopfId;
    private int m_nTypMaske;
    private int m_nPosition;

    public static TeElsterNachrichtenSuche* Create(PtBase* pDBMan, uint kanzleiTopfId, int typMaske)
    {
        var pSuche = (TeElsterNachrichtenSuche*)NativeHeap.New((uint)sizeof(TeElsterNachrichtenSuche));
        pSuche->m_pDBMan = pDBMan;
        pSuche->m_nKanzleiTopfId = kanzleiTopfId;
        pSuche->m_nTypMaske = typMaske;
        return pSuche;
    }

    public TeElsterNachricht* Next()
    {
        List<PtBase.Zeile> zeilen = m_pDBMan->Zeilen;
        lock (zeilen)
        {
            while (m_nPosition < zeilen.Count)
            {
                PtBase.Zeile zeile = zeilen[m_nPosition++];
                if (zeile.KanzleiTopfId != m_nKanzleiTopfId || (m_nTypMaske & (1 << zeile.Typ)) == 0)
                    continue;
                var pNachricht = (TeElsterNachricht*)NativeHeap.New(TeElsterNachricht.Groesse(zeile.Typ));
                TeElsterNachricht.Load(pNachricht, m_pDBMan, m_nPosition - 1, zeile.Typ);
                return pNachricht;
            }
        }
        return null;
    }

    public static void Destroy(TeElsterNachrichtenSuche* pSuche)
    {
        NativeHeap.Delete(pSuche, (uint)sizeof(TeElsterNachrichtenSuche));
    }
}

/// <summary>
/// An order of the program's send queue.
/// </summary>
public struct TAuftrag
{
}
