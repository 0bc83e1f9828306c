/*
 * Presenter contract that returns a PelmeTecResult for a forms URL and a caption.
 */
namespace TalviNix.UI.PelmeTec
{
  public interface IPelmeTecPresenter
  {
    PelmeTecResult ShowDialog (string formsUrl, string caption);
  }
}
