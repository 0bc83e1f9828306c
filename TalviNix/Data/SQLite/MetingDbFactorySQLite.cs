/*
 * Builds the SQLite IMetingDb for a database by wrapping it in a MetingSQLite. When the database
 * does not exist yet, it first creates the database and then runs the meting store's own Aanmaken,
 * in that order.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Interfaces;

namespace TalviNix.Data.SQLite
{
    public class MetingDbFactorySQLite : IMetingDbFactory
    {
        #region metingen
        #region protected const string c_mtn
        protected const string c_mtn = "mtn";
        #endregion
        public IMetingDb MaakMetingDb( IBrinkDatabase database, IBegrotingDb begrotingDb )
        {
            // Hands over to the single-database overload, so both overloads give the same kind of
            // store.
            return MaakMetingDb( database );
        }
        public IMetingDb MaakMetingDb( IBrinkDatabase database )
        {
            var metingDb = (IMetingDb)new MetingSQLite( (IBrinkDatabaseBegroting)database );
            if (! database.Bestaat())
            {
                database.Aanmaken();
                metingDb.Aanmaken();
            }
            return metingDb;
        }
        #endregion metingen
    }
}
