/*
 * Wraps a native message search handle for one container and hands out enumerators over
 * eCommunicationBase entries. GetEnumerator passes the handle's current value and the container to
 * a new CommunicationBaseEnumerator. Dispose clears the handle through FreeNative, but enumerators
 * taken earlier keep their own copy of the pointer.
 */
namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public unsafe partial class CommunicationBaseEnumerable : IEnumerable<eCommunicationBase>, IDisposable {
        private TeElsterNachrichtenSuche* m_pNachrichtenSuche;
        private ElsterNachrichtenContainer m_Container;
        public unsafe CommunicationBaseEnumerable(ElsterNachrichtenContainer container) {
            this.m_pNachrichtenSuche = null;
            this.m_Container = container;
        }

        private void DestroyObject() {
            this.FreeNative();
        }

        private void FreeNative() {
            TeElsterNachrichtenSuche* pEnumerator = this.m_pNachrichtenSuche;
            {
                if (pEnumerator != null) {
                    TeElsterNachrichtenSuche.Destroy(pEnumerator);
                }
            }
            // Nulling the field after Destroy turns a repeated Dispose into a no-op instead of
            // destroying the same search twice.
            this.m_pNachrichtenSuche = null;
        }

        public unsafe IEnumerator<eCommunicationBase> GetEnumerator() {
            // The pointer is copied at this moment, so the enumerator reads whatever handle the
            // field holds right now.
            return new CommunicationBaseEnumerable.CommunicationBaseEnumerator(this.m_pNachrichtenSuche, this.m_Container);
        }

        public virtual IEnumerator GetEnumeratorBase() {
            return this.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumeratorBase();
        }

        [HandleProcessCorruptedStateExceptions]protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
            if (disposing) {
                this.DestroyObject();
            } else {
                this.FreeNative();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
