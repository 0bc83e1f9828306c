using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Class to create a mstaat database connection.
/// </summary>
public class MeetstaatDbFactoryMSSQLServer : IMeetstaatDbFactory
{
  /// <summary>
  /// Maakt een meetstaat databse
  /// </summary>
  /// <param name="database"></param>
  /// <param name="begrotingDb"></param>
  /// <param name="databaseType"></param>
  /// <returns></returns>
  public IMeetstaatDb MaakMeetstaatDb(IBrinkDatabase database, IBegrotingDb begrotingDb, BrinkDatabaseType databaseType)
  {
    MeetstaatDb meetstaatDb = null;

    // Gives null for any other database type or when the estimate database is not the SQL Server
    // one.
    if (databaseType == BrinkDatabaseType.MicrosoftSqlServer)
    {
      if (begrotingDb is BegrotingMSSQLServer mssqlServerDatabase)
      {
        meetstaatDb = new MeetstaatMSSQLServer(mssqlServerDatabase);
      }
    }

    return meetstaatDb;
  }
}
