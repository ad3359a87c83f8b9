/*
 * Static helpers for querying and controlling Windows processes and their environment. Native
 * calls come in 32- and 64-bit pairs, and Win32Process picks between them by pointer size.
 * GetUserSid asks WMI for a process owner's SID, and GetOwnProcesses uses it to narrow processes
 * of a given name to those of the current user, which CloseOwnProcesses then asks to close.
 * Failures in WMI and native calls are logged through Static.LogException and turned into an empty
 * string or false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Dorrinex.Sys.Win32;
using Microsoft.Win32;

namespace Common.Foundation.Global.Sys
{
    public class ProcessHelper
    {
        [DllImport(@"kernel32.dll", SetLastError=true)]
        private static extern bool SetDllDirectory(string lpPathName);
        /// <summary>
        /// Each pair of imports binds the same export from a 32-bit and a 64-bit library, and
        /// callers choose the pair member through Win32Process.
        /// </summary>
        [DllImport(@"extsetup.dll")]
        private static extern int GetProcessCount(string lpszExeName);
        [DllImport(@"extsetup64.dll", EntryPoint = "GetProcessCount")]
        private static extern int GetProcessCount64(string lpszExeName);
        [DllImport(@"adlicense.dll")]
        private static extern bool IsDocuWareAvailable();
        [DllImport(@"adlicense64.dll", EntryPoint = "IsDocuWareAvailable")]
        private static extern bool IsDocuWareAvailable64();

        public static bool Win32Process
        {
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so true selects the
            // non-64 imports.
            get { return (IntPtr.Size == 4); }
        }

        public static string GetUserSid(Process process)
        {
            // Stays empty when WMI returns nothing or throws a ManagementException, while other
            // exception types propagate to the caller.
            string userSid = string.Empty;
            try
            {
                // The key of a Win32_Process instance, Handle, holds the process id as text, e.g.
                // Handle='1234' for id 1234.
                using (ManagementObject processWMIObject = new ManagementObject(@"root\CIMV2", 
                    string.Format("Win32_Process.Handle='{0}'", process.Id), null))
                {
                    ManagementBaseObject getUserSidReturn = processWMIObject.InvokeMethod("GetOwnerSid", null, null);
                    if (getUserSidReturn != null)
                    {
                        userSid = Static.ToString(getUserSidReturn["Sid"]);
                        getUserSidReturn.Dispose();
                    }
                }
            }
            catch (ManagementException error)
            {
                Static.LogException(error, string.Format("Fehler beim Ermitteln des Benutzers des Prozesses '{0}'.", process.ProcessName));
            }
            return (userSid);
        }

        public static IEnumerable<Process> GetOwnProcesses(string processName)
        {
            // This is a lazy iterator, so the identity is disposed only when enumeration ends or
            // the enumerator is disposed, and nothing is yielded when no user SID is available.
            using(WindowsIdentity currentUserID = WindowsIdentity.GetCurrent())
            {
                if(currentUserID != null && currentUserID.User != null)
                {
                    string currentUserSid = currentUserID.User.Value;
                    Process[] processes = Process.GetProcessesByName(processName);
                    foreach(Process process in processes)
                    {
                        // Each candidate costs one WMI query, and a process whose owner cannot be
                        // read gives an empty SID and is skipped.
                        if(GetUserSid(process) == currentUserSid)
                        {
                            yield return process;
                        }
                    }
                }
            }
        }

        public static string ZmistPath
        {
            get
            {
                string zmistPath = string.Empty;
                // The WOW6432Node key is tried first and the non-redirected key only if it holds
                // no value, and the result is empty when neither is set.
                object zmisValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\DORRINEX\Setup\Destinations\", @"ZMIS", null);
                if(zmisValue == null)
                {
                    zmisValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\DORRINEX\Setup\Destinations\", @"ZMIS", null);
                }
                if(zmisValue != null)
                {
                    zmistPath = Convert.ToString(zmisValue);
                }
                return (zmistPath);
            }
        }

        public static void ExtendPath(string path)
        {
            // SetDllDirectory replaces any directory set earlier, and it must run before the first
            // call into a native library for that library to be found there.
            ProcessHelper.SetDllDirectory(path);
        }

        public static bool IsDorrinexRunning()
        {
            try
            {
                // Any exception, including a library that cannot be loaded, is caught below and
                // reported as not running.
                int count = (Win32Process ? GetProcessCount("dorrinex.exe") : GetProcessCount64("dorrinex.exe"));
                return (0 < count);
            }
            catch(Exception error)
            {
                Static.LogException(error, "Fehler beim Ermitteln der Anzahl der laufenden Dorrinex-Prozesse.");
                return (false);
            }
        }

        public static bool IsDocuwareAvailable()
        {
            try
            {
                // Any failure of the native check is logged and reported as unavailable.
                return (Win32Process ? IsDocuWareAvailable() : IsDocuWareAvailable64());
            }
            catch(Exception error)
            {
                Static.LogException(error, "Fehler beim Ermitteln der Verfügbarkeit von DocuWare.");
                return (false);
            }
        }

        public static bool CloseOwnProcesses(string processName, bool isAlwaysOnTop = false)
        {
            bool result = false;
            // Returns true once at least one own process was found. Topmost is cleared first when
            // requested, then the main window is asked to close and the handle is released without
            // waiting or killing.
            foreach(Process process in GetOwnProcesses(processName))
            {
                if(isAlwaysOnTop)
                {
                    Window.SetWindowNoTopmost(process.MainWindowHandle);
                }
                process.CloseMainWindow();
                process.Close();
                result = true;
            }
            return (result);
        }
    }
}
