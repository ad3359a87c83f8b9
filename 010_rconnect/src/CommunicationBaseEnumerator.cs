/*
 * Walks the native search of its owning CommunicationBaseEnumerable and exposes the last stored
 * eCommunicationBase as Current. It keeps the search pointer and container it was given but owns
 * neither. Its Dispose therefore frees nothing, and the handle stays the enumerable's to release.
 */
namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public partial class CommunicationBaseEnumerable : IEnumerable<eCommunicationBase>, IDisposable {
        private unsafe partial class CommunicationBaseEnumerator : IEnumerator<eCommunicationBase> {
            private eCommunicationBase m_pLastEntry;
            private TeElsterNachrichtenSuche* m_pSuche;
            private ElsterNachrichtenContainer m_Container;
            public unsafe CommunicationBaseEnumerator(TeElsterNachrichtenSuche* pSuche, ElsterNachrichtenContainer container) {
                // Until an entry is stored, Current yields null.
                this.m_pLastEntry = null;
                this.m_pSuche = pSuche;
                this.m_Container = container;
            }

            public virtual eCommunicationBase Current {
                get {
                    return this.m_pLastEntry;
                }
            }

            object IEnumerator.Current {
                get {
                    return this.Current;
                }
            }

            public virtual void Reset() {
                // Reset always throws, so a second pass needs a fresh enumerator from
                // GetEnumerator.
                throw new NotImplementedException("CommunicationBaseEnumerator::Reset ist nicht implementiert");
            }

            /// <summary>
            /// There is nothing to release here, because the search handle belongs to the
            /// enumerable.
            /// </summary>
            private void DestroyObject() {
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
                if (disposing) {
                    this.DestroyObject();
                }
            }

            public void Dispose() {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

        }
    }
}
