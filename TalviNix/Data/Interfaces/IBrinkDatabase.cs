/*
 * Declares one physical database, file-based or on a server, that holds estimates and related
 * tables. It covers existence checks, creating, opening and closing, moving and copying, read-only
 * handling, headers, change times and loose files kept alongside it. MeetstaatModelDb calls
 * OpenDatabase and wraps the returned OpenDatabase for its own callers.
 */
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Een database (bestand of server) waarin begrotingen, opmaak en codes staan.
/// </summary>
public interface IBrinkDatabase
{
    BrinkDatabaseType _DatabaseType { get; }

    string? DatabaseName { get; }

    string? Location { get; set; }

    string? _Locatie { get; }

    bool _InDirectory { get; }

    bool _SingleFile { get; }

    bool _AlleenLezen { get; }

    bool _OnServer { get; }

    bool Bestaat();

    /// <summary>
    /// Bestaat has three forms: one for the database itself, one for a table in it, and one for a
    /// table in a named database.
    /// </summary>
    bool Bestaat(string tabelNaam, string database);

    bool Bestaat(string tabelNaam);

    void Aanmaken();

    void Openen();

    void Openen(string tabel);

    bool IsOpen();

    void Sluiten();

    bool Opslaan(bool sluiten);

    OpenDatabase OpenDatabase(bool alleenLezen);

    /// <summary>
    /// Both KanOpenen forms return a nullable result. The first defaults readCache to false; the
    /// second checks a single table.
    /// </summary>
    BestandOpenenWelNietMogelijk? KanOpenen(bool readCache = false);

    BestandOpenenWelNietMogelijk? KanOpenen(bool readCache, string tabelNaam);

    void ZetLocatie(string location);

    void WijzigLocatie(string newLocationPath);

    string GeefParentLocatie();

    void Verplaatsen(string nieuweLocatie, string nieuweNaam, bool overschrijven);

    void Hernoemen(string nieuweNaam, bool overschrijven);

    void Verwijderen();

    void Kopieren(string parentDir, string bgrNaam, bool canOverride);

    void GeopendKopieren(string tempDir, string tempNaam, bool canOverride);

    void Positioneren(string pad, string naam, bool laatste);

    bool IsGelijk(IBrinkDatabase brinkDatabase);

    void ZetAlleenLezen(bool alleenLezen);

    void MarkeerAlsAlleenLezen(bool alleenLezen);

    void SetLockRequired(bool required);

    void ResetDbStatus();

    DateTime LaatstGewijzigd();

    bool GewijzigdTov(DateTime dateTime);

    IDatabaseHeader? LeesHeader();

    void SchrijfHeader(IDatabaseHeader databaseHeader);

    void ResetFileheader();

    bool MistHeader();

    bool KentLosseBestanden();

    bool BestandOpzoeken(string bestandNaam);

    bool BestandToevoegen(string bestand);

    bool BestandVerwijderen(string bestandNaam);

    string[]? GeefBestanden(string filter);
}
