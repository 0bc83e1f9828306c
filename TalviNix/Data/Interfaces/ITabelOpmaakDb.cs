/*
 * Declares the layout store: reading layout templates filtered by table kind and name, and
 * reading, copying, writing and deleting single layouts and table models. It also manages loose
 * files kept beside the database. MeetstaatModelDb calls GeefTabelOpmaken for a layout's kind and
 * name before each write, rename or delete, and discards the result.
 */
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De opslag van tabelopmaken: opmaaksjablonen per tabelsoort en tabelnaam, hun eigenschappen en
/// het tabelmodel; voor kop/voet-bestanden ook de bijbehorende afbeeldingen.
/// </summary>
public interface ITabelOpmaakDb
{
    IBrinkDatabase _Database { get; }

    BTabelModel? _Model { get; }

    string TabelSoort { get; set; }

    string TabelNaam { get; set; }

    void Aanmaken();

    /// <summary>Opent de database tot het teruggegeven object wordt opgeruimd.</summary>
    OpenDatabase OpenTabelOpmaakDb(bool alleenLezen);

    List<BOpmaakSjabloon> GeefTabelOpmaken(string? tabelSoort, string? tabelNaam, bool verversen);

    List<BOpmaakSjabloon> GeefTabelOpmaken(bool verversen);

    List<BOpmaakSjabloon> LeesAlleSjablonen(string tabelSoort);

    BOpmaakSjabloon? GeefOpmaakSjabloon(int id);

    bool BetreftTabel(IROTabel tabel);

    BTabelOpmaak? LeesTabelOpmaak(int id);

    BTabelOpmaak? LeesTabelOpmaak(BOpmaakSjabloon opmaakSjabloon);

    BOpmaakSjabloon? LeesTabelOpmaak(IROTabel? tabel, string opmaakNaam);

    /// <summary>
    /// Always returns a template (the return type is not nullable), unlike the nullable
    /// LeesTabelOpmaak overloads.
    /// </summary>
    BOpmaakSjabloon StandaardOpmaak(IROTabel? tabel, string opmaakNaam, bool opslaan);

    BOpmaakSjabloon KopieerOpmaakSjabloon(int id, bool inclOpmaak);

    /// <summary>
    /// Reports its findings through three ref parameters as well as the bool result.
    /// </summary>
    bool LeesEigenschap(int sjbId, ref BToegepasteGridEigenschap? tge, ref int kolomNr, ref int rijNr);

    void SchrijfTabelModel(BTabelModel? tabelModel, IROTabel tabel);

    int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon);

    int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, bool allesOverschrijven);

    int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven);

    bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam);

    void VerwijderOpmaak(int id);

    /// <summary>
    /// Removes all layouts of one kind and name. MeetstaatModelDb passes true so that the table
    /// model is removed as well.
    /// </summary>
    void VerwijderOpmaken(string tabelSoort, string tabelNaam, bool inclTabelModel);

    void Verversen(int id);

    string GeefParentLocatie();

    void PositioneerDatabase(string pad, bool laatste);

    void Verwijderen();

    bool IsBestandInGebruik(string bestandsNaam);

    bool BestandOpzoeken(string bestandNaam);

    bool BestandToevoegen(string bestand);

    bool BestandVerwijderen(string bestandNaam);

    string[]? GeefBestanden(string? filter);

    void SchrijfBestanden();
}
