/*
 * Works out how the application was installed on the first read of Mode and caches the result in
 * _installMode for later reads. The checks run in a fixed order: the SaaS flag from ILanraVan
 * wins, Windows 7 or older stays MSI, then the App Installer MSIX check, and last a kernel32
 * package-identity query, with MSI as the fallback.
 */
using TalviNix.Configuratie.Interfaces;
using TalviNix.UI.MsixUpdate.Lib;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalviNix.UI.Programma
{
    internal class InstallMode : IInstallMode
    {
        private readonly ILanraVan _lanraVan;
        private readonly ICurrentPackageInfoProvider _currentPackageInfoProvider;
        private Installation? _installMode;
        private const long APPMODEL_ERROR_NO_PACKAGE = 15700;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetCurrentPackageFullName(ref int packageFullNameLength, StringBuilder packageFullName);

        public InstallMode(ILanraVan lanraVan, ICurrentPackageInfoProvider currentPackageInfoProvider)
        {
            _lanraVan = lanraVan;
            _currentPackageInfoProvider = currentPackageInfoProvider;
        }

        public Installation Mode => _installMode ?? GetInstallMode();

        private Installation GetInstallMode()
        {
            // MSI is set first so that every branch leaves a value for the final .Value.
            _installMode = Installation.MSI;
            if (_lanraVan.IsRunningAsSaas.Value.GetValueOrDefault())
            {
                _installMode = Installation.AVD;
            }
            else if (IsWindows7OrLower())
            {
                _installMode = Installation.MSI;
            }
            else if (_currentPackageInfoProvider.IsRunningAsAppinstallerMsix())
            {
                _installMode = Installation.MSIX;
            }
            else
            {
                // With zero length and an empty buffer the call only shows whether the process has
                // package identity; any result other than APPMODEL_ERROR_NO_PACKAGE counts as
                // packaged.
                int length = 0;
                StringBuilder sb = new();
                var getPackageFullNameResult = GetCurrentPackageFullName(ref length, sb);
                if (getPackageFullNameResult != APPMODEL_ERROR_NO_PACKAGE)
                    _installMode = Installation.MSIX_WITHOUT_APPINSTALLER;
            }
            return _installMode.Value;
        }

        private static bool IsWindows7OrLower()
        {
            int versionMajor = Environment.OSVersion.Version.Major;
            int versionMinor = Environment.OSVersion.Version.Minor;
            // Windows 7 is version 6.1, so any major below 6, or 6.0 and 6.1, returns true.
            return versionMajor < 6 || versionMajor == 6 && versionMinor <= 1;
        }
    }
}
