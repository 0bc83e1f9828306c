namespace TalviNix.BL;

/// <summary>
/// Kind of an estimate line (the stored line type).
/// </summary>
public enum EOnderbouwing
{
    Geen = 0,
    Element = 1,
    Kostenpost = 2,
    Opslagpost = 3,
    Commentaar = 4
}
