namespace TalviNix.Data.Interfaces;

/// <summary>
/// Houdt een database open zolang dit object leeft; Dispose sluit de database weer.
/// </summary>
public sealed class OpenDatabase : IDisposable
{
    private IBrinkDatabase? m_Database;

    public OpenDatabase(IBrinkDatabase database, bool writeAccess)
    {
        m_Database = database;
        WriteAccess = writeAccess;
        // Alleen bij schrijven is een vergrendeling nodig.
        database.SetLockRequired(writeAccess);
    }

    public bool WriteAccess { get; }

    public void Dispose()
    {
        m_Database?.Sluiten();
        m_Database = null;
    }
}
