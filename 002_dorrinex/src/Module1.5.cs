/*
 * Connects the native host to managed services. It forwards the portal-info lifecycle to one
 * PortalInfoUpdate instance, starts the managed application and model system, and registers
 * command handler assemblies for the runtime type. It applies proxy settings from the exe
 * configuration to the default web proxy and hands registry and protection work to thread pool
 * workers. Many steps run only when uuk() returns false. The model system started in
 * InitializeCLRObjects is later awaited by WaitForModelSystemInitializeCompletion and torn down by
 * ShutDownCLRObjects, and the portal-info start and stop calls do nothing until OnCreatePortalInfo
 * has made an instance.
 */
#define TRACE

using System;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using CPP;
using DORRINEX.AUSW;
using Dorrinex.DorrinexIntegration;
using Dorrinex.Business.Portal.Settings;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;
using Dorrinex.Framework.Base.Commands;
using RConnect.Definitions;

internal partial class Module1
{
    internal unsafe static void OnCreatePortalInfo(HWND__* hMainWnd, std.ie* id1, std.ie* logicalPath, std.ie* dbName)
    {
        PortalInfoUpdate.CreateInstance(hMainWnd, id1, logicalPath, dbName);
    }

    internal static void OnStartPortalInfo()
    {
        if (PortalInfoUpdate.Instance() != null)
        {
            PortalInfoUpdate.Instance().OnUpdatePortalInfo();
        }
    }

    internal static void OnStopPortalInfo()
    {
        if (PortalInfoUpdate.Instance() != null)
        {
            // Cancel runs before release, so the update is stopped while the instance is still
            // reachable.
            PortalInfoUpdate.Instance().OnCancelPortalInfo();
            PortalInfoUpdate.ReleaseInstance();
        }
    }

