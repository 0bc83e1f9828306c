namespace TalviNix.Data.Interfaces;

/// <summary>
/// Hoe een meetstaatmodel geschreven wordt.
/// </summary>
public enum ESchrijfMeetstaatModelMode
{
    /// <summary>Een nieuw model.</summary>
    Nieuw,

    /// <summary>Alleen de (nieuwe) naam van het model.</summary>
    NieuwMetNaam,

    /// <summary>Een geïmporteerd of geplakt model; een model met dezelfde naam wordt nagevraagd.</summary>
    NieuwImport,

    /// <summary>Een bestaand model, of een nieuw als het nog niet bestaat.</summary>
    NieuwOfBesteaande,
}
