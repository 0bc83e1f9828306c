using TalviNix.Data.Interfaces;

namespace TalviNix.Interfaces;

/// <summary>
/// Maakt de opslag van meetstaatmodellen bij het databasetype.
/// </summary>
public interface IMeetstaatModelDbMaker
{
    /// <summary>De algemene meetstaatmodellen van het ingestelde databasetype.</summary>
    IMeetstaatModelDb MaakMeetstaatModelDb();

    /// <summary>De algemene meetstaatmodellen van het gegeven databasetype.</summary>
    IMeetstaatModelDb MaakMeetstaatModelDb(BrinkDatabaseType databaseType);

    IMeetstaatModelDb MaakMeetstaatModelDb(IBrinkDatabase database, IDocIdBepaler docIdBepaler, BrinkDatabaseType databaseType);
}
