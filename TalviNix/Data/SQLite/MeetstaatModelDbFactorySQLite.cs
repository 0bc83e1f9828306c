/*
 * Factory whose MaakMeetstaatModelDb wraps the given database in a new MeetstaatModelSQLite,
 * always passing false as its second argument.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data.SQLite
{
    public class MeetstaatModelDbFactorySQLite : IMeetstaatModelDbFactory
    {
        public IMeetstaatModelDb MaakMeetstaatModelDb(IBrinkDatabase database, IDocIdBepaler a, BrinkDatabaseType databaseType)
        {
            return new MeetstaatModelSQLite(database, false);
        }
    }
}
