/*
 * Maps a BrinkDatabaseType to the Begroting class for that storage: FoxPro, SQLite or SQL Server.
 */
using TalviNix.Data.FoxPro;
using TalviNix.Data.MSSQL;
using TalviNix.Data.SQLite;
using TalviNix.Interfaces;

namespace TalviNix.UI.Extensions;

internal static class BrinkDatabaseTypeExtensions
{
    public static Type AsBegrotingType(this BrinkDatabaseType brinkDatabaseType) =>
        brinkDatabaseType switch
        {
            BrinkDatabaseType.Xtbf => typeof(BegrotingFoxPro),
            BrinkDatabaseType.FileBased => typeof(BegrotingDbSQLite),
            BrinkDatabaseType.MicrosoftSqlServer => typeof(BegrotingMSSQLServer),
            _ => throw new ArgumentOutOfRangeException()
        };
}
