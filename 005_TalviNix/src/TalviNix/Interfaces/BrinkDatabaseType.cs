namespace TalviNix.Interfaces;

/// <summary>
/// Where budgets and the other data are stored.
/// </summary>
public enum BrinkDatabaseType
{
    FileBased,
    MSSQLServer,
    MSSQLViaIbDatabase,
}
