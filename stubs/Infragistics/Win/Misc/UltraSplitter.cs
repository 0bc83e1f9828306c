// Stand-in for Infragistics (Infragistics.Win.Misc): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc;

/// <summary>Splitter; a double click collapses the control beside it, and the next one restores it to <see cref="RestoreExtent"/>.</summary>
[ToolboxItem(true)]
public class UltraSplitter : Splitter
{
    public int RestoreExtent { get; set; }
    public bool Collapsed { get; private set; }

    protected override void OnDoubleClick(EventArgs e)
    {
        base.OnDoubleClick(e);
        Collapsed = !Collapsed;
        SplitPosition = Collapsed ? MinSize : Math.Max(RestoreExtent, MinSize);
    }
}
