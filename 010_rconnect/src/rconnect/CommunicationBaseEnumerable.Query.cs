namespace rconnect {
    using RConnect.Definitions;
    using System;

    public unsafe partial class CommunicationBaseEnumerable {
        /// <summary>
        /// Starts the search of the client pool's messages of the kinds that the selection names
        /// (ElsterNachrichtenTyp names separated by commas; empty: every kind). Returns 0 when
        /// the search runs, -1 without the program's database or for an unknown kind.
        /// </summary>
        public int SetQuery(int kanzleiTopfId, string selektion) {
            this.FreeNative();
            BOManager* pBOManager = this.m_Container.GetCurrentBOManager();
            PtBase* pDBMan = (pBOManager != null) ? pBOManager->get_pDBMan() : null;
            if (pDBMan == null) {
                return -1;
            }
            int typMaske = 0;
            foreach (string typ in (selektion ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
                eMessageBase.ElsterNachrichtenTyp nachrichtenTyp;
                if (!Enum.IsDefined(typeof(eMessageBase.ElsterNachrichtenTyp), typ.Trim()) || !Enum.TryParse(typ.Trim(), out nachrichtenTyp)) {
                    return -1;
                }
                typMaske |= 1 << (int)nachrichtenTyp;
            }
            this.m_pNachrichtenSuche = TeElsterNachrichtenSuche.Create(pDBMan, (uint)kanzleiTopfId, (typMaske == 0) ? -1 : typMaske);
            return 0;
        }

        private unsafe partial class CommunicationBaseEnumerator {
            /// <summary>
            /// Loads the next message found into the message class of its kind, with the status of
            /// its order. The caller disposes the messages it gets.
            /// </summary>
            public bool MoveNext() {
                TeElsterNachricht* pNachricht = (this.m_pSuche != null) ? this.m_pSuche->Next() : null;
                eMessageBase nachricht = null;
                if (pNachricht != null) {
                    switch ((eMessageBase.ElsterNachrichtenTyp)pNachricht->getTyp()) {
                        case eMessageBase.ElsterNachrichtenTyp.Fristverlaengerung:
                            nachricht = new eFristverlaengerungImpl((TeFristverlaengerung*)pNachricht);
                            break;
                        case eMessageBase.ElsterNachrichtenTyp.AnpassungVorauszahlung:
                            nachricht = new eAnpassungVorauszahlungImpl((TeAnpassungVorauszahlung*)pNachricht);
                            break;
                        default:
                            nachricht = new eSonstigeNachrichtImpl((TeSonstigeNachricht*)pNachricht);
                            break;
                    }
                    nachricht.Status = this.m_Container.MapAuftragsstatus(pNachricht->getAuftragsstatus());
                }
                this.m_pLastEntry = nachricht;
                return nachricht != null;
            }
        }
    }
}
