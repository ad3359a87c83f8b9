// Example of the ELSTER message wrapper: does the program's part (opens its database, makes
// messages in client pools), then lists a pool's messages with their status and frees them.
// Usage: RConnectExample [pool [selection]]
using System;
using System.Linq;
using RConnect.Definitions;
using rconnect;

/// <summary>
/// The class is unsafe because the native message records are handled as TeElsterNachricht
/// pointers.
/// </summary>
unsafe class Program
{
    /// <summary>
    /// The program's side of the container: it makes the records of new messages.
    /// </summary>
    class Nachrichten : ElsterNachrichtenContainer
    {
        public TeElsterNachricht* Neu(int kanzleiTopfId, eMessageBase.ElsterNachrichtenTyp typ)
        {
            return GenerateNativeNachricht(kanzleiTopfId, typ);
        }
    }

    static void Main(string[] args)
    {
        // Without arguments the pool is 4711, which holds three of the four messages made below,
        // and the selection is empty.
        int pool = args.Length > 0 ? int.Parse(args[0]) : 4711;
        string selektion = args.Length > 1 ? args[1] : "";
        BOManager.Open();
        using (var container = new Nachrichten())
        {
            // Each tuple gives a pool, a message type and an order status: three messages go to
            // pool 4711 and one to pool 4712.
            foreach (var neu in new[] { Tuple.Create(4711, eMessageBase.ElsterNachrichtenTyp.SonstigeNachricht, 16),
                Tuple.Create(4711, eMessageBase.ElsterNachrichtenTyp.Fristverlaengerung, 32),
                Tuple.Create(4711, eMessageBase.ElsterNachrichtenTyp.AnpassungVorauszahlung, 0),
                Tuple.Create(4712, eMessageBase.ElsterNachrichtenTyp.SonstigeNachricht, 0) })
            {
                TeElsterNachricht* pNachricht = container.Neu(neu.Item1, neu.Item2);
                pNachricht->setAuftragsstatus(neu.Item3);
                Console.WriteLine("made: pool {0}, {1}, order status {2}", neu.Item1, neu.Item2, neu.Item3);
                // The pointer is destroyed as soon as its status is set and printed. The listing
                // below reads the messages back through GetElsterNachrichten, not through these
                // pointers.
                TeElsterNachricht.Destroy(pNachricht);
            }

            int result = 0;
            // The result code goes in by ref and is printed after the call. The returned object is
            // used both as IDisposable and as an enumeration of eCommunicationBase.
            using (var nachrichten = (IDisposable)container.GetElsterNachrichten(pool, selektion, ref result))
            {
                Console.WriteLine("GetElsterNachrichten({0}, \"{1}\"): result {2}", pool, selektion, result);
                // Cast<eMessageBase> throws InvalidCastException on any element that is not an
                // eMessageBase.
                foreach (eMessageBase nachricht in ((System.Collections.Generic.IEnumerable<eCommunicationBase>)nachrichten).Cast<eMessageBase>())
                {
                    Console.WriteLine("  {0}: {1}", nachricht.GetType().Name, nachricht.Status);
                    // Each listed message is disposed on its own, in addition to the enumeration
                    // that is disposed when the using ends.
                    nachricht.Dispose();
                }
            }

            using (var frist = new eFristverlaengerungImpl())
            using (var anpassung = new eAnpassungVorauszahlungImpl())
            using (var sonstige = new eSonstigeNachrichtImpl())
            {
                frist.Steuerarten.Add(eMessageBase.ElsterSteuerart.Umsatzsteuer);
                anpassung.Antraege.Add(eAnpassungVorauszahlung.AntragSteuerart.Gewerbesteuer);
                // The native block count is read while all three messages are still alive, so it
                // can be compared with the count printed after their Dispose.
                Console.WriteLine("new messages: {0} ({1}), {2} ({3}), {4}; native blocks in use: {5}", frist.GetType().Name, string.Join(",", frist.Steuerarten),
                    anpassung.GetType().Name, string.Join(",", anpassung.Antraege), sonstige.GetType().Name, NativeHeap.BlocksInUse);
            }
            Console.WriteLine("after Dispose: native blocks in use: {0}", NativeHeap.BlocksInUse);
            // The mapped statuses are asked for the same three order statuses, 16, 32 and 0, that
            // were set on the messages made above.
            Console.WriteLine("MapAuftragsstatus: 16 {0}, 32 {1}, 0 {2}", container.MapAuftragsstatus(16), container.MapAuftragsstatus(32), container.MapAuftragsstatus(0));
        }
        using (var vdbVvw = new VdbVvw())
            Console.WriteLine("VdbVvw.AbholungPOZ: {0}", vdbVvw.AbholungPOZ(new IVdbVvwRecht[0]));
    }
}
