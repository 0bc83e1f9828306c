// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>An editor showing its text in a text box (text, numeric, currency editors).</summary>
[ToolboxItem(false)]
public abstract class TextBoxEditorBase : HostingControlBase
{
    protected TextBoxEditorBase()
    {
        TextBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        Host(TextBox);
        Size = new System.Drawing.Size(100, 21);
    }

    protected TextBox TextBox { get; }

    public bool ReadOnly { get => TextBox.ReadOnly; set => TextBox.ReadOnly = value; }
    public int MaxLength { get => TextBox.MaxLength; set => TextBox.MaxLength = value; }
    public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
    public int SelectionLength { get => TextBox.SelectionLength; set => TextBox.SelectionLength = value; }
    public string SelectedText { get => TextBox.SelectedText; set => TextBox.SelectedText = value; }
    public int SelStart { get => SelectionStart; set => SelectionStart = value; }
    public int SelLength { get => SelectionLength; set => SelectionLength = value; }
    public string SelText { get => SelectedText; set => SelectedText = value; }
    /// <summary>
    /// NullText is only stored in this stub and never shown, while Infragistics editors display it
    /// in place of a null value.
    /// </summary>
    public string NullText { get; set; }

    public void SelectAll() => TextBox.SelectAll();
}

public enum NumericType { Integer, Double, Decimal }
