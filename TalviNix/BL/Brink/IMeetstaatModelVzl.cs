namespace TalviNix.BL.Brink;

/// <summary>
/// A collection of measurement sheet models (the general ones of the program or those of a
/// document) with what is done to them: reading their layouts, writing, renaming and removing.
/// </summary>
public interface IMeetstaatModelVzl : ILijstGegevens
{
    IList<IMeetstaatModel> _Modellen { get; set; }

    IList<IMeetstaatModel>? _VerwijderdeModellen { get; }

    IMeetstaatDocument? _MeetstaatDocument { get; }

    IMeetstaatModel GeefMeetstaatModel(int index);

    IMeetstaatModel? GeefModel(int id);

    bool HeeftModel(IMeetstaatModel? model);

    DateTime GewijzigdOp();

    void Verversen();

    void LeesOpmaakSjablonen(IMeetstaatModel model, bool verversen, bool multiActie);

    string? SchrijfMeetstaatModel(IMeetstaatModel? model, ESchrijfMeetstaatModelMode mode, int regelnummer, bool plakAktie);

    void HernoemMeetstaatModel(IMeetstaatModel? model, string nieuweNaam, int regelnummer);

    bool VerwijderMeetstaatModel(IMeetstaatModel? model);

    bool VerwijderMeetstaatModellen(IList<BMeetstaatModel> modellen);

    void SchrijfTabelModel(IMeetstaatModel model, BTabelModel tabelModel);

    int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon);

    int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven);

    bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam);

    void VerwijderOpmaak(BOpmaakSjabloon opmaakSjabloon);
}
