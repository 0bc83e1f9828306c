namespace TalviNix.BL;

/// <summary>
/// The columns of the resource tables (BMiddelVzl as table, BMiddelen): the resource's own data
/// first (column 4 is the hour norm, as the minutes calculator writes it), then what the estimate
/// uses of it.
/// </summary>
public enum Tabel_Middelen
{
    MiddelCode = 0,
    Omschrijving = 1,
    Eenheid = 2,

    /// <summary>The currency sign of the resource's prices (a text column).</summary>
    MiddelString2 = 3,
    Uurnorm = 4,
    UurnormType = 5,
    UurloonCode = 6,
    PrijsMateriaal = 7,
    PrijsMaterieel = 8,
    PrijsOnderaanneming = 9,
    FactorArbeid = 10,
    FactorMateriaal = 11,
    FactorMaterieel = 12,
    FactorOnderaanneming = 13,

    /// <summary>The quantity all cost items of the resource use together.</summary>
    Hoeveelheid = 14,
    TotaalUren = 15,
    TotaalArbeid = 16,
    TotaalMateriaal = 17,
    TotaalMaterieel = 18,
    TotaalOnderaanneming = 19,
    Totaal = 20,
    AantalKostenposten = 21
}
