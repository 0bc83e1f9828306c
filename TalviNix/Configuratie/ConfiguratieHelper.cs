using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Configuratie;

public static class ConfiguratieHelper
{
    private static BrinkDatabaseType? s_DefaultDatabaseType;

    /// <summary>
    /// The database type in use: the configured DatabaseType until it is set here (for the rest of
    /// the session); file-based when none is configured.
    /// </summary>
    public static BrinkDatabaseType DefaultDatabaseType
    {
        get => s_DefaultDatabaseType ?? IoC.Resolve<ILanraVan>()?.DatabaseType.Value ?? BrinkDatabaseType.FileBased;
        set => s_DefaultDatabaseType = value;
    }

    public static bool IsSqlServerDatabase =>
        DefaultDatabaseType is BrinkDatabaseType.MicrosoftSqlServer or BrinkDatabaseType.MSSQLViaIbDatabase;
}