    internal unsafe static void InitializeCLRObjects()
    {
        // The trace source is built inside a try block, so a failure leaves it null, and every
        // later trace call checks for that.
        System.Diagnostics.TraceSource traceSource = null;
        try
        {
            traceSource = new System.Diagnostics.TraceSource("Dorrinex.exe");
            // TraceEvent is compiled in only because TRACE is defined at the top of the file.
            traceSource.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "config file ok");
        }
        catch (Exception)
        {
        }
        if (traceSource != null)
        {
            traceSource.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "Loading .NET Application Class begin");
        }
        try
        {
            // A failure here is shown in a message box, and startup continues with the remaining
            // steps.
            ApplicationFactory.Create(typeof(Dorrinex.CLI.Application.DorrinexMFCApplicationCLI));
        }
        catch (Exception exception)
        {
            System.Windows.Forms.MessageBox.Show(exception.ToString());
        }
        if (traceSource != null)
        {
            traceSource.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "Loading .NET Application Class end");
        }
        if (!uuk())
        {
            FrameworkBaseTracing.TraceSystemInfo();
            // The result of uvo on the runtime configuration with 60 is passed straight on as the
            // model-system flag.
            bool modelSystemFlag = uvo(GetDorrinexRuntimeConfiguration(), 60);
            ModelSystemInitializer.InitializeModelSystem(modelSystemFlag);
        }
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        DorrinexRuntimeType dorrinexRuntimeType = vew(GetDorrinexRuntimeConfiguration());
        // Haufe and HaufeOnline share one integration assembly. Any other runtime type leaves the
        // list empty, so Initialize receives no extra assemblies.
        switch (dorrinexRuntimeType)
        {
        case DorrinexRuntimeType.Haufe:
        case DorrinexRuntimeType.HaufeOnline:
            list.Add("Dorrinex.App.CLI.HaufeIntegration.dll");
            break;
        case DorrinexRuntimeType.ReWe:
            list.Add("Assemblies\\Dorrinex.Business.ReWe.Import.dll");
            break;
        }
        CommandHandlerLocator.Initialize(list);
        if (!uuk())
        {
            try
            {
                // A missing section yields null and skips proxy setup. A missing setting (Get
                // returns null) or text that is not a boolean throws, and the catch below swallows
                // it. Whatever was assigned to DefaultWebProxy before the throw stays in place.
                System.Configuration.ClientSettingsSection clientSettingsSection = (System.Configuration.ClientSettingsSection)System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).GetSection("applicationSettings/DorrinexProxy");
                if (clientSettingsSection != null)
                {
                    System.Configuration.SettingElement settingElement = clientSettingsSection.Settings.Get("proxyEnabled");
                    bool flag = System.Convert.ToBoolean(settingElement.Value.ValueXml.InnerText);
                    if (flag)
                    {
                        settingElement = clientSettingsSection.Settings.Get("bypassOnLocal");
                        bool bypassOnLocal = System.Convert.ToBoolean(settingElement.Value.ValueXml.InnerText);
                        settingElement = clientSettingsSection.Settings.Get("proxyHost");
                        // The proxyHost text is used as the proxy address, and the bypassOnLocal
                        // value read just above sets the local-bypass flag.
                        WebRequest.DefaultWebProxy = new WebProxy(settingElement.Value.ValueXml.InnerText, bypassOnLocal);
                        settingElement = clientSettingsSection.Settings.Get("useDefaultCredentials");
                        bool flag2 = System.Convert.ToBoolean(settingElement.Value.ValueXml.InnerText);
                        if (flag2)
                        {
                            // With useDefaultCredentials the proxy takes the current user's
                            // credentials, and the user name and password settings are not read.
                            WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                        else
                        {
                            settingElement = clientSettingsSection.Settings.Get("proxyUserName");
                            string text = DeKryptSettingString(settingElement.Value.ValueXml.InnerText);
                            string domain = "";
                            if (text.Contains("\\"))
                            {
                                string[] array = text.Split('\\');
                                if (array.Length > 1)
                                {
                                    domain = array[0];
                                    text = array[1];
                                }
                            }
                            else if (text.Contains("@"))
                            {
                                string[] array2 = text.Split('@');
                                if (array2.Length > 1)
                                {
                                    domain = array2[1];
                                    text = array2[0];
                                }
                            }
                            settingElement = clientSettingsSection.Settings.Get("proxyPassword");
                            string password = DeKryptSettingString(settingElement.Value.ValueXml.InnerText);
                            // An empty domain, or ".", produces a credential without a domain.
                            if (!string.IsNullOrEmpty(domain) && !domain.Equals("."))
                            {
                                WebRequest.DefaultWebProxy.Credentials = new NetworkCredential(text, password, domain);
                            }
                            else
                            {
                                WebRequest.DefaultWebProxy.Credentials = new NetworkCredential(text, password);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        if (!uuk())
        {
            // The portal setting provider and SQL Server connection type are set globally here,
            // before any code that reads them.
            PortalSettingProvider.Instance = new DorrinexPortalSettingProvider();
            ResourceConnection.CurrentConnectionType = ResourceConnection.ConnectionType.SQLServer;
        }
        if (!uuk())
        {
            // Assembly loading is queued on the thread pool, so this method returns without
            // waiting for it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(new InitializationThread().LoadAssemblies));
        }
    }

    internal static void WaitForModelSystemInitializeCompletion()
    {
        if (!uuk())
        {
            ModelSystemInitializer.WaitForInitialize();
        }
    }

    internal static void ShutDownCLRObjects()
    {
        if (ApplicationFactory.IsInitialized)
        {
            // The debug console is hidden only if the application factory was initialized. A
            // failed Create earlier means there is nothing to hide.
            ApplicationFactory.Application.DebugConsoleVisible = false;
        }
        if (!uuk())
        {
            ModelSystemInitializer.UninitializeModelSystem();
        }
    }

    internal static void KillDORRINEX()
    {
        if (!uuk())
        {
            // Kill ends the process at once, without running any further shutdown code.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }

    internal unsafe static void SaveWindowPlacement(tagWINDOWPLACEMENT* pPlacement)
    {
        // A null pointer writes nothing, and any placement stored earlier is left as it is.
        if (pPlacement != null)
        {
            RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\DORRINEX\\MFCApp");
            // The size comes from the marshalled layout of tagWINDOWPLACEMENT. The raw bytes are
            // stored, so whoever reads them back must use the same layout.
            int num = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagWINDOWPLACEMENT));
            byte[] array = new byte[num];
            IntPtr source = new IntPtr(pPlacement);
            System.Runtime.InteropServices.Marshal.Copy(source, array, 0, num);
            registryKey.SetValue("WindowPlacement", array, RegistryValueKind.Binary);
        }
    }

    internal static void NetAppDoEvents()
    {
        System.Windows.Forms.Application.DoEvents();
    }

    internal unsafe static void SaveTrustedLocations(PtString* strModulPath, PtString* strMasterCMS, PtString* strCustomCMS, PtString* strDaten, PtString* strVorlagen, PtString* strDBPath, PtString* strExcelAddin)
    {
        if (!uuk())
        {
            // Each PtString goes through its own StringConvert, and the result is taken by
            // implicit conversion to string. Each converter is disposed in a finally block right
            // after its value is read. If a conversion throws, the exception propagates and
            // nothing is queued.
            Dorrinex.CLI.Base.StringConvert stringConvert = new Dorrinex.CLI.Base.StringConvert(strModulPath);
            string text;
            try
            {
                text = stringConvert;
            }
            finally
            {
                if (stringConvert != null)
                {
                    ((IDisposable)stringConvert).Dispose();
                }
            }
            Dorrinex.CLI.Base.StringConvert stringConvert2 = new Dorrinex.CLI.Base.StringConvert(strMasterCMS);
            string text2;
            try
            {
                text2 = stringConvert2;
            }
            finally
            {
                if (stringConvert2 != null)
                {
                    ((IDisposable)stringConvert2).Dispose();
                }
            }
            Dorrinex.CLI.Base.StringConvert stringConvert3 = new Dorrinex.CLI.Base.StringConvert(strCustomCMS);
            string text3;
            try
            {
                text3 = stringConvert3;
            }
            finally
            {
                if (stringConvert3 != null)
                {
                    ((IDisposable)stringConvert3).Dispose();
                }
            }
            Dorrinex.CLI.Base.StringConvert stringConvert4 = new Dorrinex.CLI.Base.StringConvert(strDaten);
            string text4;
            try
            {
                text4 = stringConvert4;
            }
            finally
            {
                if (stringConvert4 != null)
                {
                    ((IDisposable)stringConvert4).Dispose();
                }
            }
            Dorrinex.CLI.Base.StringConvert stringConvert5 = new Dorrinex.CLI.Base.StringConvert(strVorlagen);
            string text5;
            try
            {
                text5 = stringConvert5;
            }
            finally
            {
                if (stringConvert5 != null)
                {
                    ((IDisposable)stringConvert5).Dispose();
                }
            }
            Dorrinex.CLI.Base.StringConvert stringConvert6 = new Dorrinex.CLI.Base.StringConvert(strDBPath);
            string text6;
            try
            {
                text6 = stringConvert6;
            }
            finally
            {
                if (stringConvert6 != null)
                {
                    ((IDisposable)stringConvert6).Dispose();
                }
            }
            Dorrinex.CLI.Base.StringConvert stringConvert7 = new Dorrinex.CLI.Base.StringConvert(strExcelAddin);
            string text7;
            try
            {
                text7 = stringConvert7;
            }
            finally
            {
                if (stringConvert7 != null)
                {
                    ((IDisposable)stringConvert7).Dispose();
                }
            }
            // The worker receives the seven managed strings in parameter order, so it no longer
            // uses the caller's PtString pointers after this method returns.
            ThreadPool.QueueUserWorkItem(new WaitCallback(new OfficeRegistryInitThread(text, text2, text3, text4, text5, text6, text7).SaveTrustedLocations));
        }
    }

    internal unsafe static void ProtectCMS(PtString* strTest)
    {
        if (!uuk())
        {
            Dorrinex.CLI.Base.StringConvert stringConvert = new Dorrinex.CLI.Base.StringConvert(strTest);
            string text;
            try
            {
                text = stringConvert;
            }
            finally
            {
                if (stringConvert != null)
                {
                    ((IDisposable)stringConvert).Dispose();
                }
            }
            // As in SaveTrustedLocations, only the converted managed string reaches the worker
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(new CMSProtectionThread(text).Go));
        }
    }

    /// <summary>
    /// The return value is marshalled as a one-byte boolean for the native caller.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasApplicationLicense()
    {
        // Only the CMS_SERVICE setup type needs a key. Every other setup type returns true.
        if (GetSetupTyp(0) == _WS_SETUPTYP.CMS_SERVICE)
        {
            string text = "";
            // The arguments from GetCommandLineArgs include the program path, which never matches
            // the prefix.
            System.Collections.Generic.List<string>.Enumerator enumerator = new System.Collections.Generic.List<string>(Environment.GetCommandLineArgs()).GetEnumerator();
            while (enumerator.MoveNext())
            {
                string current = enumerator.Current;
                // The prefix match ignores case, and the loop stops at the first matching
                // argument. For example, "-KEY=abc" splits into "-KEY" and "abc", so text becomes
                // "abc".
                if (current.StartsWith("-key=", StringComparison.InvariantCultureIgnoreCase))
                {
                    char[] separator = new char[1]
                    {
                        '='
                    };
                    string[] array = current.Split(separator);
                    // A value that itself contains '=' splits into more than two parts. For
                    // example, "-key=a=b" gives three parts, so text stays empty.
                    if (array.Length == 2)
                    {
                        text = array[1];
                    }
                    break;
                }
            }
            // The check is an exact string comparison. No key argument, or one rejected by the
            // split above, leaves text empty.
            return text == "<APPLICATION_LICENSE_KEY>";
        }
        return true;
    }
}
