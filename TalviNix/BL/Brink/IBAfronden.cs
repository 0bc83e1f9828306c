namespace TalviNix.BL.Brink;

/// <summary>
/// Rounding of numbers and amounts as the program shows and stores them (resolved from the
/// service collection).
/// </summary>
public interface IBAfronden
{
    /// <summary>The number rounded to the decimals, halves away from zero.</summary>
    double Getal(double waarde, int decimalen);

    /// <summary>The number rounded to the decimals by the rule.</summary>
    double Getal(double waarde, int decimalen, BAfronden.AfrondRegel regel);

    /// <summary>An amount rounded to the decimals, halves away from zero.</summary>
    double Bedrag(double waarde, int decimalen);

    /// <summary>The rounded number as text in the current culture, with exactly the decimals.</summary>
    string GetalAlsTekst(double waarde, int decimalen);
}
