namespace TalviNix.BL;

/// <summary>
/// De stappen van de structuurcontrole van een begroting; Allemaal zijn ze alle.
/// </summary>
[Flags]
public enum EBegrotingControleStap
{
    Elementen = 1,
    Kostenposten = 2,
    Middelen = 4,
    Meetstaten = 8,
    HierarchieElementen = 16,
    MaximaleNauwkeurigheid = 32,
    Allemaal = Elementen | Kostenposten | Middelen | Meetstaten | HierarchieElementen | MaximaleNauwkeurigheid,
}
