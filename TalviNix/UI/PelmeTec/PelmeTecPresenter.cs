/*
 * Opens a web view dialog for the given URL and caption and returns its result.
 */
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.PelmeTec;

public sealed class PelmeTecPresenter : IPelmeTecPresenter
{
  private readonly IPelmeTecView _webview = IoC.Resolve<IPelmeTecView>();

  public PelmeTecResult ShowDialog(string formsUrl, string caption)
  {
    return _webview.OpenDialog(formsUrl, caption);
  }
}
