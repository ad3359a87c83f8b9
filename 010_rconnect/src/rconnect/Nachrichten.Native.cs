namespace rconnect {
    using RConnect.Definitions;
    using System.Collections.Generic;

    public unsafe partial class eSonstigeNachrichtImpl {
        /// <summary>
        /// Frees the native record once: the field is null afterwards.
        /// </summary>
        private void FreeNative() {
            if (this.m_pTeNachricht != null) {
                TeElsterNachricht.Destroy(this.m_pTeNachricht);
            }
            this.m_pTeNachricht = null;
        }
    }

    public unsafe partial class eFristverlaengerungImpl {
        /// <summary>
        /// Wraps a record that a search has loaded, with no allocation here.
        /// </summary>
        public eFristverlaengerungImpl(TeFristverlaengerung* pTNachricht) : base((TeElsterNachricht*)(pTNachricht)) {
            this.m_lstSteuerarten = new List<eMessageBase.ElsterSteuerart>();
        }

        private void FreeNative() {
            if (this.m_pTeNachricht != null) {
                TeElsterNachricht.Destroy(this.m_pTeNachricht);
            }
            this.m_pTeNachricht = null;
        }
    }

    public unsafe partial class eAnpassungVorauszahlungImpl {
        /// <summary>
        /// Wraps a record that a search has loaded, with no allocation here.
        /// </summary>
        public eAnpassungVorauszahlungImpl(TeAnpassungVorauszahlung* pTNachricht) : base((TeElsterNachricht*)(pTNachricht)) {
            this.m_lstAntraege = new List<eAnpassungVorauszahlung.AntragSteuerart>();
        }

        private void FreeNative() {
            if (this.m_pTeNachricht != null) {
                TeElsterNachricht.Destroy(this.m_pTeNachricht);
            }
            this.m_pTeNachricht = null;
        }
    }
}
