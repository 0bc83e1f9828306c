namespace TalviNix.BL;

/// <summary>
/// The steps of the structure check of an estimate (ControleerStructuur), as flags. Allemaal is
/// every step (also spelled "alle" and "AlleAandachtspunten" by callers; joined here).
/// </summary>
[System.Flags]
public enum EBegrotingControleStap
{
    HierarchieElementen = 0x01,
    Elementen = 0x02,
    Kostenposten = 0x04,
    Middelen = 0x08,
    Meetstaten = 0x10,
    MaximaleNauwkeurigheid = 0x20,
    Allemaal = HierarchieElementen | Elementen | Kostenposten | Middelen | Meetstaten | MaximaleNauwkeurigheid
}
