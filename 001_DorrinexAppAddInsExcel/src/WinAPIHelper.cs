using System;
using System.Runtime.InteropServices;

namespace Dorrinex.App.AddIns.Excel
{
    /// <summary>
    /// The user32 functions that bring Excel's window to the front.
    /// </summary>
    internal static class WinAPIHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
