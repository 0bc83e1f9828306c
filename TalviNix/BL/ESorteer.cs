namespace TalviNix.BL;

/// <summary>
/// What sorting an estimate sorts (the level choice of the sort dialog, in the order of
/// BTradBewerk.Sorteren's settings 0..3): all lines, the main level, the elements, the cost items.
/// </summary>
public enum ESorteer
{
    Alles = 0,
    HoofdNiveau = 1,
    Element = 2,
    Kostenpost = 3
}
