// Stand-in for Infragistics (Infragistics.Win.UltraMessageBox): written from the program's callers, not the vendor's code.
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox;

/// <summary>Shows message boxes (the Windows Forms message box).</summary>
public static class UltraMessageBoxManager
{
    public static DialogResult Show(string text) => MessageBox.Show(text);
    public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
    public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
}
