/*
 * Declares the COM add-in interface through which a host reports connection, disconnection,
 * changes to the add-in list, completed startup and the start of shutdown. ComImport together with
 * the fixed GUID binds it to the existing COM interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Extensibility
{
	#region IDTExtensibility2

    [ComImport]
    [GuidAttribute("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")] 
    public interface IDTExtensibility2
    {
        /// <summary>
        /// Each DispId must match the COM definition, because dispatch calls are routed by these
        /// numbers.
        /// </summary>
        [DispId(1)]
        void OnConnection(
            [In, MarshalAs(UnmanagedType.IDispatch)] object Application, 
            [In] ext_ConnectMode ConnectMode, 
            [In, MarshalAs(UnmanagedType.IDispatch)] 
            object AddInInst, 
            [In] ref System.Array custom);

        [DispId(2)]
        void OnDisconnection([In] ext_DisconnectMode RemoveMode, 
            [In] ref System.Array custom);

        [DispId(3)]
        void OnAddInsUpdate([In] ref System.Array custom);

        [DispId(4)]
        void OnStartupComplete([In] ref System.Array custom);

        [DispId(5)]
        void OnBeginShutdown([In] ref System.Array custom);
    }
	#endregion
}
