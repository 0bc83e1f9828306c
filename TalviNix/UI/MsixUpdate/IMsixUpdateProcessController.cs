/*
 * StartPeriodicallyCheckingForUpdates returns void, while CheckForAndPresentUpdates returns an
 * awaitable Task.
 */
using System.Threading.Tasks;

namespace TalviNix.UI.MsixUpdate
{
  public interface IMsixUpdateProcessController
  {
    void StartPeriodicallyCheckingForUpdates ();

    Task CheckForAndPresentUpdates ();
  }
}
