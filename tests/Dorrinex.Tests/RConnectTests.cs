/*
 * Drives a message container through a subclass that reaches its protected members. Native records
 * are generated per pool and status, then listed back as typed message objects, filtered by pool
 * and by a comma-separated list of kind names. NativeHeap.BlocksInUse, taken after BOManager.Open,
 * checks that listing, disposing and double disposing return every native block. Setting
 * BOManager.Current to null shows the behaviour without a database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RConnect.Definitions;
using rconnect;
using Xunit;

namespace Dorrinex.Tests
{
    public unsafe class RConnectTests
    {
        /// <summary>
        /// The program's side of the container, which makes the records of new messages.
        /// </summary>
        class Nachrichten : ElsterNachrichtenContainer
        {
            /// <summary>
            /// The generated record stays in the container, since the later listings find it. Only
            /// the pointer handed back here is freed, after its status is set.
            /// </summary>
            public void Neu(int kanzleiTopfId, eMessageBase.ElsterNachrichtenTyp typ, int auftragsstatus = 0)
            {
                TeElsterNachricht* pNachricht = GenerateNativeNachricht(kanzleiTopfId, typ);
                pNachricht->setAuftragsstatus(auftragsstatus);
                TeElsterNachricht.Destroy(pNachricht);
            }

            public List<eMessageBase> Liste(int kanzleiTopfId, string selektion, out int result)
            {
                // result starts at 0. The listings below show it as -1 when the selection names no
                // kind or when no database is open.
                result = 0;
                var found = GetElsterNachrichten(kanzleiTopfId, selektion, ref result);
                try
                {
                    // The objects are copied into a list before the returned collection is
                    // disposed, so callers keep them and must dispose each one.
                    return found.Cast<eMessageBase>().ToList();
                }
                finally
                {
                    ((IDisposable)found).Dispose();
                }
            }
        }

        [Fact]
        public void ListsTheMessagesOfAPoolAndSelection()
        {
            BOManager.Open();
            int blocks = NativeHeap.BlocksInUse;
            using (var container = new Nachrichten())
            {
                container.Neu(1, eMessageBase.ElsterNachrichtenTyp.SonstigeNachricht, 16);
                container.Neu(2, eMessageBase.ElsterNachrichtenTyp.SonstigeNachricht);
                container.Neu(1, eMessageBase.ElsterNachrichtenTyp.Fristverlaengerung, 32);
                container.Neu(1, eMessageBase.ElsterNachrichtenTyp.AnpassungVorauszahlung);
                // Kind 7 is refused with ArgumentException and adds nothing to the listings below.
                Assert.Throws<ArgumentException>(() => container.Neu(1, (eMessageBase.ElsterNachrichtenTyp)7));

                int result;
                List<eMessageBase> found = container.Liste(1, "", out result);
                Assert.Equal(0, result);
                Assert.Equal(new[] { typeof(eSonstigeNachrichtImpl), typeof(eFristverlaengerungImpl), typeof(eAnpassungVorauszahlungImpl) }, found.Select(n => n.GetType()));
                // Pool 2's message is left out, and the order follows creation. Statuses follow
                // the auftragsstatus given: 16 gives Pending, 32 Acknowledged and 0 Send.
                Assert.Equal(new[] { eMessageBase.ElsterMsgStatus.Pending, eMessageBase.ElsterMsgStatus.Acknowledged, eMessageBase.ElsterMsgStatus.Send }, found.Select(n => n.Status).ToArray());
                found.ForEach(n => n.Dispose());

                found = container.Liste(1, "Fristverlaengerung, AnpassungVorauszahlung", out result);
                Assert.Equal(new[] { typeof(eFristverlaengerungImpl), typeof(eAnpassungVorauszahlungImpl) }, found.Select(n => n.GetType()));
                found.ForEach(n => n.Dispose());

                // A selection naming no kind yields nothing and result -1.
                Assert.Empty(container.Liste(1, "7", out result));
                Assert.Equal(-1, result);
                // The count is back at the baseline, so the disposed listings left no native block
                // behind.
                Assert.Equal(blocks, NativeHeap.BlocksInUse);

                // Without the program's database there is nothing to search.
                BOManager.Current = null;
                Assert.Empty(container.Liste(1, "", out result));
                Assert.Equal(-1, result);
            }
        }

        [Fact]
        public void EachMessageKindFreesItsRecordOnce()
        {
            BOManager.Open();
            int blocks = NativeHeap.BlocksInUse;
            var messages = new eCommunicationBase[] { new eSonstigeNachrichtImpl(), new eFristverlaengerungImpl(), new eAnpassungVorauszahlungImpl() };
            // Each constructor allocates exactly one native block while a database is open.
            Assert.Equal(blocks + 3, NativeHeap.BlocksInUse);
            foreach (eCommunicationBase message in messages)
            {
                message.Dispose();
                // The second Dispose frees nothing more, so the count returns exactly to the
                // baseline.
                message.Dispose();
            }
            Assert.Equal(blocks, NativeHeap.BlocksInUse);

            // Without the program's database a message has no record to free.
            BOManager.Current = null;
            new eFristverlaengerungImpl().Dispose();
            Assert.Equal(blocks, NativeHeap.BlocksInUse);
        }
    }
}
