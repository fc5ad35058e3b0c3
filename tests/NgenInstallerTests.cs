/*
 * Checks that the installer hooks OnBeforeInstall and OnBeforeUninstall each end a running process
 * named X10nets. The process is a copy of /bin/sleep under that name, so these tests need cp and
 * sleep on the machine.
 */
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class NgenInstallerTests
    {
        private static Process StartX10nets()
        {
            string exe = Path.Combine(Path.GetTempPath(), "X10nets");
            Process.Start("cp", "/bin/sleep " + exe).WaitForExit();
            // Sleeping 300 seconds keeps the process alive well past the hook, and the 300 ms
            // pause lets it start before the hook looks for it.
            Process p = Process.Start(exe, "300");
            System.Threading.Thread.Sleep(300);
            return p;
        }

        // Mono's Installer.Install/Uninstall do nothing; its installutil calls the hooks by reflection.
        private static void Call(string hook) =>
            typeof(NgenInstaller.NgenInstaller).GetMethod(hook, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new NgenInstaller.NgenInstaller(), new object[] { new Hashtable() });

        [Fact]
        public void InstallEndsX10nets()
        {
            Process p = StartX10nets();
            Call("OnBeforeInstall");
            // Five seconds are allowed for the hook to end the process.
            Assert.True(p.WaitForExit(5000));
        }

        [Fact]
        public void UninstallEndsX10nets()
        {
            Process p = StartX10nets();
            Call("OnBeforeUninstall");
            Assert.True(p.WaitForExit(5000));
        }
    }
}
