namespace TalviNix.BL.Brink;

/// <summary>
/// Whether a budget view shows the differences with a price book, and how.
/// </summary>
public enum EVerschilMode
{
    Geen,
    MetLokaal,
    ReadOnlyFoutief
}
