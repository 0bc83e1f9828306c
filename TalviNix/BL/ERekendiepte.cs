namespace TalviNix.BL;

/// <summary>
/// How far Rekenen goes: only the derived fields of each line, up to the line totals, or the
/// whole estimate including the structure totals and the tail.
/// </summary>
public enum ERekendiepte
{
    Velden = 0,
    Regel = 1,
    Alles = 2
}
