/*
 * Asynchronously maps one appinstaller Uri to another Uri.
 */
using System;
using System.Threading.Tasks;

namespace TalviNix.UI.MsixUpdate.Lib
{
  public interface ICanaryAppInstallerUriProvider
  {
    Task<Uri> GetCanaryAppInstallerUri ( Uri appInstallerUri );
  }
}
