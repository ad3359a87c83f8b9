/*
 * Starts message searches and builds native Elster message objects of a chosen type.
 * GetElsterNachrichten ties a new CommunicationBaseEnumerable to this container and returns it
 * together with the query's result code. GenerateNativeNachricht looks up the current BO manager
 * and its DB manager, allocates a raw native block sized for the message type, constructs the
 * message inside it and sets kanzleiTopfId on it. Dispose always reaches the base class Dispose,
 * even if the local cleanup throws.
 */
namespace rconnect {
    using RConnect.Definitions;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    public unsafe partial class ElsterNachrichtenContainer : DorrinexConnectObject, IElsterMessageContainer, IDisposable {
        public ElsterNachrichtenContainer() {
        }

        private void DestroyObject() {
            this.FreeNative();
        }

        private void FreeNative() {
        }

        public virtual IEnumerable<eCommunicationBase> GetElsterNachrichten(int kanzleiTopfId, string selektion, ref int result) {
            CommunicationBaseEnumerable ret;

            {
                // The enumerable is returned even when SetQuery reports a failure code, so callers
                // must check result. The returned object is IDisposable, and its Dispose destroys
                // the native search handle.
                ret = new CommunicationBaseEnumerable(this);
                result = ret.SetQuery(kanzleiTopfId, selektion);
            }
            return ret;
        }

        public eMessageBase.ElsterMsgStatus MapAuftragsstatus(int auftragsStatus) {
            // Maps by exact value: 16 gives Pending, 32 gives Acknowledged, and anything else, for
            // example 0 or 48, falls through to Send.
            return (auftragsStatus == 16) ? eMessageBase.ElsterMsgStatus.Pending : (auftragsStatus == 32) ? eMessageBase.ElsterMsgStatus.Acknowledged : eMessageBase.ElsterMsgStatus.Send;
        }

        /// <summary>
        /// Returns null when there is no BO manager or no DB manager, or when the allocation
        /// returned null. In the first two cases even an unknown typ returns null instead of
        /// throwing, because the switch is never reached.
        /// </summary>
        protected virtual TeElsterNachricht* GenerateNativeNachricht(int kanzleiTopfId, eMessageBase.ElsterNachrichtenTyp typ) {
            TeElsterNachricht* pTNachricht = null;
            BOManager* pBOManager = GetCurrentBOManager();
            if (pBOManager != null) {
                PtBase* pDBMan = pBOManager->get_pDBMan();
                if (pDBMan != null) {
                    switch (typ) {
                        case eMessageBase.ElsterNachrichtenTyp.SonstigeNachricht:
                        {
                            // The same byte count goes to New and Delete, and Create builds the
                            // object inside the block. If Create throws, created stays false and
                            // the finally frees the block before the exception propagates. The
                            // sizes match those used in the Impl constructors.
                            TeSonstigeNachricht* pSonst = (TeSonstigeNachricht*)(NativeHeap.New(52u));
                            bool created = false;
                            try {
                                pTNachricht = (pSonst != null) ? (TeElsterNachricht*)TeSonstigeNachricht.Create(pSonst, pDBMan) : null;
                                created = true;
                            } finally {
                                if (!created) {
                                    NativeHeap.Delete(pSonst, 52u);
                                }
                            }
                            break;
                        }
                        case eMessageBase.ElsterNachrichtenTyp.Fristverlaengerung:
                        {
                            TeFristverlaengerung* pFrist = (TeFristverlaengerung*)(NativeHeap.New(64u));
                            bool created = false;
                            try {
                                pTNachricht = (pFrist != null) ? (TeElsterNachricht*)TeFristverlaengerung.Create(pFrist, pDBMan) : null;
                                created = true;
                            } finally {
                                if (!created) {
                                    NativeHeap.Delete(pFrist, 64u);
                                }
                            }
                            break;
                        }
                        case eMessageBase.ElsterNachrichtenTyp.AnpassungVorauszahlung:
                        {
                            TeAnpassungVorauszahlung* pAnpassung = (TeAnpassungVorauszahlung*)(NativeHeap.New(76u));
                            bool created = false;
                            try {
                                pTNachricht = (pAnpassung != null) ? (TeElsterNachricht*)TeAnpassungVorauszahlung.Create(pAnpassung, pDBMan) : null;
                                created = true;
                            } finally {
                                if (!created) {
                                    NativeHeap.Delete(pAnpassung, 76u);
                                }
                            }
                            break;
                        }
                        default:
                            throw new ArgumentException("Der Typ der Elsternachricht ist unbekannt.");
                    }
                    // The id is cast to uint, so a negative value such as -1 is stored as
                    // 4294967295.
                    if (pTNachricht != null) {
                        pTNachricht->setKanzleiTopfId((uint)kanzleiTopfId);
                    }
                }
            }
            return pTNachricht;
        }

        [HandleProcessCorruptedStateExceptions]protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
            // Both branches use try/finally, so base.Dispose runs with the same flag even if
            // DestroyObject or FreeNative throws.
            if (disposing) {
                try {
                    this.DestroyObject();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.FreeNative();
                } finally {
                    base.Dispose(false);
                }
            }
        }

    }
}
