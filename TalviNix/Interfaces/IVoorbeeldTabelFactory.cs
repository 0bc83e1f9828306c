namespace TalviNix.Interfaces;

/// <summary>
/// Maakt de voorbeeldtabel van een tabelsoort (met voorbeeldregels), waarop een opmaak getoond
/// wordt terwijl hij bewerkt wordt.
/// </summary>
public interface IVoorbeeldTabelFactory
{
    /// <summary>De voorbeeldtabel van deze tabelsoort, null als er geen is.</summary>
    IFCTabel? MaakVoorbeeldTabel(string tabelSoort);
}
