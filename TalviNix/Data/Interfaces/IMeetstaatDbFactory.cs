/*
 * Declares building a measurement-sheet store for a database and an estimate; the result may be
 * null.
 */
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

public interface IMeetstaatDbFactory
{
    IMeetstaatDb? MaakMeetstaatDb(IBrinkDatabase database, IBegrotingDb begrotingDb, BrinkDatabaseType databaseType);
}
