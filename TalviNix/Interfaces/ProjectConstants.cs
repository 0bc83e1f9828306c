namespace TalviNix.Interfaces;

/// <summary>Vaste waarden van een begroting/project.</summary>
public static class ProjectConstants
{
    /// <summary>
    /// Het aantal niveaus van de structuur: de drie niveaus met een niveauteken (hoofdstuk,
    /// subhoofdstuk, paragraaf: "*#+") en daaronder de overige elementen.
    /// </summary>
    public const int MaxNiveaus = 4;
}
