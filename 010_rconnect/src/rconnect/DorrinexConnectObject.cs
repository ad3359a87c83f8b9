namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A wrapper object of the program's business objects, which the program's BO manager holds.
    /// </summary>
    public unsafe class DorrinexConnectObject : IDisposable {
        /// <summary>
        /// The program's BO manager; null while the program has opened no database.
        /// </summary>
        public BOManager* GetCurrentBOManager() {
            return BOManager.Current;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
        }

        public virtual void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The message classes' bases: each holds its native record, which the message class frees.
    /// </summary>
    public abstract unsafe class eSonstigeNachrichtImplBase : eSonstigeNachricht {
        protected TeElsterNachricht* m_pTeNachricht;

        protected eSonstigeNachrichtImplBase() {
        }

        protected eSonstigeNachrichtImplBase(TeElsterNachricht* pTNachricht) {
            this.m_pTeNachricht = pTNachricht;
        }

        public BOManager* GetCurrentBOManager() {
            return BOManager.Current;
        }
    }

    public abstract unsafe class eFristverlaengerungImplBase : eFristverlaengerung {
        protected TeElsterNachricht* m_pTeNachricht;

        protected eFristverlaengerungImplBase() {
        }

        protected eFristverlaengerungImplBase(TeElsterNachricht* pTNachricht) {
            this.m_pTeNachricht = pTNachricht;
        }

        public BOManager* GetCurrentBOManager() {
            return BOManager.Current;
        }
    }

    public abstract unsafe class eAnpassungVorauszahlungImplBase : eAnpassungVorauszahlung {
        protected TeElsterNachricht* m_pTeNachricht;

        protected eAnpassungVorauszahlungImplBase() {
        }

        protected eAnpassungVorauszahlungImplBase(TeElsterNachricht* pTNachricht) {
            this.m_pTeNachricht = pTNachricht;
        }

        public BOManager* GetCurrentBOManager() {
            return BOManager.Current;
        }
    }
}
