namespace TalviNix.BL.Brink;

/// <summary>
/// The icon of a message; the numbers are those of the Windows message box icons.
/// </summary>
public enum EMessageBoxIcon
{
    None = 0,
    Error = 16,
    Question = 32,
    Warning = 48,
    Information = 64
}
