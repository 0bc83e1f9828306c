/*
 * Same signature as the presenter's ShowDialog, under the name OpenDialog.
 */
namespace TalviNix.UI.PelmeTec
{
  public interface IPelmeTecView
  {
    PelmeTecResult OpenDialog (string formsUrl, string caption);
  }
}
