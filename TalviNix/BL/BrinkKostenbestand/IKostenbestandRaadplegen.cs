using TalviNix.BL.Brink;

namespace TalviNix.BL.BrinkKostenbestand;

/// <summary>
/// Consulting the online cost databases: which kind of cost database (new build, maintenance or
/// both) is consulted, and which cost database an estimate uses.
/// </summary>
public interface IKostenbestandRaadplegen
{
    void ZetKostenbestandKenmerkOpNieuwBouw();

    void ZetKostenbestandKenmerkOpOnderhoud();

    void ZetKostenbestandKenmerkOpOnderhoudEnNieuwBouw();

    /// <summary>
    /// The cost database an estimate with these properties uses in the given year.
    /// </summary>
    BBrinkKostenbestandEigenschappen LeesTegebruikenKostenBestand(BBrinkKostenbestandEigenschappen kostenbestandEigenschappen, int jaar);
}
