using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de offertes van een project.
/// </summary>
public interface IOfferteTabel
{
    BOfferte LeesOfferte(int oftid);

    void LeesOffertePrj();

    void SchrijfOffertes();

    void SchrijfOfferte(BOfferte offerte);

    void HerSchrijfOfferte(BOfferte offerte);

    void VerwijderOfferte(int oftid);
}
