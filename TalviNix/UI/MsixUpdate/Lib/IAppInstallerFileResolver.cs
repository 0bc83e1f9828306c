/*
 * Asynchronously resolves an appinstaller Uri into an AppInstallerFile object.
 */
using System;
using System.Threading.Tasks;

namespace TalviNix.UI.MsixUpdate.Lib
{
  public interface IAppInstallerFileResolver
  {
    Task<AppInstallerFile> ResolveAsync (Uri appinstallerUri);
  }
}
