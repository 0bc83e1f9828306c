using TalviNix.BL.Brink;
using TalviNix.BL.BrinkKostenbestand;

namespace TalviNix.BL;

/// <summary>
/// Makes estimates in the business layer from lines picked in the online cost database.
/// </summary>
public interface IBBegrotingFactory
{
    /// <summary>
    /// A new estimate named naam holding the picked cost database lines (with their resources as
    /// cost items when inclusiefOnderbouwing), using the given cost database.
    /// </summary>
    BBegroting MaakBegroting(string naam, IList<IKostenbestandRaadplegenItem> kbRegels, bool inclusiefOnderbouwing,
        BBrinkKostenbestandEigenschappen kostenbestandEigenschappen);
}
