using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Maakt de databases van losse dBase/FoxPro-tabellen; ook geregistreerd als de
/// IBrinkDatabaseFactory van BrinkDatabaseType.Xtbf.
/// </summary>
public interface IBrinkDatabaseFactoryFoxPro : IBrinkDatabaseFactory
{
    /// <summary>
    /// Een database op locatie: een map met tabellen of een .xtbf-begroting. Met EnableJournalling
    /// worden geschreven tabellen eerst naast het origineel gezet en dan pas verwisseld.
    /// </summary>
    new IBrinkDatabase CreateBrinkDatabase(string? location, bool EnableJournalling = false);

    /// <summary>
    /// De database van een begroting in het oude formaat die in een begroting van doelType wordt
    /// ingelezen; null als het bestand er geen is (geen archief met een begrotingstabel).
    /// </summary>
    IBrinkDatabase? GeefFoxProDatabase(BrinkDatabaseType doelType, string bestand, bool alleenLezen);
}
