/*
 * Declares one parameterless, synchronous operation, InstallPendingUpdateIfAny.
 */
namespace TalviNix.UI.MsixUpdate
{
  public interface IMsixUpdateExecutor
  {
    void InstallPendingUpdateIfAny ();
  }
}
