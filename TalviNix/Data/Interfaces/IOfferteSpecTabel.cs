using TalviNix.BL;
using TalviNix.BL.Brink;
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de offertespecificaties van een project.
/// </summary>
public interface IOfferteSpecTabel
{
    void LeesOrdinals(SqlDataReader reader);

    BOfferteSpec LeesOfferteSpec(int ofsid);

    void SchrijfOfferteSpecs();

    void SchrijfOfferteSpec(BOfferteSpec offerteSpec);

    void LeesOfferteSpecPrj();

    void HerSchrijfOfferteSpec(BOfferteSpec offerteSpec);

    void VerwijderOfferteSpec(int ofsid);
}
