namespace TalviNix.BL;

/// <summary>
/// Cost kind of an amount: the four kinds a line carries, the tail (staart) of the estimate and
/// the total. The order is stored: tail-sheet rows and the positional amount sets index by it.
/// </summary>
public enum EKst
{
    Arbeid = 0,
    Materiaal = 1,
    Materieel = 2,
    Onderaanneming = 3,
    Staart = 4,
    Totaal = 5,

    /// <summary>Number of cost kinds; loops over the kinds stop before it.</summary>
    kolomKosten = 6
}
