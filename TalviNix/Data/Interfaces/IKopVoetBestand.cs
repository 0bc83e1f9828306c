/*
 * Declares naming, creating, listing, renaming and deleting header/footer files, and checking
 * whether a file is in use. Directory lists can be made with or without a starting directory.
 */
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Beheer van de kop/voet-definities (kvb) van een databasetype.
/// </summary>
public interface IKopVoetBestand
{
    bool IsFileBased { get; }

    string MaakBestandsNaam(string naam);

    string MaakBestand(string directory, string naam);

    string MaakNieuwBestand(string directory);

    IDirectoryLijst MaakDirectoryLijst();

    IDirectoryLijst MaakDirectoryLijst(string directory);

    bool IsBestandInGebruik(string bestandsNaam);

    void Hernoemen(string oudeNaam, string nieuweNaam);

    void Verwijderen(string bestand);
}
