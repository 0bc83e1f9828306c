/*
 * Creates the SQLite ITabelOpmaakDb for a database, returning a new TabelOpmaakDbSQLite on each
 * call.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Interfaces;

namespace TalviNix.Data.SQLite
{
    public class TabelOpmaakDbFactorySQLite : ITabelOpmaakDbFactory
    {
        public ITabelOpmaakDb MaakTabelOpmaakDb( IBrinkDatabase database, IDocIdBepaler docIdBepaler )
        {
            return new TabelOpmaakDbSQLite( database );
        }
    }
}
