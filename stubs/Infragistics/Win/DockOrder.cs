// Stand-in for Infragistics (Infragistics.Win): written from the program's callers, not the vendor's code.
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win;

/// <summary>
/// Where the stand-in puts the docked strips it adds to a form: inside the toolbars (docked
/// children are laid out from the last one to the first, so the toolbars' dock areas must stay
/// after them).
/// </summary>
internal static class DockOrder
{
    /// <summary>Moves the control before the host's toolbar dock areas, so it docks inside them.</summary>
    public static void PlaceInsideToolbars(Control host, Control control)
    {
        var areas = host.Controls.OfType<UltraToolbarsDockArea>().Where(a => a != control).Select(a => host.Controls.GetChildIndex(a)).ToList();
        if (areas.Count == 0) return;
        var first = areas.Min();
        if (host.Controls.GetChildIndex(control) > first) host.Controls.SetChildIndex(control, first);
    }
}
