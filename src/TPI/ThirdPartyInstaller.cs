/*
 * Runs an external installer program with fixed arguments, waits for it to exit, and has a
 * subclass map its exit code to an InstallationResult. Subclasses also decide whether the
 * component is present or installable, and can use FindKey to check HKEY_LOCAL_MACHINE.
 */
using System.Diagnostics;
using Microsoft.Win32;

namespace TPI
{
    public abstract class ThirdPartyInstaller
    {
        private readonly string arguments;

        /// <summary>
        /// Only arguments is kept; name and version are accepted but not stored.
        /// </summary>
        protected ThirdPartyInstaller(string name, string version, string arguments)
        {
            this.arguments = arguments;
        }

        public abstract bool IsInstalled();

        public abstract bool CanInstall(out string reason);

        protected abstract InstallationResult GetInstallationResult(int returningCode);

        public InstallationResult Install(string fileName)
        {
            Process process = Process.Start(fileName, arguments);
            // Blocks until the installer exits, so ExitCode can be read.
            process.WaitForExit();
            return GetInstallationResult(process.ExitCode);
        }

        protected bool FindKey(string name)
        {
            return Registry.LocalMachine.OpenSubKey(name) != null;
        }
    }

    public class InstallationResult
    {
        public readonly bool IsSuccess;
        public readonly int ReturningCode;
        public readonly bool NeedRebootComputer;

        public InstallationResult(bool isSuccess, int returningCode, bool needRebootComputer)
        {
            IsSuccess = isSuccess;
            ReturningCode = returningCode;
            NeedRebootComputer = needRebootComputer;
        }
    }
}
