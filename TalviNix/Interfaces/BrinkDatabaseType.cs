namespace TalviNix.Interfaces;

/// <summary>
/// The kind of store that holds estimates, layouts and codes. Services of the data layers are
/// registered and resolved under these keys.
/// </summary>
public enum BrinkDatabaseType
{
    None,

    /// <summary>Estimates as files (.xtb); the default here.</summary>
    FileBased,

    /// <summary>Estimates in a SQL Server database.</summary>
    MicrosoftSqlServer,

    MSSQLViaIbDatabase,

    /// <summary>Older estimate files (.xtbf) read through the FoxPro layer.</summary>
    Xtbf,

    Kostenbestand,
}
