/*
 * Creates a new native TeFristverlaengerung when a BO manager and its DB manager are available,
 * and stores it as the base TeElsterNachricht pointer m_pTeNachricht. A managed list of
 * ElsterSteuerart values is kept alongside it and exposed through Steuerarten. Dispose goes
 * through DestroyObject or FreeNative and then suppresses finalization.
 */
namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public unsafe partial class eFristverlaengerungImpl : eFristverlaengerungImplBase, IDisposable {
        public unsafe eFristverlaengerungImpl() {
            TeFristverlaengerung* pTemp;
            TeFristverlaengerung* pTNachricht;
            {
                BOManager* pBOManager = this.GetCurrentBOManager();
                // Without a BO manager or DB manager, this constructor leaves m_pTeNachricht
                // untouched but still creates the list.
                if (pBOManager != null) {
                    PtBase* pDBMan = pBOManager->get_pDBMan();
                    if (pDBMan != null) {
                        {
                            // 64 bytes are allocated and the same size is freed if Create throws.
                            // If New returns null, Create is skipped and a null pointer is stored.
                            pTemp = (TeFristverlaengerung*)(NativeHeap.New(64u));
                            bool created = false;
                            try {
                                pTNachricht = (pTemp != null) ? TeFristverlaengerung.Create(pTemp, pDBMan) : null;
                                created = true;
                            } finally {
                                if (!created) {
                                    NativeHeap.Delete(pTemp, 64u);
                                }
                            }
                        }
                        this.m_pTeNachricht = (TeElsterNachricht*)(pTNachricht);
                    }
                }
            }
            this.m_lstSteuerarten = new List<eMessageBase.ElsterSteuerart>();
        }

        private void DestroyObject() {
            this.FreeNative();
        }

        public override List<eMessageBase.ElsterSteuerart> Steuerarten {
            get {
                return this.m_lstSteuerarten;
            }
            set {
                // Any value is stored as given, including null, which Steuerarten then returns.
                this.m_lstSteuerarten = value;
            }
        }

        /// <summary>
        /// Steuerarten reads and writes this property directly, so both always refer to the same
        /// list.
        /// </summary>
        protected List<eMessageBase.ElsterSteuerart> m_lstSteuerarten { get; set; }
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
