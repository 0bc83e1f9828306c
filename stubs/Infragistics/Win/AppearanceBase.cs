// Stand-in for Infragistics (Infragistics.Win): written from the program's callers, not the vendor's code.
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win;

/// <summary>The colours an appearance gives, as the program sets them through the base type.</summary>
public abstract class AppearanceBase : SubObjectBase
{
    public abstract Color BackColor { get; set; }
    public abstract Color ForeColor { get; set; }
}
