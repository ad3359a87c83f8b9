/*
 * Creates a new native TeAnpassungVorauszahlung when a BO manager and its DB manager are
 * available, and stores it as the base TeElsterNachricht pointer m_pTeNachricht. A managed list of
 * AntragSteuerart entries is kept alongside it and exposed through Antraege. Dispose goes through
 * DestroyObject or FreeNative and then suppresses finalization.
 */
namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public unsafe partial class eAnpassungVorauszahlungImpl : eAnpassungVorauszahlungImplBase, IDisposable {
        public unsafe eAnpassungVorauszahlungImpl() {
            TeAnpassungVorauszahlung* pTemp;
            TeAnpassungVorauszahlung* pTNachricht;
            {
                BOManager* pBOManager = this.GetCurrentBOManager();
                // Without a BO manager or DB manager, this constructor leaves m_pTeNachricht
                // untouched but still creates the list.
                if (pBOManager != null) {
                    PtBase* pDBMan = pBOManager->get_pDBMan();
                    if (pDBMan != null) {
                        {
                            // 76 bytes are allocated and the same size is freed if Create throws.
                            // If New returns null, Create is skipped and a null pointer is stored.
                            pTemp = (TeAnpassungVorauszahlung*)(NativeHeap.New(76u));
                            bool created = false;
                            try {
                                pTNachricht = (pTemp != null) ? TeAnpassungVorauszahlung.Create(pTemp, pDBMan) : null;
                                created = true;
                            } finally {
                                if (!created) {
                                    NativeHeap.Delete(pTemp, 76u);
                                }
                            }
                        }
                        this.m_pTeNachricht = (TeElsterNachricht*)(pTNachricht);
                    }
                }
            }
            // The list starts empty on every construction path.
            this.m_lstAntraege = new List<eAnpassungVorauszahlung.AntragSteuerart>();
        }

        private void DestroyObject() {
            this.FreeNative();
        }

        public override List<eAnpassungVorauszahlung.AntragSteuerart> Antraege {
            get {
                return this.m_lstAntraege;
            }
            set {
                // The setter stores the value as given, so Antraege returns null after a null
                // assignment.
                this.m_lstAntraege = value;
            }
        }

        protected List<eAnpassungVorauszahlung.AntragSteuerart> m_lstAntraege;
        [HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
            if (disposing) {
                this.DestroyObject();
            } else {
                this.FreeNative();
            }
        }

        public sealed override void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
