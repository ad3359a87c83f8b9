/*
 * Contract for wrappers over a native TAuftrag, with int-returning lock, unlock and store calls.
 */
namespace rconnect {
    using System.Runtime.InteropServices;

    public unsafe interface IeDorrinexNachrichtImpl {
        void SetAuftrag(TAuftrag* pTAuftrag);
        int LockUpdate([MarshalAs(UnmanagedType.U1)] bool bRefresh);
        int UnlockUpdate();
        int Store();
    }
}
