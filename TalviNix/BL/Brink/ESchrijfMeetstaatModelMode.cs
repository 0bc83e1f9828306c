namespace TalviNix.BL.Brink;

/// <summary>
/// How a measurement sheet model is written: as a new model, as a new model under a new name, as
/// an imported model, or over the existing model.
/// </summary>
public enum ESchrijfMeetstaatModelMode
{
    Nieuw,
    NieuwMetNaam,
    NieuwImport,
    NieuwOfBesteaande
}
