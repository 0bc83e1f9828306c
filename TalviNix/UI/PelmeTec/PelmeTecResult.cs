/*
 * Cancelled is declared first, so it is the enum's default value.
 */
namespace TalviNix.UI.PelmeTec
{
  public enum PelmeTecResult
  {
    Cancelled,
    Finished
  }
}
