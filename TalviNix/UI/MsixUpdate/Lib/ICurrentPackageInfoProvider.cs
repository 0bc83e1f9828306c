/*
 * Synchronous queries for the running package, its version and its appinstaller Uri.
 */
using System;

namespace TalviNix.UI.MsixUpdate.Lib
{
  public interface ICurrentPackageInfoProvider
  {
    bool IsRunningAsAppinstallerMsix ();
    Version GetCurrentVersion ();
    Uri GetCurrentAppInstallerUri ();
  }
}
