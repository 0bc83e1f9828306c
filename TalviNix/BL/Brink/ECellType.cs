namespace TalviNix.BL.Brink;

/// <summary>
/// The kind of editor a grid cell gets.
/// </summary>
public enum ECellType
{
    None = 0,
    Text,
    Number,
    Currency,
    Percent,
    DateTime,
    Time,
    CheckBox,
    Button,
    Masked,
    TreeText,
    TreeTextLeft,
    TextLeft,
    TextWithUnit,
    StaticText,
    MultiLineEdit,
    HyperLink,
    HyperLinkLeft,
    Code,
    Onbekend
}
