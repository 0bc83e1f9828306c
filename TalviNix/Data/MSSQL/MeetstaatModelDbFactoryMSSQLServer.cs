using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Class to create a mstaat model database connection.
/// </summary>
public class MeetstaatModelDbFactoryMSSQLServer : IMeetstaatModelDbFactory
{
  /// <inheritdoc />
  public IMeetstaatModelDb MaakMeetstaatModelDb(IBrinkDatabase database, IDocIdBepaler docIdBepaler,
    BrinkDatabaseType databaseType)
  {
    // The database and type are not used; this always builds the SQL Server model.
    return new MeetstaatModelMSSQLServer(docIdBepaler, false);
  }
}
