/*
 * Plugs one package into the ThirdPartyInstaller base: FindKey probes a fixed Uninstall
 * product-code path in both the native and Wow6432Node views, installation is never blocked, and
 * the installer's exit code is mapped to a result.
 */
using TPI;

namespace VC2010_RedistInstaller
{
    public class VC2010_RedistInstaller : ThirdPartyInstaller
    {
        public VC2010_RedistInstaller() : base("VC2010_Redist", "10.0.40219.1", "/q") { }

        public override bool IsInstalled()
        {
            // Both views are checked because a 32-bit package on 64-bit Windows registers under
            // Wow6432Node.
            return (FindKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{F0C3E5D1-1ADE-321E-8167-68EF0DE699A5}")
                || FindKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{F0C3E5D1-1ADE-321E-8167-68EF0DE699A5}"));
        }

        public override bool CanInstall(out string reason)
        {
            reason = "";
            return true;
        }

        protected override InstallationResult GetInstallationResult(int returningCode)
        {
            bool isSuccess = false;
            bool needRebootComputer = false;

            // 0 is plain success, 3010 is success that needs a reboot, and any other value, such
            // as 1, gives failure; the raw code is kept in the result either way.
            if (returningCode == 0)
            {
                isSuccess = true;
            }
            else if (returningCode == 3010)
            {
                isSuccess = true;
                needRebootComputer = true;
            }

            return new InstallationResult(isSuccess, returningCode, needRebootComputer);
        }
    }
}
