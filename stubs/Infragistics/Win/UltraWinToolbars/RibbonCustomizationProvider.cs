// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>Lets the user rearrange the ribbon; reports when its dialog closed.</summary>
public class RibbonCustomizationProvider : Component
{
    public RibbonCustomizationProvider() { }
    public RibbonCustomizationProvider(IContainer container) : this() => container?.Add(this);

    public event EventHandler<AfterCustomizationDialogClosedEventArgs> AfterCustomizationDialogClosed;

    /// <summary>The ribbon being customized.</summary>
    public Ribbon Ribbon { get; set; }

    protected virtual void OnAfterCustomizationDialogClosed(AfterCustomizationDialogClosedEventArgs e) => AfterCustomizationDialogClosed?.Invoke(this, e);

    public class AfterCustomizationDialogClosedEventArgs : EventArgs
    {
        public AfterCustomizationDialogClosedEventArgs(DialogResult dialogResult) => DialogResult = dialogResult;
        public DialogResult DialogResult { get; }
    }
}
