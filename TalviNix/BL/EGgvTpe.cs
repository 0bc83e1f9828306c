namespace TalviNix.BL;

/// <summary>
/// Data type of an estimate datum (BBegrotingsGegeven).
/// </summary>
public enum EGgvTpe
{
    Tekst = 0,
    Getal = 1,
    Datum = 2,
    Bedrag = 3,
    Langtekst = 4,
    Guid = 5
}
