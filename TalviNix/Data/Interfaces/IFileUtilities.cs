namespace TalviNix.Data.Interfaces;

/// <summary>
/// Hulpfuncties voor bestanden en mappen: unieke namen, tijdelijke bestanden en de toestand van een bestand.
/// </summary>
public interface IFileUtilities
{
    /// <summary>De map voor tijdelijke bestanden van het programma.</summary>
    string TempPath { get; }

    /// <summary>De positie van het eerste ongeldige teken in een bestandsnaam, of -1.</summary>
    int ControleerBestandsnaam(string bestandsnaam);

    EBestandStatus GeefBestandStatus(string bestand, bool alleenLezen, out string melding);

    /// <summary>De map van een bestand; voor SQL Server staat de map in de locatie met backslashes.</summary>
    string GeefMapNaam(string pad, bool sqlServer = false);

    bool HeeftAfbeeldingExtensie(string bestand);

    /// <summary>Een bestandsnaam in de map die nog niet bestaat, afgeleid van naam.</summary>
    string MaakUniekBestand(string directory, string naam, bool aanmaken);

    string MaakUniekNaam(string directory, string naam, string extensie);

    /// <summary>Een nieuw, nog niet bestaand bestand in de map met de extensie van bestand.</summary>
    string MaakUniekNieuwBestand(string directory, string naam, string bestand);

    /// <summary>Een unieke bestandsnaam in een nieuwe tijdelijke map; pad is die map.</summary>
    string MaakUniekTempBestand(string naam, out string pad);
}
