/*
 * CheckAsync yields an UpdateInfo, which InstallAsync then takes along with a restart flag.
 */
using System.Threading.Tasks;

namespace TalviNix.UI.MsixUpdate.Lib
{
  public interface IMsixUpdater
  {
    Task<UpdateInfo> CheckAsync ();
    Task InstallAsync (UpdateInfo updateInfo, bool restartApplication);
  }
}
