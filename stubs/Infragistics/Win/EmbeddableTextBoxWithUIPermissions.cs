// Stand-in for Infragistics (Infragistics.Win): written from the program's callers, not the vendor's code.
using System.Windows.Forms;

namespace Infragistics.Win;

/// <summary>
/// The text box an embeddable editor shows while a value is being edited in place.
/// </summary>
public class EmbeddableTextBoxWithUIPermissions : TextBox
{
}
