/*
 * Extends the shared database configuration with the bitmap location, read from the application
 * singleton on every access.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;

namespace TalviNix.Data.MSSQL
{
    public class DatabaseConfiguratieMSSQLServer : DatabaseConfiguratie, IMSSQLDatabaseConfiguratie
    {
        public string BitmapLocation => BApplicatie.Instance.BitmapsLocation;
    }
}
