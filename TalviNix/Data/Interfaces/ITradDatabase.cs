using TalviNix.BL;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Zet de soort van een begrotingbladfunctie om van en naar de code waarmee ze wordt opgeslagen.
/// </summary>
public interface ITradDatabase
{
    BBegrotingBladFunctie.EFunctieSoort MaakBgrBladFieSoort(string soort);

    string BegrotingBladFunctieSoortAlsString(BBegrotingBladFunctie functie);
}
