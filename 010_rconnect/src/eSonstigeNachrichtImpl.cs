/*
 * Binds a TeSonstigeNachricht to the managed message object, either by wrapping an existing native
 * pointer or by creating a new one when a BO manager and its DB manager are available. The new
 * object is stored as the base TeElsterNachricht pointer m_pTeNachricht. Dispose goes through
 * DestroyObject or FreeNative and then suppresses finalization.
 */
namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public unsafe partial class eSonstigeNachrichtImpl : eSonstigeNachrichtImplBase, IDisposable {
        /// <summary>
        /// Hands the existing native message to the base constructor without allocating a new one.
        /// </summary>
        public eSonstigeNachrichtImpl(TeSonstigeNachricht* pTNachricht) : base((TeElsterNachricht*)(pTNachricht)) {
        }

        public unsafe eSonstigeNachrichtImpl() {
            TeSonstigeNachricht* pTemp;
            TeSonstigeNachricht* pTNachricht;
            {
                BOManager* pBOManager = this.GetCurrentBOManager();
                // Without a BO manager or DB manager, this constructor leaves m_pTeNachricht
                // untouched.
                if (pBOManager != null) {
                    PtBase* pDBMan = pBOManager->get_pDBMan();
                    if (pDBMan != null) {
                        {
                            // 52 bytes are allocated and the same size is freed if Create throws.
                            // If New returns null, Create is skipped and a null pointer is stored.
                            pTemp = (TeSonstigeNachricht*)(NativeHeap.New(52u));
                            bool created = false;
                            try {
                                pTNachricht = (pTemp != null) ? TeSonstigeNachricht.Create(pTemp, pDBMan) : null;
                                created = true;
                            } finally {
                                if (!created) {
                                    NativeHeap.Delete(pTemp, 52u);
                                }
                            }
                        }
                        this.m_pTeNachricht = (TeElsterNachricht*)(pTNachricht);
                    }
                }
            }
        }

        private void DestroyObject() {
            this.FreeNative();
        }

        [HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
            // Both branches end in FreeNative, because DestroyObject only forwards to it.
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
