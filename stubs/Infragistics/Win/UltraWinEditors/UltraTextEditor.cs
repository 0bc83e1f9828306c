// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors;

/// <summary>Text editor: a text box whose <see cref="Value"/> is its text.</summary>
[ToolboxItem(true)]
public class UltraTextEditor : TextBoxEditorBase
{
    public event EventHandler ValueChanged;

    public object Value { get => Text; set => Text = value?.ToString() ?? string.Empty; }

    public bool Multiline
    {
        get => TextBox.Multiline;
        set { TextBox.Multiline = value; TextBox.AcceptsReturn = value; }
    }

    public ScrollBars Scrollbars { get => TextBox.ScrollBars; set => TextBox.ScrollBars = value; }
    public bool WordWrap { get => TextBox.WordWrap; set => TextBox.WordWrap = value; }
    public bool AcceptsTab { get => TextBox.AcceptsTab; set => TextBox.AcceptsTab = value; }
    public bool AcceptsReturn { get => TextBox.AcceptsReturn; set => TextBox.AcceptsReturn = value; }
    public char PasswordChar { get => TextBox.PasswordChar; set => TextBox.PasswordChar = value; }
    public CharacterCasing CharacterCasing { get => TextBox.CharacterCasing; set => TextBox.CharacterCasing = value; }
    /// <summary>
    /// ShowOverflowIndicator is only stored, and no indicator ever appears, while Infragistics
    /// shows one when the text is cut off.
    /// </summary>
    public bool ShowOverflowIndicator { get; set; }

    protected override void OnInnerTextChanged()
    {
        base.OnInnerTextChanged();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}
