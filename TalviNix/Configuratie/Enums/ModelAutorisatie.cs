namespace TalviNix.Configuratie.Enums;

/// <summary>
/// What the user may change in models and layouts, as a set of bits: program models, general
/// measurement-sheet models, the measurement-sheet models of documents, layouts and the layout of
/// cost amounts. The management screen stores the set in the setting AutorizationModels.
/// </summary>
[Flags]
public enum ModelAutorisatie
{
    Geen = 0,
    Programmamodellen = 1,
    AlgDerden = 2,
    Meetstaatmodellen = 4,
    opmaak = 8,
    kostenbedrgn = 16,
    AlleRechten = Programmamodellen | AlgDerden | Meetstaatmodellen | opmaak | kostenbedrgn
}
