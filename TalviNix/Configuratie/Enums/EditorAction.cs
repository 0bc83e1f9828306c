namespace TalviNix.Configuratie.Enums;

/// <summary>
/// Whether an editor dialog adds a new item or changes an existing one.
/// </summary>
public enum EditorAction
{
    Nieuw,
    Wijzigen,
}
