/*
 * Declares one parameterless operation, VervangOpmaakMiddelen, for handlers to implement.
 */
namespace TalviNix.UI.Brink;

public interface IVervangOpmaakHandler
{
  void VervangOpmaakMiddelen ();
}
