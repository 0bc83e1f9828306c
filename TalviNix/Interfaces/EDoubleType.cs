namespace TalviNix.Interfaces;

/// <summary>
/// How the numbers of a Double column are shown and entered: as a plain number, a whole number,
/// an amount of money, a percentage (the value 0.125 shows as 12.5%), a number with scientific
/// notation, or a number with a decimal comma and per-mille.
/// </summary>
public enum EDoubleType
{
    Normaal = 0,
    Integer,
    Currency,
    Percentage,
    Double_with_scientific,
    MetKommaEnPromille
}
