/*
 * Tests ProcessHelper's static queries against the machine the tests run on. The process count by
 * name is made true by running an executable copy of sleep under that name. An availability check
 * must be false. ZmistPath is read from two LocalMachine registry keys, and CloseOwnProcesses must
 * throw NotImplementedException.
 */
using System;
using System.Diagnostics;
using System.IO;
using Common.Foundation.Global.Sys;
using Microsoft.Win32;
using Xunit;

namespace Dorrinex.Tests
{
    public class ProcessHelperTests
    {
        [Fact]
        public void IsDorrinexRunningCountsProcessesOfThatName()
        {
            // Precondition: no process of that name may run yet, or the later true result would
            // prove nothing.
            Assert.False(ProcessHelper.IsDorrinexRunning());

            // A program named dorrinex.exe: a copy of sleep under that name.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string program = Path.Combine(folder, "dorrinex.exe");
            File.Copy("/bin/sleep", program);
            Process.Start("chmod", "+x " + program).WaitForExit();
            using (Process process = Process.Start(program, "30"))
            {
                try
                {
                    // the child shows its own command line once it has started
                    System.Threading.Thread.Sleep(500);
                    // On failure the message is the child's /proc command line, which shows the
                    // name it actually runs under.
                    Assert.True(ProcessHelper.IsDorrinexRunning(), File.ReadAllText("/proc/" + process.Id + "/cmdline"));
                }
                finally
                {
                    // The child is ended and awaited before its folder is deleted, so it never
                    // outlives the test.
                    process.Kill();
                    process.WaitForExit();
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void DocuwareLicenceIsRefused()
        {
            Assert.False(ProcessHelper.IsDocuwareAvailable());
        }

        [Fact]
        public void ZmistPathFallsBackToThePlainKey()
        {
            using (RegistryKey plain = Registry.LocalMachine.CreateSubKey(@"Software\DORRINEX\Setup\Destinations"))
            {
                plain.SetValue("ZMIS", "/opt/zmis");
                try
                {
                    Assert.Equal("/opt/zmis", ProcessHelper.ZmistPath);
                    using (RegistryKey wow = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\DORRINEX\Setup\Destinations"))
                        wow.SetValue("ZMIS", "/opt/zmis32");
                    // Once the WOW6432Node key holds the value, that value wins over the plain
                    // key's.
                    Assert.Equal("/opt/zmis32", ProcessHelper.ZmistPath);
                }
                finally
                {
                    // Deleting the WOW6432Node tree (with no error if it is absent) and the plain
                    // value leaves no ZMIS value at all. For that case ZmistPath yields the empty
                    // string.
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WOW6432Node\DORRINEX", false);
                    plain.DeleteValue("ZMIS");
                }
            }
            Assert.Equal(string.Empty, ProcessHelper.ZmistPath);
        }

        [Fact]
        public void OwnProcessesStopAtTheUsersSidWhichMonoLacks()
        {
            Assert.Throws<NotImplementedException>(() => ProcessHelper.CloseOwnProcesses("mono"));
        }
    }
}
