namespace TalviNix.BL.Brink;

/// <summary>
/// What kind of value a grid property holds.
/// </summary>
public enum EEigenschapSoort
{
    Integer,
    Boolean,
    Double,
    Kleur,
    Tekst
}
