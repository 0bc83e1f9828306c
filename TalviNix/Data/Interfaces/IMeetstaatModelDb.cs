/*
 * Declares the model store that MeetstaatModelDb implements: reading and refreshing the model
 * list, and looking models up by index, id or name. It also covers saving a whole collection,
 * writing, renaming and deleting single models, and managing their table layouts through
 * _OpmaakDb.
 */
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De opslag van de meetstaatmodellen (sjablonen van meetstaten) met hun kolommen, variabelen en opmaak.
/// </summary>
public interface IMeetstaatModelDb : IMeetstaatModelVzl
{
    IList<IMeetstaatModel> _Modellen { get; set; }

    ITabelOpmaakDb _OpmaakDb { get; }

    void Aanmaken();

    void WijzigDoc(int docId);

    void Verversen();

    DateTime GewijzigdOp();

    void Lezen(IMeetstaatModelVzl? meetstaatModelVzl);

    /// <summary>
    /// In MeetstaatModelDb the result is null on success and otherwise holds the first error text.
    /// </summary>
    string? Opslaan(IMeetstaatModelVzl? meetstaatModelVzl, bool negeerMelding, bool verwerken, bool import, bool alleenWijzigingen);

    IOpenMeetstaatModelDb? OpenMeetstaatModelDb(bool alleenLezen);

    int Aantal();

    string DatumToonbaar(int index);

    string DatumSorteerbaar(int index);

    /// <summary>
    /// MeetstaatModelDb returns -1 when no name matches, and GeefMeetstaatModel throws for an index
    /// outside the list.
    /// </summary>
    int ZoekIdent(string zoekTekst);

    IMeetstaatModel GeefMeetstaatModel(int index);

    IMeetstaatModel? GeefModel(int id);

    bool HeeftModel(IMeetstaatModel? model);

    BMeetstaatModel? ZoekModel(string naam);

    void LeesOpmaakSjablonen(IMeetstaatModel model, bool verversen, bool multiActie);

    string? SchrijfMeetstaatModel(IMeetstaatModel? model, ESchrijfMeetstaatModelMode mode, int regelnummer, bool plakAktie);

    string? SchrijfMeetstaatModelNaarFileBased(IMeetstaatModel? model);

    void HernoemMeetstaatModel(IMeetstaatModel? model, string nieuweNaam, int regelnummer);

    bool VerwijderMeetstaatModel(IMeetstaatModel? model);

    bool VerwijderMeetstaatModellen(IList<BMeetstaatModel> modellen);

    int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon);

    int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven);

    bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam);

    void VerwijderOpmaak(BOpmaakSjabloon opmaakSjabloon);
}
