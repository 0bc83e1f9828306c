using System.Windows.Forms;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// Een mededeling aan de gebruiker in een berichtvenster boven het gegeven venster.
  /// </summary>
  public static class MessageDlg
  {
    public static DialogResult Show(IWin32Window owner, string tekst, string titel)
    {
      return MessageBox.Show(owner, tekst, titel, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
  }
}
